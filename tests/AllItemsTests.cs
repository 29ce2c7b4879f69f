/*
 * Checks the item catalogue and its saves through AllItems.instance. On first start the Intro
 * scene loads eight categories and writes two save files. Parts saved to inventory and slots come
 * back after Restart, and old PlayerPrefs keys are turned into items. The catalogue can also be
 * written to a text list, copied onto the part prefabs or given new sprites. Every test opens
 * Scenes.Intro before it uses AllItems.instance; the conversion tests write their PlayerPrefs
 * first, so the opening scene finds them.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AllItemsTests : GameTest
{
    [Fact]
    public void FirstStartLoadsTheCatalogueAndCreatesTheSaveFiles()
    {
        Open(Scenes.Intro);

        // Item indexes count from 1 inside each category, so the item at position 0 has index 1;
        // the (type, index) pairs used elsewhere are read as allItems[type][index - 1].
        Assert.Equal(8, AllItems.instance.allItems.Count);
        for (int type = 0; type < 8; type++)
        {
            Item[] items = AllItems.instance.allItems[type];
            Assert.True(items.Length >= 2);
            Assert.All(items, item => Assert.Equal(type, item.type));
            Assert.Equal(Enumerable.Range(1, items.Length), items.Select(item => item.index));
        }
        // Both save files are expected in DataPath right after the first start, before anything
        // has been saved by hand.
        Assert.True(File.Exists(Path.Combine(DataPath, "III0.dat")));
        Assert.True(File.Exists(Path.Combine(DataPath, "0IISL.dat")));
    }

    [Fact]
    public void SavedPartsComeBackAfterARestart()
    {
        Open(Scenes.Intro);
        AllItems all = AllItems.instance;
        // Instantiate makes a copy, so setting its price leaves the catalogue entry as loaded; the
        // reloaded part is then matched against the catalogue item by name.
        GPU gpu = (GPU)Object.Instantiate(all.allItems[0][1]);
        gpu.boughtPrice = 123.5;
        all.ItemsInInventory[0].Add(gpu);
        CPU cpu = (CPU)Object.Instantiate(all.allItems[5][0]);
        cpu.ClockSpeed = 2.1;
        cpu.Enhanced = true;
        // Second PC, slot 5: in the build screen tests slot numbers match part types, and type 5
        // is the CPU category cast here.
        all.ItemsInSlots[1][5] = cpu;
        // Inventory and slots are saved by separate calls, and both are needed because after
        // Restart the next Open is expected to read them back.
        all.SaveItemInventory();
        all.SaveItemSlots();
        Restart();

        Open(Scenes.Intro);

        Item loaded = AllItems.instance.ItemsInInventory[0].Single();
        Assert.Equal(all.allItems[0][1].name, loaded.name);
        Assert.Equal(123.5, loaded.boughtPrice);
        CPU slotted = (CPU)AllItems.instance.ItemsInSlots[1][5];
        Assert.Equal(2.1, slotted.ClockSpeed);
        Assert.True(slotted.Enhanced);
        // A slot never filled comes back as null, not as an empty item.
        Assert.Null(AllItems.instance.ItemsInSlots[1][0]);
    }

    [Fact]
    public void AnOldFormatSaveIsConverted()
    {
        // The old save keeps a category as a count plus parallel int arrays: the GPU with index 3
        // takes its clock speed (700) and price (150) from position 0 of the other arrays. A box
        // of type 5 with index 2 is expected to become allItems[5][1], again a 1-based index.
        PlayerPrefs.SetInt("GPUCount", 1);
        PlayerPrefsX.SetIntArray("GPUIndex", new[] { 3 });
        PlayerPrefsX.SetIntArray("OCGPUInventory", new[] { 700 });
        PlayerPrefsX.SetIntArray("InventoryGPUPrice", new[] { 150 });
        PlayerPrefs.SetInt("BoxCount", 1);
        PlayerPrefsX.SetIntArray("BoxIndex", new[] { 2 });
        PlayerPrefsX.SetIntArray("BoxType", new[] { 5 });
        PlayerPrefsX.SetIntArray("BoxPrice", new[] { 99 });

        Open(Scenes.Intro);

        GPU gpu = (GPU)AllItems.instance.ItemsInInventory[0].Single();
        Assert.Equal(3, gpu.index);
        Assert.Equal(700, gpu.ClockSpeed);
        Assert.Equal(150, gpu.boughtPrice);
        Item box = AllItems.instance.ItemsInBoxes.Single();
        Assert.Equal(AllItems.instance.allItems[5][1].name, box.name);
        Assert.Equal(1, PlayerPrefs.GetInt("ConvertedFromOldInventory"));
    }

    [Fact]
    public void EachConvertedPartKeepsItsOwnData()
    {
        // Extra arrays fill in only the field they name: the RAM's OCTDPRAMInventory entry 9
        // becomes its power, while the motherboard, having no such entry, keeps the catalogue
        // power of allItems[2][2].
        PlayerPrefs.SetInt("RAMCount", 1);
        PlayerPrefsX.SetIntArray("RAMIndex", new[] { 1 });
        PlayerPrefsX.SetIntArray("OCTDPRAMInventory", new[] { 9 });
        PlayerPrefs.SetInt("MoboCount", 1);
        PlayerPrefsX.SetIntArray("MoboIndex", new[] { 3 });
        // Slot[k]PartN gives the item index for slot k - 1 of PC N, and SlotPrice0 and
        // SlotBuyDate0 are read at position k: position 1 (180, 20071224) goes to the part in slot
        // 0, and with no position 2 the RAM in slot 1 keeps the catalogue price.
        PlayerPrefs.SetInt("Slot[1]Part0", 5);
        PlayerPrefs.SetInt("Slot[2]Part0", 2);
        PlayerPrefsX.SetIntArray("SlotPrice0", new[] { 0, 180 });
        PlayerPrefsX.SetIntArray("SlotBuyDate0", new[] { 0, 20071224 });
        // The box with index 0 is expected to be dropped, and the single cart part kept under
        // dalys, cartParts and kainaStack (a GPU with index 3 at 120) is added after the boxes,
        // giving allItems[5][1] at 99, then allItems[0][2] at 120.
        PlayerPrefs.SetInt("BoxCount", 2);
        PlayerPrefsX.SetIntArray("BoxIndex", new[] { 0, 2 });
        PlayerPrefsX.SetIntArray("BoxType", new[] { 0, 5 });
        PlayerPrefsX.SetIntArray("BoxPrice", new[] { 10, 99 });
        PlayerPrefs.SetString("dalys", "GPU");
        PlayerPrefsX.SetIntArray("cartParts", new[] { 3 });
        PlayerPrefsX.SetIntArray("kainaStack", new[] { 120 });

        Open(Scenes.Intro);

        AllItems all = AllItems.instance;
        Assert.Equal(9, all.ItemsInInventory[1].Single().power);
        Assert.Equal(all.allItems[2][2].power, all.ItemsInInventory[2].Single().power);
        Assert.Equal(180, all.ItemsInSlots[0][0].boughtPrice);
        Assert.Equal(20071224, all.ItemsInSlots[0][0].buyDate);
        Assert.Equal(all.allItems[1][1].boughtPrice, all.ItemsInSlots[0][1].boughtPrice);
        Assert.Equal(new[] { all.allItems[5][1].name, all.allItems[0][2].name }, all.ItemsInBoxes.Select(b => b.name));
        Assert.Equal(new[] { 99.0, 120.0 }, all.ItemsInBoxes.Select(b => b.boughtPrice));
    }

    [Fact]
    public void GenerateItemListWritesEveryCategoryInIndexOrder()
    {
        Open(Scenes.Intro);
        // GenerateItemList is expected to write Assets/Resources/ItemList.txt under the current
        // directory, so the test points that directory at DataPath and restores it in finally,
        // keeping later tests from running in the wrong folder.
        string folder = Path.Combine(DataPath, "Assets", "Resources");
        Directory.CreateDirectory(folder);
        string before = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(DataPath);
        try { AllItems.instance.GenerateItemList(); }
        finally { Directory.SetCurrentDirectory(before); }

        string list = File.ReadAllText(Path.Combine(folder, "ItemList.txt"));
        Item first = AllItems.instance.allItems[0][0];
        Assert.Contains("----GPU----", list);
        Assert.Contains("----CASE----", list);
        // Each line is the 1-based number, the name, then the release date in parentheses after an
        // opening bracket and a space.
        Assert.Contains("1. " + first.name + "( " + first.releaseDate + ")", list);
    }

    [Fact]
    public void TransferToItemPrefsFillsThePartPrefabs()
    {
        Open(Scenes.Intro);
        // The object starts inactive and is activated only after PartPrefabs holds its Prefabs
        // reference, so code that runs on activation finds it set.
        ItemPrefabs prefabs = Scenes.Add<ItemPrefabs>("ItemPrefs", null, false);
        prefabs.gameObject.AddComponent<PartPrefabs>().Prefabs = prefabs;
        prefabs.gameObject.SetActive(true);

        GPU gpu = (GPU)AllItems.instance.allItems[0][2];
        // Prefab arrays are indexed by the 1-based item index: GPUPrefabs[3] belongs to
        // allItems[0][2], PSUPrefabs[1] to allItems[4][0] and CasePrefabs[1] to allItems[6][0].
        GameObject prefab = prefabs.GPUPrefabs[3];
        Assert.Equal(gpu.ClockSpeed, prefab.GetComponent<GraphicsCardInfo>().ClockSpeed);
        Assert.Equal(gpu.releasePrice, prefab.GetComponent<Price>().price);
        // releaseDate is a yyyymmdd number, so integer division by 10000 leaves the year: 20080601
        // gives 2008.
        Assert.Equal(gpu.releaseDate / 10000, prefab.GetComponent<ReleaseDate>().year);
        Assert.Equal(gpu.name, prefab.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        PSU psu = (PSU)AllItems.instance.allItems[4][0];
        Assert.Equal(psu.power, prefabs.PSUPrefabs[1].GetComponent<PSUInfo>().MaximumPower);
        PCCASE pcCase = (PCCASE)AllItems.instance.allItems[6][0];
        Assert.Same(pcCase.spriteFront, prefabs.CasePrefabs[1].transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite);
    }

    [Fact]
    public void SwapSpritesPutsTheNamedSpritesOnTheGraphicsCards()
    {
        Open(Scenes.Intro);
        Item gpu = AllItems.instance.allItems[0][1];
        // SwapSprites matches by sprite name: the sprite named other is passed over and the
        // second, carrying the GPU's current sprite name, replaces it.
        var art = new Sprite { name = gpu.sprite.name };
        AllItems.instance.sprites = new[] { new Sprite { name = "other" }, art };

        AllItems.instance.SwapSprites();

        Assert.Same(art, gpu.sprite);
    }
}
