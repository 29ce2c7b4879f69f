// Scenes 4 and 5, the e-shop and the mail screen.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildScene4()
    {
        Make("AllItems").AddComponent<AllItems>();
        ItemPrefabs prefabs = ItemPrefs();
        // The shop starts inactive, so its Awake waits until the SetActive at the end. Awake reads
        // the prefab array lengths from itemPrefabScript, which is assigned just below.
        spawnParts shop = Add<spawnParts>("Eshop", null, false);
        shop.itemPrefabScript = prefabs;
        // This order differs from the shop scene's. Here 0 is CPUs and 5 is PSUs in WhichPart.
        string[] categories = { "CPUs", "GPUs", "Boards", "RAMs", "Disks", "PSUs" };
        for (int i = 0; i < categories.Length; i++)
        {
            // A copy of the index is made so that each lambda keeps its own category.
            int category = i;
            Button(categories[i], shop.transform, () => shop.WhichPart(category));
        }

        // The filters, hidden and cleared on each category tap, and shown for their category.
        Transform filters = Make("Filters", shop.transform).transform;
        // The price order dropdown has a single option, "Cheapest first".
        shop.kainos = Add<Dropdown>("PriceOrder", filters).gameObject;
        shop.kainos.GetComponent<Dropdown>().options.Add(new Dropdown.OptionData("Cheapest first"));
        shop.MoboSocket = Make("BoardSocketFilter", filters);
        shop.cpuss = Make("CPUSocketFilter", filters);
        shop.moboss = Make("BoardFilter", filters);
        shop.Socket = Make("SocketFilter", filters);
        shop.Cores = Make("CoresFilter", filters);
        shop.coress = Make("CoreCountFilter", filters);
        shop.Vram = Make("VRAMFilter", filters);
        shop.MoboRam = Make("BoardRAMFilter", filters);
        shop.GpuRam = Make("GPUMemoryFilter", filters);
        shop.RAMSize = Make("RAMSizeFilter", filters);
        shop.RAMDimms = Make("RAMTypeFilter", filters);
        shop.DATAtype = Make("DiskTypeFilter", filters);
        shop.Hdd = Make("HDDFilter", filters);
        shop.Ssd = Make("SSDFilter", filters);
        shop.PSUPower = Make("PSUPowerFilter", filters);
        // Every public Toggle field of spawnParts gets a new inactive Toggle under Filters, named
        // after the field. For example, field p300 gets object "p300", which Find and toggle can
        // then reach by that name.
        foreach (System.Reflection.FieldInfo field in typeof(spawnParts).GetFields())
        {
            if (field.FieldType == typeof(Toggle))
            {
                field.SetValue(shop, Add<Toggle>(field.Name, filters, false));
            }
        }

        shop.grid = Make("Grid", shop.transform);
        shop.grid.AddComponent<GridLayoutGroup>();
        // Listing slots are placed under the grid, whose GridLayoutGroup lays them out.
        shop.transformParent = shop.grid.transform;
        // The Offer template carries ebuy and the Texts that each copied slot is expected to hold.
        shop.itemSlot = Template("Offer");
        shop.itemSlot.AddComponent<ebuy>();
        Text("Specs", shop.itemSlot.transform);
        Text("OfferName", shop.itemSlot.transform);
        Add<Image>("OfferBack", shop.itemSlot.transform);
        Text("Shipping", shop.itemSlot.transform);
        Text("OfferPrice", shop.itemSlot.transform);
        // Activation comes last so that Awake sees every reference set above.
        shop.gameObject.SetActive(true);
        ExitButtons("MainLoad");
    }

    static void BuildScene5()
    {
        Make("AllItems").AddComponent<AllItems>();
        SpawnLetters inbox = Add<SpawnLetters>("SpawnLetters");
        RectTransform panel = Make("LetterContent").GetComponent<RectTransform>();
        // A zero y scale keeps the letter panel and its texts out of Show until it is scaled up.
        panel.localScale = new Vector3(1, 0, 1);
        Text("Message", Make("LetterBody", panel).transform);
        inbox.rewardtxt = Text("Pay", Make("PayRow", panel).transform);
        inbox.minBenchtxt = Text("MinBenchmark", Make("MinBenchmarkRow", panel).transform);
        inbox.untiltxt = Text("Until", Make("UntilRow", panel).transform);
        inbox.MoreRequests1txt = Text("GPUMemory", Make("GPUMemoryRow", panel).transform);
        inbox.MoreRequests2txt = Text("CPUClock", Make("CPUClockRow", panel).transform);
        inbox.MoreRequests3txt = Text("Storage", Make("StorageRow", panel).transform);

        // The inbox's letters, as the scene's designer placed them.
        inbox.Letters = new[]
        {
            Letter(0, 1, "Hi, I need a gaming PC for my son. Can you build one?", 900, 5000, "2008-03-01", 512, 2400, 1500),
            Letter(1, 100, "", 0, 0, "-", 0, 0, 0),
            Letter(2, 10, "Welcome to your new workshop! Customers will write to you here.", 0, 0, "-", 0, 0, 0),
        };
        // The close button calls CloseLetter on the first letter.
        Button("CloseLetter", panel, inbox.Letters[0].CloseLetter);
        ExitButtons("MainLoad");
    }

    static letter Letter(int index, int id, string message, int reward, int minBench, string until, int gpuMemory, int cpuClock, int storage)
    {
        // The letter is made inactive and activated only after all fields are set, so anything it
        // runs on becoming active sees the filled values.
        letter mail = Add<letter>("Letter", null, false);
        mail.gameObject.AddComponent<Image>();
        mail.gameObject.AddComponent<Button>().onClick.AddListener(mail.Clicked);
        Text("LetterTitle", mail.transform, id == 100 ? "Your shipment" : message.Split('.', '!', '?')[0]);
        Button("DeleteLetter", mail.transform, mail.DeleteLetter);
        mail.thisLetterindex = index;
        mail.thisLetterID = id;
        mail.message = message;
        mail.reward = reward;
        mail.minBench = minBench;
        mail.until = until;
        // The three extra requests are GPU memory, CPU clock and storage, in that order. They
        // match the GPUMemory, CPUClock and Storage texts of the panel.
        mail.moreRequests1 = gpuMemory;
        mail.moreRequests2 = cpuClock;
        mail.moreRequests3 = storage;
        mail.gameObject.SetActive(true);
        return mail;
    }
}
