// Scene 1, the shop.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The order fixes each category's index. That index is passed to PressedOnItemStore and used
    /// for StoreListAnim, StorePlace and RestockTxt alike. The eight names match the eight-slot
    /// arrays and the loop below.
    /// </summary>
    static readonly string[] Categories = { "GPUs", "RAMs", "Boards", "Disks", "PSUs", "CPUs", "Cases", "Skins" };

    static void BuildScene1()
    {
        Make("AllItems").AddComponent<AllItems>();
        // The menu is built first because the calendar keeps a reference to it.
        Calendar(Menu());
        Cash cash = CashText();

        Store store = Add<Store>("Store");
        Buying buying = Add<Buying>("StoreBuyer");
        ShopScrollList list = Add<ShopScrollList>("ShopList");
        RecheckPackagesScript crates = Add<RecheckPackagesScript>("Crates", null, false);
        crates.CrateCountTxt = Text("CrateCount", crates.transform);

        MoveTowards window = Add<MoveTowards>("PartWindow", store.transform);
        window.movePosition = new Vector2(0, 0);
        // The part window sits 2000 units below its target, movePosition (0,0).
        window.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -2000);
        // The preview is an ItemFrame with Front and Panel image children.
        buying.ItemFrame = Frame("Preview", window.transform).gameObject;
        buying.ItemFrame.AddComponent<InfoTextAnim>();
        buying.specsTextAnim = Add<InfoTextAnim>("SpecNames", window.transform);
        buying.specsTextAnim2 = Add<InfoTextAnim>("SpecValues", window.transform);
        // Each spec column gets five Text rows, and the rows of a column all share one name.
        buying.PartSpecstext = SpecRows(buying.specsTextAnim.transform, "SpecName");
        buying.PartSpecstext2 = SpecRows(buying.specsTextAnim2.transform, "SpecValue");
        Button("Close", window.transform, store.StoreQuit);
        Make("Decor", window.transform);
        Make("Decor", window.transform);
        Transform priceRow = Make("PriceRow", window.transform).transform;
        Text("PriceLabel", priceRow);
        Text("Price", priceRow);
        // A tap outside the panels goes to IfDown.
        Button("Outside", store.transform, store.IfDown);

        store.PartInfoAnim = window;
        store.StoreListAnim = new MoveTowards[8];
        list.StorePlace = new GameObject[8];
        list.RestockTxt = new Text[8];
        for (int i = 0; i < 8; i++)
        {
            // The lambda needs its own copy of the index. Capturing i directly would hand every
            // button the loop's final value, 8.
            int category = i;
            Button(Categories[i], store.transform, () => store.PressedOnItemStore(category));
            MoveTowards panel = Add<MoveTowards>(Categories[i] + "List", store.transform);
            panel.movePosition = new Vector2(0, 0);
            panel.GetComponent<RectTransform>().anchoredPosition = new Vector2(2000, 0);
            // Each panel has a hidden Buy button. AddListener order runs Buy first and then
            // RecheckPackages on the crates.
            Button buy = Button("Buy", panel.transform, buying.Buy);
            buy.onClick.AddListener(crates.RecheckPackages);
            buy.gameObject.SetActive(false);
            // The part buttons of this category go under this container.
            list.StorePlace[i] = Make("Parts", panel.transform);
            list.RestockTxt[i] = Text("Restock", panel.transform, "Restock in ");
            list.RestockTxt[i].gameObject.SetActive(false);
            store.StoreListAnim[i] = panel;
        }

        // Template marks this as a prefab, so PartButton and the other scripts run only in its
        // copies. A click on a copy calls PartSelected.
        GameObject template = Template("Part");
        template.AddComponent<Image>();
        PartButton part = template.AddComponent<PartButton>();
        part.SoundSource = template.AddComponent<AudioSource>();
        template.AddComponent<Button>().onClick.AddListener(part.PartSelected);
        Frame("Frame", template.transform);
        Add<Image>("Background", template.transform);
        Text("PartPrice", template.transform);
        Text("PartName", template.transform);
        list.buttonPrefab = template;

        buying.cashScript = cash;
        buying.storeScript = store;
        // Both storeScript and StoreScript point at the same Store.
        buying.StoreScript = store;
        buying.windowAnim = window;
        buying.ShopSpawnScript = list;
    }

    static Cash CashText()
    {
        Cash cash = Add<Cash>("Money");
        cash.cashText = Text("Cash", cash.transform);
        return cash;
    }

    /// <summary>A part picture: an ItemFrame with its Image, and the case front and panel
    /// images as children 0 and 1, each shown only while it has a sprite.</summary>
    static ItemFrame Frame(string name, Transform parent)
    {
        ItemFrame frame = Add<ItemFrame>(name, parent);
        frame.gameObject.AddComponent<Image>();
        // The Front and Panel children carry DeactivateSelf, so a Recheck leaves each shown only
        // while its Image has a sprite.
        Add<Image>("Front", frame.transform).gameObject.AddComponent<DeactivateSelf>();
        Add<Image>("Panel", frame.transform).gameObject.AddComponent<DeactivateSelf>();
        return frame;
    }

    /// <summary>Five spec rows, each Text under its own row object.</summary>
    static Text[] SpecRows(Transform parent, string name)
    {
        var rows = new Text[5];
        for (int i = 0; i < 5; i++)
        {
            // Every Text in a column has the same name, so Find reaches one as, say, "SpecName#3".
            rows[i] = Text(name, Make("Row", parent).transform);
        }
        return rows;
    }
}
