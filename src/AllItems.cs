/*
 * Keeps the game's catalogue of parts and the player's part collections in one persistent
 * singleton, and saves and loads them as BinaryFormatter .dat files under
 * Application.persistentDataPath. Awake loads eight category arrays from Resources and sorts each
 * by index. It then sizes the collection lists and either restores them from the .dat files
 * through LoadAll or rebuilds them from older PlayerPrefs keys through ConvertFromOld. A saved
 * item is stored as a category number plus a 1-based position in that category. On load it is
 * rebuilt by instantiating the catalogue entry and reapplying price, buy date, enhancement and,
 * for GPUs, RAM and CPUs, tuned speed and power. The backup methods repeat the same saves and
 * loads under file names that carry "(BCKP)".
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

/// <summary>
/// Category numbers used everywhere below are the order in which Awake fills allItems: 0 GPUs, 1
/// RAMs, 2 MOBOs, 3 DATAs, 4 PSUs, 5 CPUs, 6 Cases, 7 SKINS. The per-category lists use the same
/// numbering, so a list at position 5 always holds CPUs.
/// </summary>
[System.Serializable]
public class AllItems : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run. Any later copy destroys its own GameObject, so code that
    /// reads instance always reaches the lists of the surviving object.
    /// </summary>
    public static AllItems instance;
    /// <summary>
    /// True when III0.dat or 0IISL.dat exists. These are the files that SaveItemInventory writes
    /// for category 0 and SaveItemSlots writes for slot set 0. The flag decides in Awake whether
    /// LoadAll or ConvertFromOld runs.
    /// </summary>
    public bool ThereAreSaveFiles;
    /// <summary>
    /// Catalogue of template assets, one array per category, each sorted ascending by index in
    /// Awake. Saved data refers to entries by category and 1-based array position, so adding or
    /// reordering assets changes what existing saves load as.
    /// </summary>
    public List<Item[]> allItems = new List<Item[]>();

    /// <summary>
    /// One list per category, rebuilt by GenerateNewParts with every catalogue entry whose release
    /// date is on or before the current in-game date. The entries are the catalogue objects
    /// themselves, not copies.
    /// </summary>
    public List<List<Item>> AvailableItems = new List<List<Item>>();
    /// <summary>
    /// Shop stock, one list per category, persisted as IST&lt;n&gt;.dat by SaveItemStock and read
    /// back by LoadShopStock.
    /// </summary>
    public List<List<Item>> ItemsInStock = new List<List<Item>>();
    /// <summary>
    /// Parts on the way to the player, saved as ISH.dat in the reduced ItemData2 format, so
    /// enhancement and tuned speed or power are not kept across a save.
    /// </summary>
    public List<Item> ItemsInShippment = new List<Item>();
    /// <summary>
    /// A single mixed list with no per-category split; each item's own type says what it is.
    /// Persisted as IBX.dat.
    /// </summary>
    public List<Item> ItemsInBoxes = new List<Item>();
    /// <summary>
    /// Owned parts, one list per category, persisted as III&lt;n&gt;.dat.
    /// </summary>
    public List<List<Item>> ItemsInInventory = new List<List<Item>>();
    /// <summary>
    /// Three slot sets of 13 fixed positions. In memory an empty position is null; on disk it is an
    /// Item with type -1. In data converted by ConvertFromOld, positions 0 to 5 hold the categories
    /// with the same numbers, 6 holds the case and 7 to 11 hold further RAM sticks.
    /// </summary>
    public List<List<Item>> ItemsInSlots = new List<List<Item>>();

    /// <summary>
    /// Three entries each, read in Awake from the PlayerPrefs keys BuildBudget0 to BuildBudget2 and
    /// BuildPower0 to BuildPower2. A missing key gives 0.
    /// </summary>
    public int[] buildBudget = new int[3];
    public int[] buildPower = new int[3];
    public int Bitcoins;
    /// <summary>
    /// Persisted as CSH.dat by SaveMoney and read back by LoadMoney.
    /// </summary>
    public float money;

    public ItemPrefabs ItemPrefs;

    public Sprite[] sprites;
    /// <summary>
    /// Runs the money migration before the singleton check. Only the first Awake of the surviving
    /// instance fills the catalogue and loads or converts the player's collections.
    /// </summary>
    void Awake() {
        Debug.Log(Application.persistentDataPath);

        if (File.Exists(Application.persistentDataPath + "/III0.dat") || File.Exists(Application.persistentDataPath + "/0IISL.dat")){
            ThereAreSaveFiles = true;
        }
        else {
            ThereAreSaveFiles = false;
        }
        Debug.Log(ThereAreSaveFiles);
        // One-time migration: the old PlayerPrefs "money" value, or 999999 when that key is
        // absent, is written to CSH.dat. The flag is then set so later launches take money only
        // from the file. If no save files exist on a later launch, LoadAll is skipped and money
        // stays at the field default of 0.
        if (PlayerPrefs.GetInt("moneyConverted", 0) == 0) {
            money = PlayerPrefs.GetFloat("money", 999999);
            SaveMoney();
            PlayerPrefs.SetInt("moneyConverted", 1);
        }

        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(instance);

            // Filled only when empty, so a surviving instance never loads its catalogue twice. The
            // order of these calls fixes the category numbers used by every save file.
            if (instance.allItems.Count == 0)
            {
                instance.allItems.Add(Resources.LoadAll("Items/GPUs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/RAMs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/MOBOs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/DATAs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/PSUs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/CPUs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/Cases", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/SKINS", typeof(Item)).Cast<Item>().ToArray());

                // PlayerPrefs.GetInt returns 0 for a key that was never set, so a fresh install
                // starts with zeros in both arrays.
                for (int i = 0; i < 3; i++)
                {
                    buildBudget[i] = PlayerPrefs.GetInt("BuildBudget" + i);
                    buildPower[i] = PlayerPrefs.GetInt("BuildPower" + i);
                }

                // Exchange sort on index. For every pair (j, k), a[j] and a[k] are swapped when
                // a[j] is smaller, and this leaves each array in ascending index order. For
                // example, indexes 3, 1, 2 end as 1, 2, 3. It takes n squared comparisons per
                // category, once per launch.
                for (int i = 0; i < allItems.Count; i++)
                {
                    for (int j = 0; j < allItems[i].Length; j++)
                    {
                        for (int k = 0; k < allItems[i].Length; k++)
                        {
                            if (allItems[i][j].index < allItems[i][k].index)
                            {
                                Item t = allItems[i][j];
                                allItems[i][j] = allItems[i][k];
                                allItems[i][k] = t;
                            }
                        }
                    }
                }
                // Pads the lists to 8 categories and 3 slot sets, then pads each set to 13
                // placeholder items. LoadAndAsign writes slots by position and the loaders index
                // lists by category, so this padding must come before LoadAll or ConvertFromOld.
                AvailableItems = IncreaseItemListArraySize(AvailableItems, 8);
                ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 8);
                ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 8);
                ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
                for (int i = 0; i < ItemsInSlots.Count; i++)
                {
                    ItemsInSlots[i] = IncreaseItemArraySize(ItemsInSlots[i], 13);
                }
                // Without save files, the collections are rebuilt from old PlayerPrefs keys and
                // written out. This creates III0.dat, so the next launch takes the LoadAll path.
                if (!ThereAreSaveFiles)
                {
                    ConvertFromOld();
                }
                else
                {
                    LoadAll();
                }

            }
        }
        else if (instance != this)
            Destroy(gameObject);
    }

    void Start() {

    }

    /// <summary>
    /// Logs the smallest releaseDate among CPUs (category 5) whose Socket equals socket. The
    /// starting value 222222222 has nine digits, so it exceeds any eight-digit yyyymmdd date; it is
    /// what gets logged when no CPU matches.
    /// </summary>
    private void GetCPUsReleaseYear(string socket)
    {
        int earliest = 222222222;
        for(int i = 0; i < allItems[5].Length;i++) {
            CPU comp = (CPU)allItems[5][i];
            if (comp.Socket == socket) {
                if (comp.releaseDate < earliest) {
                    earliest = comp.releaseDate;
                }
            }
        }
        Debug.Log("CP " + socket +": "+earliest);
    }
    /// <summary>
    /// Same search over motherboards (category 2), matching on CPUSocket and logging with the "MB"
    /// prefix.
    /// </summary>
    private void GetMOBOReleaseYear(string socket) {
        int earliest = 222222222;
        for (int i = 0; i < allItems[2].Length; i++) {
            MOBO comp = (MOBO)allItems[2][i];
            if (comp.CPUSocket == socket) {
                if (comp.releaseDate < earliest) {
                    earliest = comp.releaseDate;
                }
            }
        }
        Debug.Log("MB " + socket + ": " + earliest);
    }

    /// <summary>
    /// Reads the in-game date from PlayerPrefs and rebuilds AvailableItems from the whole
    /// catalogue. For every non-empty category it then appends a random number of randomly chosen
    /// available parts to ItemsInStock and saves the stock. Existing stock is kept and added to,
    /// not replaced.
    /// </summary>
    private void GenerateNewParts()
    {
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        AvailableItems.Clear();
        for (int i = 0; i < allItems.Count; i++)
        {
            AvailableItems.Add(new List<Item>());
        }
        for (int j = 0; j < allItems.Count; j++)
        {
            if (allItems[j].Length != 0)
            {
                for (int i = 0; i < allItems[j].Length; i++)
                {
                    Item CompletePart = allItems[j][i];
                    // releaseDate is read as yyyymmdd: 20040315 gives year 2004, month 3, day 15.
                    // A part qualifies when its year is earlier, or the year matches and the month
                    // is earlier, or year and month match and its day is not later.
                    int IPYear = CompletePart.releaseDate / 10000;
                    int IPMonth = (CompletePart.releaseDate / 100) % 100;
                    int IPDay = CompletePart.releaseDate % 100;
                    if (IPYear < year)
                    {
                        AddToAvailableParts(j, i, CompletePart);
                    }
                    else if (IPYear == year)
                    {
                        if (IPMonth < month)
                        {
                            AddToAvailableParts(j, i, CompletePart);
                        }
                        else if (IPMonth == month && IPDay <= day)
                        {
                            AddToAvailableParts(j, i, CompletePart);
                        }
                    }

                }
                // The amount grows with years since 2003. In 2013, yearsPassed is 10, min is 4,
                // and Random.Range(4, 10) picks 4 to 9 parts because the int overload excludes the
                // upper bound. In 2003 or 2004 the lower bound is -1, and any result of zero or
                // less adds nothing.
                int yearsPassed = PlayerPrefs.GetInt("year") - 2003;
                int min = yearsPassed / 2 - 1;
                int partsToGen = UnityEngine.Random.Range(min, yearsPassed);
                for (int i = 0; i < partsToGen; i++)
                {
                    // Picks with replacement, so one part can appear several times. The catalogue
                    // object itself is added, not an Instantiate copy.
                    int rd = UnityEngine.Random.Range(0, AvailableItems[j].Count);
                    instance.ItemsInStock[j].Add(AvailableItems[j][rd]);
                }
            }
        }
        SaveItemStock();
    }
    private void AddToAvailableParts(int j, int i, Item item)
    {
        AvailableItems[j].Add(item);
    }

    /// <summary>
    /// For each GPU template, replaces its sprite with the entry in sprites that has the same name;
    /// when several match, the last one wins. The change is made on the shared catalogue assets, so
    /// every later Instantiate copy carries the new sprite.
    /// </summary>
    public void SwapSprites() {
        for (int i = 0; i < allItems[0].Length; i++) {
            for(int j = 0; j < sprites.Length; j++) {
                if (allItems[0][i].sprite.name == sprites[j].name) {
                    allItems[0][i].sprite = sprites[j];
                }
            }
        }
    }

    /// <summary>
    /// Appends a numbered list for categories 0 to 6 (SKINS is left out) to
    /// Assets/Resources/ItemList.txt; it never truncates the file. Each line gives the 1-based
    /// position, the name and the raw releaseDate, so the numbers match the ids stored in save
    /// data. The path is relative, so it resolves against the process working directory.
    /// </summary>
    public void GenerateItemList() {
        string path = "Assets/Resources/ItemList.txt";

        StreamWriter writer = new StreamWriter(path, true);
        for (int i = 0; i < 7; i++)
        {
            switch (i) {
                case 0:
                    writer.WriteLine(" ");
                    writer.WriteLine("----GPU----");
                    break;
                case 1:
                    writer.WriteLine(" ");
                    writer.WriteLine("----RAM----");
                    break;
                case 2:
                    writer.WriteLine(" ");
                    writer.WriteLine("----MOBO----");
                    break;
                case 3:
                    writer.WriteLine(" ");
                    writer.WriteLine("----DATA----");
                    break;
                case 4:
                    writer.WriteLine(" ");
                    writer.WriteLine("----PSU----");
                    break;
                case 5:
                    writer.WriteLine(" ");
                    writer.WriteLine("----CPU----");
                    break;
                case 6:
                    writer.WriteLine(" ");
                    writer.WriteLine("----CASE----");
                    break;
            }
            for (int j = 1; j < allItems[i].Length + 1; j++)
            {
                writer.WriteLine(j + ". " + allItems[i][j-1].name + "( " + allItems[i][j - 1].releaseDate + ")");
            }

        }
            writer.Close();
    }

    /// <summary>
    /// Copies catalogue data onto the UI prefabs in ItemPrefs. Each prefab array is read from
    /// position 1, so template j-1 goes to prefab j and element 0 is never written. Each prefab
    /// array therefore needs one more element than its category has templates.
    /// </summary>
    public void TransferToItemPrefs() {
        // First pass: discounts for categories 0 to 5. Cases get no discount here.
        for (int i = 0; i < 6; i++) {
            for (int j = 1; j < allItems[i].Length + 1; j++) {
                Item item = allItems[i][j - 1];
                Price price = null;
                if (i == 0) {
                    price = ItemPrefs.GPUPrefabs[j].GetComponent<Price>();
                }
                else if (i == 1) {
                    price = ItemPrefs.RAMPrefabs[j].GetComponent<Price>();
                }
                else if (i == 2) {
                    price = ItemPrefs.MOBOPrefabs[j].GetComponent<Price>();
                }
                else if (i == 3) {
                    price = ItemPrefs.DATAPrefabs[j].GetComponent<Price>();
                }
                else if (i == 4) {
                    price = ItemPrefs.PSUPrefabs[j].GetComponent<Price>();
                }
                else if (i == 5) {
                    price = ItemPrefs.CPUPrefabs[j].GetComponent<Price>();
                }
                price.discountAmmount = item.discountAmmount;
            }
        }
        // Splits each motherboard's releaseDate into the ReleaseDate fields; for example, 20100604
        // gives year 2010, month 6, day 4.
        for (int i = 1; i < allItems[2].Length + 1; i++) {
            Item board = allItems[2][i - 1];
            ReleaseDate rd = ItemPrefs.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            rd.year = board.releaseDate / 10000;
            rd.month = (board.releaseDate / 100) % 100;
            rd.day = (board.releaseDate % 100);
        }
        // Each per-category pass fills the category's info component, the price from releasePrice,
        // the sprite, the date parts, the power and the shipping time. It sets the name on the
        // prefab's first child Text, so the child order of every prefab must match these GetChild
        // calls.
        for (int i = 1; i < allItems[0].Length + 1; i++)
        {
            GPU card = (GPU)allItems[0][i-1];
            GraphicsCardInfo info = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>();
            Price price = ItemPrefs.GPUPrefabs[i].GetComponent<Price>();
            ReleaseDate releaseDate = ItemPrefs.GPUPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo Power = ItemPrefs.GPUPrefabs[i].GetComponent<PowerInfo>();
            Shipping delay = ItemPrefs.GPUPrefabs[i].GetComponent<Shipping>();
            info.VRAM = card.VRAM;
            info.ClockSpeed = card.ClockSpeed;
            info.ShaderCores = card.ShaderCores;
            info.Bandwidth = card.Bandwidth;
            info.MemoryType = card.MemoryType;
            info.OtherViewSprite = card.OtherViewSprite;
            info.Architecture = card.Architecture;
            info.Index = card.index;
            price.price = card.releasePrice;
            info.GetComponent<Image>().sprite = card.sprite;
            releaseDate.year = card.releaseDate/10000;
            releaseDate.month = (card.releaseDate/100)%100;
            releaseDate.day = card.releaseDate % 100;
            Power.Power = card.power;
            delay.howLong = card.shipmentTime;
            info.transform.GetChild(0).GetComponent<Text>().text = card.name;
        }
        for (int i = 1; i < allItems[1].Length + 1; i++)
        {
            RAM ram = (RAM)allItems[1][i - 1];
            RAMInfo info = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>();
            Price price = ItemPrefs.RAMPrefabs[i].GetComponent<Price>();
            ReleaseDate releaseDate = ItemPrefs.RAMPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo Power = ItemPrefs.RAMPrefabs[i].GetComponent<PowerInfo>();
            Shipping delay = ItemPrefs.RAMPrefabs[i].GetComponent<Shipping>();
            info.Type = ram.Type;
            info.Capacity = ram.Capacity;
            info.Frequency = ram.Frequency;
            info.OtherViewSprite = ram.OtherViewSprite;
            info.Index = ram.index;
            price.price = ram.releasePrice;
            info.GetComponent<Image>().sprite = ram.sprite;
            releaseDate.year = ram.releaseDate / 10000;
            releaseDate.month = (ram.releaseDate / 100) % 100;
            releaseDate.day = ram.releaseDate % 100;
            Power.Power = ram.power;
            delay.howLong = ram.shipmentTime;
            info.transform.GetChild(0).GetComponent<Text>().text = ram.name;
        }
        for (int i = 1; i < allItems[2].Length + 1; i++)
        {
            MOBO mobo = (MOBO)allItems[2][i - 1];
            MotherboardInfo info = ItemPrefs.MOBOPrefabs[i].GetComponent<MotherboardInfo>();
            Price price = ItemPrefs.MOBOPrefabs[i].GetComponent<Price>();
            ReleaseDate releaseDate = ItemPrefs.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo Power = ItemPrefs.MOBOPrefabs[i].GetComponent<PowerInfo>();
            Shipping delay = ItemPrefs.MOBOPrefabs[i].GetComponent<Shipping>();
            info.CPUOverclocking = mobo.CPUOverclocking;
            info.DualChannelRAM = mobo.DualChannelRAM;
            info.CPUSocket = mobo.CPUSocket;
            info.DIMMType = mobo.DIMMType;
            info.PCIType = mobo.PCIType;
            info.SATA = mobo.SATA;
            info.DIMMs = mobo.DIMMs;
            info.PCIx = mobo.PCIx;
            info.Index = mobo.index;
            price.price = mobo.releasePrice;
            info.GetComponent<Image>().sprite = mobo.sprite;
            releaseDate.year = mobo.releaseDate / 10000;
            releaseDate.month = (mobo.releaseDate / 100) % 100;
            releaseDate.day = mobo.releaseDate % 100;
            Power.Power = mobo.power;
            delay.howLong = mobo.shipmentTime;
            info.transform.GetChild(0).GetComponent<Text>().text = mobo.name;
        }
        for (int i = 1; i < allItems[3].Length + 1; i++)
        {
            DATA data = (DATA)allItems[3][i - 1];
            DATAInfo info = ItemPrefs.DATAPrefabs[i].GetComponent<DATAInfo>();
            Price price = ItemPrefs.DATAPrefabs[i].GetComponent<Price>();
            ReleaseDate releaseDate = ItemPrefs.DATAPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo Power = ItemPrefs.DATAPrefabs[i].GetComponent<PowerInfo>();
            Shipping delay = ItemPrefs.DATAPrefabs[i].GetComponent<Shipping>();
            info.StorageInGB = data.StorageInGB;
            info.Type = data.Type;
            info.Storage = data.Storage;
            info.Speed = data.Speed;
            info.Index = data.index;
            info.OtherViewSprite = data.OtherViewSprite;
            price.price = data.releasePrice;
            info.GetComponent<Image>().sprite = data.sprite;
            releaseDate.year = data.releaseDate / 10000;
            releaseDate.month = (data.releaseDate / 100) % 100;
            releaseDate.day = data.releaseDate % 100;
            Power.Power = data.power;
            delay.howLong = data.shipmentTime;
            info.transform.GetChild(0).GetComponent<Text>().text = data.name;
        }
        // The PSU pass reads no PowerInfo. The PSU's power value goes to PSUInfo.MaximumPower
        // instead.
        for (int i = 1; i < allItems[4].Length + 1; i++)
        {
            PSU psu = (PSU)allItems[4][i - 1];
            PSUInfo info = ItemPrefs.PSUPrefabs[i].GetComponent<PSUInfo>();
            Price price = ItemPrefs.PSUPrefabs[i].GetComponent<Price>();
            ReleaseDate releaseDate = ItemPrefs.PSUPrefabs[i].GetComponent<ReleaseDate>();
            Shipping delay = ItemPrefs.PSUPrefabs[i].GetComponent<Shipping>();
            info.MaximumPower = psu.power;
            info.Index = psu.index;
            price.price = psu.releasePrice;
            info.GetComponent<Image>().sprite = psu.sprite;
            releaseDate.year = psu.releaseDate / 10000;
            releaseDate.month = (psu.releaseDate / 100) % 100;
            releaseDate.day = psu.releaseDate % 100;
            delay.howLong = psu.shipmentTime;
            info.transform.GetChild(0).GetComponent<Text>().text = psu.name;
        }
        // A CPU's power is written both to ProcessorInfo.PowerConsumption and to PowerInfo.Power.
        for (int i = 1; i < allItems[5].Length + 1; i++)
        {
            CPU cpu = (CPU)allItems[5][i - 1];
            ProcessorInfo info = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>();
            Price price = ItemPrefs.CPUPrefabs[i].GetComponent<Price>();
            ReleaseDate releaseDate = ItemPrefs.CPUPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo Power = ItemPrefs.CPUPrefabs[i].GetComponent<PowerInfo>();
            Shipping delay = ItemPrefs.CPUPrefabs[i].GetComponent<Shipping>();
            info.Hyperthreading = cpu.Hyperthreading;
            info.TurboBoost = cpu.TurboBoost;
            info.K = cpu.K;
            info.T = cpu.T;
            info.Cores = cpu.Cores;
            info.PowerConsumption = cpu.power;
            info.ClockSpeed = cpu.ClockSpeed;
            info.Socket = cpu.Socket;
            info.Index = cpu.index;
            price.price = cpu.releasePrice;
            info.GetComponent<Image>().sprite = cpu.sprite;
            releaseDate.year = cpu.releaseDate / 10000;
            releaseDate.month = (cpu.releaseDate / 100) % 100;
            releaseDate.day = cpu.releaseDate % 100;
            Power.Power = cpu.power;
            delay.howLong = cpu.shipmentTime;
            info.transform.GetChild(0).GetComponent<Text>().text = cpu.name;
        }
        // Cases use the Index component. Child 0 gets the name, and children 1 and 2 get the front
        // and panel sprites.
        for (int i = 1; i < allItems[6].Length + 1; i++)
        {
            PCCASE _case = (PCCASE)allItems[6][i - 1];
            Index info = ItemPrefs.CasePrefabs[i].GetComponent<Index>();
            Price price = ItemPrefs.CasePrefabs[i].GetComponent<Price>();
            ReleaseDate releaseDate = ItemPrefs.CasePrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo Power = ItemPrefs.CasePrefabs[i].GetComponent<PowerInfo>();
            Shipping delay = ItemPrefs.CasePrefabs[i].GetComponent<Shipping>();
            info.index = _case.index;
            price.price = _case.releasePrice;
            info.GetComponent<Image>().sprite = _case.sprite;
            info.transform.GetChild(1).GetComponent<Image>().sprite = _case.spriteFront;
            info.transform.GetChild(2).GetComponent<Image>().sprite = _case.spritePanel;
            releaseDate.year = _case.releaseDate / 10000;
            releaseDate.month = (_case.releaseDate / 100) % 100;
            releaseDate.day = _case.releaseDate % 100;
            delay.howLong = _case.shipmentTime;
            info.transform.GetChild(0).GetComponent<Text>().text = _case.name;
        }

    }

    /// <summary>
    /// Empties every player collection, zeroes Bitcoins and money, pads the lists back to their
    /// fixed shapes and overwrites all live .dat files. AvailableItems keeps its contents, and the
    /// in-game date keys in PlayerPrefs are not changed.
    /// </summary>
    public void ResetProgress() {
        ItemsInStock.Clear();
        ItemsInShippment.Clear();
        ItemsInBoxes.Clear();
        ItemsInInventory.Clear();
        ItemsInSlots.Clear();

        Bitcoins = 0;
        money = 0;
        // Clear left ItemsInSlots with no sets, so the re-padding rebuilds the 8-category and
        // 3-by-13 shapes that the save loops and later loads index into.
        AvailableItems = IncreaseItemListArraySize(AvailableItems, 8);
        ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 8);
        ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 8);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        for (int i = 0; i < ItemsInSlots.Count; i++) {
            ItemsInSlots[i] = IncreaseItemArraySize(ItemsInSlots[i], 13);
        }
        SaveBitcoins();
        SaveMoney();
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();
        SaveShippment();
        SaveItemStock();
    }

    /// <summary>
    /// Appends empty lists until size is reached and never removes any, so a longer list comes back
    /// unchanged. Returns the same list object it was given, which lets callers assign the result
    /// back.
    /// </summary>
    private List<List<Item>> IncreaseItemListArraySize(List<List<Item>> list, int size) {
        while (list.Count < size)
        {
            list.Add(new List<Item>());
        }
        return list;
    }    

    /// <summary>
    /// Pads one slot set the same way, using new Item placeholders rather than null.
    /// </summary>
    private List<Item> IncreaseItemArraySize(List<Item> list, int size)
    {
        while (list.Count < size)
        {
            list.Add(new Item());
        }
        return list;
    }

    /// <summary>
    /// Replaces the current progress with the backup files. It clears and pads the collections,
    /// loads each backup into them and copies the backup date into the live date keys. It then
    /// saves everything under the normal names so the next launch's LoadAll sees the restored
    /// state. Clearing first matters because Load appends.
    /// </summary>
    public void LoadBackup() {
        ItemsInStock.Clear();
        ItemsInShippment.Clear();
        ItemsInBoxes.Clear();
        ItemsInInventory.Clear();
        ItemsInSlots.Clear();
        AvailableItems = IncreaseItemListArraySize(AvailableItems, 8);
        ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 8);
        ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 8);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            ItemsInSlots[i] = IncreaseItemArraySize(ItemsInSlots[i], 13);
        }
        BckpLoadItemsInBoxes();
        BckpLoadItemsInInventory();
        BckpLoadItemsInSlots();
        BckpLoadShippment();
        BckpLoadShopStock();
        BckpLoadInfo();
        // When a backup file is missing, LoadInt and LoadFloat return the value passed in, so the
        // current Bitcoins and money stay as they are.
        Bitcoins = LoadInt(Bitcoins, "(BCKP)BT");
        money = LoadFloat(money, "(BCKP)CSH");
        SaveBitcoins();
        SaveMoney();
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();
        SaveShippment();
        SaveItemStock();
    }

    /// <summary>
    /// Writes the current collections, Bitcoins, money and in-game date under backup names. As with
    /// SaveItemSlots, the slot save swaps null positions in the live lists for a type -1
    /// placeholder.
    /// </summary>
    public void SaveBackup() {
        BckpSaveItemInventory();
        BckpSaveItemsInBoxes();
        BckpSaveItemSlots();
        BckpSaveItemStock();
        BckpSaveShippment();
        BckpSaveInfo();
        SaveInt("(BCKP)BT", Bitcoins);
        SaveFloat("(BCKP)CSH", money);
    }

    /// <summary>
    /// Each Load call appends to the lists Awake has just created. LoadItemsInSlots writes by
    /// position, so it relies on the 13-slot padding done before this call.
    /// </summary>
    private void LoadAll() {
        LoadShopStock();
        LoadItemsInBoxes();
        LoadItemsInInventory();
        LoadItemsInSlots();
        LoadShippment();
        LoadBitcoins();
        LoadMoney();
    }

    /// <summary>
    /// Rebuilds inventory, slots and boxes from the old PlayerPrefs layout, where parts were stored
    /// as 1-based ids per category with parallel arrays for price, buy date, overclock, tuned power
    /// and enhancement. Each part becomes a fresh Instantiate copy of its catalogue template with
    /// those values applied. Shop stock, shipment, Bitcoins and money are not converted here.
    /// </summary>
    private void ConvertFromOld()
    {
        //INVENTORY
        int length = 0;
        // These arrays carry over between categories. overclockTDP and Enhanced are reset on each
        // pass; price and buyDate are reread for every category; overclock is read only for
        // categories 0, 1 and 5, the only ones whose switch applies it.
        int[] index = new int[0];
        int[] overclock = new int[0];
        int[] overclockTDP = new int[0];
        int[] price = new int[0];
        int[] buyDate = new int[0];
        bool[] Enhanced = new bool[0];
        for (int i = 0; i < ItemsInInventory.Count; i++)
        {
            overclockTDP = new int[0];
            Enhanced = new bool[0];
            switch (i) {
                case 0:
                    length = PlayerPrefs.GetInt("GPUCount");
                    index = PlayerPrefsX.GetIntArray("GPUIndex");
                    overclock = PlayerPrefsX.GetIntArray("OCGPUInventory", 0, length);
                    overclockTDP = PlayerPrefsX.GetIntArray("OCTDPGPUInventory", 0, length);
                    price = PlayerPrefsX.GetIntArray("InventoryGPUPrice", 0, length);
                    buyDate = PlayerPrefsX.GetIntArray("InventoryGPUBuyDate", 0, length);
                    Enhanced = PlayerPrefsX.GetBoolArray("EnhancedGPUInv", false, length);
                    break;
                case 1:
                    length = PlayerPrefs.GetInt("RAMCount");
                    index = PlayerPrefsX.GetIntArray("RAMIndex");
                    overclock = PlayerPrefsX.GetIntArray("OCRAMInventory", 0, length);
                    overclockTDP = PlayerPrefsX.GetIntArray("OCTDPRAMInventory", 0, length);
                    price = PlayerPrefsX.GetIntArray("InventoryRAMPrice", 0, length);
                    buyDate = PlayerPrefsX.GetIntArray("InventoryRAMBuyDate", 0, length);
                    Enhanced = PlayerPrefsX.GetBoolArray("EnhancedRAMInv", false, length);
                    break;
                case 2:
                    length = PlayerPrefs.GetInt("MoboCount");
                    index = PlayerPrefsX.GetIntArray("MoboIndex");
                    price = PlayerPrefsX.GetIntArray("InventoryMoboPrice", 0, length);
                    buyDate = PlayerPrefsX.GetIntArray("InventoryMoboBuyDate", 0, length);
                    break;
                case 3:
                    length = PlayerPrefs.GetInt("DATACount");
                    index = PlayerPrefsX.GetIntArray("DATAIndex");
                    price = PlayerPrefsX.GetIntArray("InventoryDATAPrice", 0, length);
                    buyDate = PlayerPrefsX.GetIntArray("InventoryDATABuyDate", 0, length);
                    break;
                case 4:
                    length = PlayerPrefs.GetInt("PSUCount");
                    index = PlayerPrefsX.GetIntArray("PSUIndex");
                    price = PlayerPrefsX.GetIntArray("InventoryPSUPrice", 0, length);
                    buyDate = PlayerPrefsX.GetIntArray("InventoryPSUBuyDate", 0, length);
                    break;
                case 5:
                    length = PlayerPrefs.GetInt("CPUCount");
                    index = PlayerPrefsX.GetIntArray("CPUIndex");
                    overclock = PlayerPrefsX.GetIntArray("OCCPUInventory", 0, length);
                    overclockTDP = PlayerPrefsX.GetIntArray("OCTDPCPUInventory", 0, length);
                    price = PlayerPrefsX.GetIntArray("InventoryCPUPrice", 0, length);
                    buyDate = PlayerPrefsX.GetIntArray("InventoryCPUBuyDate", 0, length);
                    Enhanced = PlayerPrefsX.GetBoolArray("EnhancedCPUInv", false, length);
                    break;
                case 6:
                    length = PlayerPrefs.GetInt("CaseCount");
                    index = PlayerPrefsX.GetIntArray("CaseIndex");
                    price = PlayerPrefsX.GetIntArray("InventoryCasePrice", 0, length);
                    buyDate = PlayerPrefsX.GetIntArray("InventoryCaseBuyDate", 0, length);
                    break;
            }
            // length comes from the old count key, while the id array is read without a length, so
            // the count decides how many ids are used. Ids are 1-based: an old GPU id 3 becomes a
            // copy of allItems[0][2].
            for (int j = 0; j < length; j++)
            {
                Item a = Instantiate(allItems[i][index[j]-1]);
                ItemsInInventory[i].Add(a);
                // Each optional array is applied only where it has an entry for j, so a shorter or
                // absent array leaves the template's value in place.
                if (price.Length > j) { 
                    ItemsInInventory[i][j].boughtPrice = price[j];
                }
                if (overclockTDP.Length > j) {
                    ItemsInInventory[i][j].power = overclockTDP[j];
                }
                if (buyDate.Length > j)
                {
                    ItemsInInventory[i][j].buyDate = buyDate[j];
                }
                if (Enhanced.Length > j)
                {
                    ItemsInInventory[i][j].Enhanced = Enhanced[j];
                }
                // An overclock of 0 means none, so the template's speed is kept. Only GPUs
                // (clock), RAM (frequency) and CPUs (clock) take a tuned speed.
                if (overclock.Length > j && overclock[j] != 0)
                {
                    switch (i) {
                        case 0:
                            GPU gpu = (GPU)ItemsInInventory[i][j];
                            gpu.ClockSpeed = overclock[j];
                            ItemsInInventory[i][j] = gpu;
                            break;
                        case 1:
                            RAM ram = (RAM)ItemsInInventory[i][j];
                            ram.Frequency = overclock[j];
                            ItemsInInventory[i][j] = ram;
                            break;
                        case 5:
                            CPU cpu = (CPU)ItemsInInventory[i][j];
                            cpu.ClockSpeed = overclock[j];
                            ItemsInInventory[i][j] = cpu;
                            break;
                    }
                }
            }
        }
        //SLOTS
        bool enhanced = false;
        // Old per-slot arrays are keyed by set number i and are 1-based, so position j of a set
        // reads element j+1. Enhancement flags live in separate bool keys per slot kind and set.
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            overclock = PlayerPrefsX.GetIntArray("SlotOC" + i, 0, length);
            overclockTDP = PlayerPrefsX.GetIntArray("SlotOCTDP" + i, 0, length);
            price = PlayerPrefsX.GetIntArray("SlotPrice" + i, 0, length);
            buyDate = PlayerPrefsX.GetIntArray("SlotBuyDate" + i, 0, length);
            for (int j = 0; j < ItemsInSlots[i].Count; j++)
            {
                // Positions with no case here keep the enhanced value read for the previous
                // position.
                switch (j) {
                    case 0:
                        enhanced = PlayerPrefsX.GetBool("EnhancedGPUSlot" + i, false);
                        break;
                    case 1:
                        enhanced = PlayerPrefsX.GetBool("EnhancedRAMSlot" + i, false);
                        break;
                    case 5:
                        enhanced = PlayerPrefsX.GetBool("EnhancedCPUSlot" + i, false);
                        break;
                    case 7:
                        enhanced = PlayerPrefsX.GetBool("EnhancedRAM2Slot" + i, false);
                        break;
                    case 8:
                        enhanced = PlayerPrefsX.GetBool("EnhancedRAM3Slot" + i, false);
                        break;
                    case 9:
                        enhanced = PlayerPrefsX.GetBool("EnhancedRAM4Slot" + i, false);
                        break;
                    case 10:
                        enhanced = PlayerPrefsX.GetBool("EnhancedRAM5Slot" + i, false);
                        break;
                    case 11:
                        enhanced = PlayerPrefsX.GetBool("EnhancedRAM6Slot" + i, false);
                        break;
                }
                
                // Old key numbering: Slot[1] to Slot[6] hold categories 0 to 5, Slot[7] to
                // Slot[11] hold extra RAM, and Slot[12] holds the case. A value of 0 means empty,
                // which leaves the padding placeholder in that position.
                int partID = PlayerPrefs.GetInt("Slot[" + (j + 1) + "]Part" + i);
                if (partID != 0)
                {
                    Item part;
                    // For the first six positions, a zero tuned power or buy date counts as unset
                    // and keeps the template value. Price is applied even when zero.
                    if (j < 6)
                    {
                        part = Instantiate(allItems[j][partID - 1]);
                        ItemsInSlots[i][j] = part;
                        if (price.Length > j + 1)
                        {
                            ItemsInSlots[i][j].boughtPrice = price[j+1];
                        }
                        if (overclockTDP.Length > j + 1 && overclockTDP[j+1] != 0)
                        {
                            ItemsInSlots[i][j].power = overclockTDP[j+1];
                        }
                        if (buyDate.Length > j + 1 && buyDate[j+1] != 0)
                        {
                            ItemsInSlots[i][j].buyDate = buyDate[j+1];
                        }
                        ItemsInSlots[i][j].Enhanced = enhanced;
                    }
                    else if (j == 11)
                    {
                        part = Instantiate(allItems[6][partID - 1]);
                        ItemsInSlots[i][6] = part;
                        if (price.Length > 12)
                        {
                            ItemsInSlots[i][6].boughtPrice = price[j + 1];
                        }
                        if (overclockTDP.Length > 12)
                        {
                            ItemsInSlots[i][6].power = overclockTDP[j + 1];
                        }
                        if (buyDate.Length > 12)
                        {
                            ItemsInSlots[i][6].buyDate = buyDate[j + 1];
                        }
                        ItemsInSlots[i][6].Enhanced = enhanced;
                    }
                    else
                    {
                        // Old positions 6 to 10 shift up by one to new positions 7 to 11, each
                        // filled from the RAM templates.
                        part = Instantiate(allItems[1][partID - 1]);
                        switch (j) {
                            case 6:
                                ItemsInSlots[i][7] = part;
                                if (price.Length > 7)
                                {
                                    ItemsInSlots[i][7].boughtPrice = price[j + 1];
                                }
                                if (overclockTDP.Length > 7)
                                {
                                    ItemsInSlots[i][7].power = overclockTDP[j + 1];
                                }
                                if (buyDate.Length > 7)
                                {
                                    ItemsInSlots[i][7].buyDate = buyDate[j + 1];
                                }
                                ItemsInSlots[i][7].Enhanced = enhanced;
                                break;
                            case 7:
                                ItemsInSlots[i][8] = part;
                                if (price.Length > 8)
                                {
                                    ItemsInSlots[i][8].boughtPrice = price[j + 1];
                                }
                                if (overclockTDP.Length > 8)
                                {
                                    ItemsInSlots[i][8].power = overclockTDP[j + 1];
                                }
                                if (buyDate.Length > 8)
                                {
                                    ItemsInSlots[i][8].buyDate = buyDate[j + 1];
                                }
                                ItemsInSlots[i][8].Enhanced = enhanced;
                                break;
                            case 8:
                                ItemsInSlots[i][9] = part;
                                if (price.Length > 9)
                                {
                                    ItemsInSlots[i][9].boughtPrice = price[j + 1];
                                }
                                if (overclockTDP.Length > 9)
                                {
                                    ItemsInSlots[i][9].power = overclockTDP[j + 1];
                                }
                                if (buyDate.Length > 9)
                                {
                                    ItemsInSlots[i][9].buyDate = buyDate[j + 1];
                                }
                                ItemsInSlots[i][9].Enhanced = enhanced;
                                break;
                            case 9:
                                ItemsInSlots[i][10] = part;
                                if (price.Length > 10)
                                {
                                    ItemsInSlots[i][10].boughtPrice = price[j + 1];
                                }
                                if (overclockTDP.Length > 10)
                                {
                                    ItemsInSlots[i][10].power = overclockTDP[j + 1];
                                }
                                if (buyDate.Length > 10)
                                {
                                    ItemsInSlots[i][10].buyDate = buyDate[j + 1];
                                }
                                ItemsInSlots[i][10].Enhanced = enhanced;
                                break;
                            case 10:
                                ItemsInSlots[i][11] = part;
                                if (price.Length > 11)
                                {
                                    ItemsInSlots[i][11].boughtPrice = price[j + 1];
                                }
                                if (overclockTDP.Length > 11)
                                {
                                    ItemsInSlots[i][11].power = overclockTDP[j + 1];
                                }
                                if (buyDate.Length > 11)
                                {
                                    ItemsInSlots[i][11].buyDate = buyDate[j + 1];
                                }
                                ItemsInSlots[i][11].Enhanced = enhanced;
                                break;
                            case 11:
                                ItemsInSlots[i][12] = part;
                                if (price.Length > 12)
                                {
                                    ItemsInSlots[i][12].boughtPrice = price[j + 1];
                                }
                                if (overclockTDP.Length > 12)
                                {
                                    ItemsInSlots[i][12].power = overclockTDP[j + 1];
                                }
                                if (buyDate.Length > 12)
                                {
                                    ItemsInSlots[i][12].buyDate = buyDate[j + 1];
                                }
                                ItemsInSlots[i][j].Enhanced = enhanced;
                                break;
                        }
                        
                    }
                    // Reapplies a nonzero tuned speed by old position: 0 sets the GPU clock, 5
                    // sets the CPU clock, and 1 and the shifted RAM positions set the RAM
                    // frequency at the position the part was stored in.
                    if (overclock.Length > j + 1 && overclock[j+1] != 0)
                    {
                        switch (j)
                        {
                            case 0:
                                GPU gpu = (GPU)ItemsInSlots[i][j];
                                gpu.ClockSpeed = overclock[j + 1];
                                ItemsInSlots[i][j] = gpu;
                                break;
                            case 1:
                                RAM ram = (RAM)ItemsInSlots[i][j];
                                ram.Frequency = overclock[j + 1];
                                ItemsInSlots[i][j] = ram;
                                break;
                            case 6:
                                ram = (RAM)ItemsInSlots[i][7];
                                ram.Frequency = overclock[j + 1];
                                ItemsInSlots[i][7] = ram;
                                break;
                            case 7:
                                ram = (RAM)ItemsInSlots[i][8];
                                ram.Frequency = overclock[j + 1];
                                ItemsInSlots[i][8] = ram;
                                break;
                            case 8:
                                ram = (RAM)ItemsInSlots[i][9];
                                ram.Frequency = overclock[j + 1];
                                ItemsInSlots[i][9] = ram;
                                break;
                            case 9:
                                ram = (RAM)ItemsInSlots[i][10];
                                ram.Frequency = overclock[j + 1];
                                ItemsInSlots[i][10] = ram;
                                break;
                            case 10:
                                ram = (RAM)ItemsInSlots[i][11];
                                ram.Frequency = overclock[j + 1];
                                ItemsInSlots[i][11] = ram;
                                break;
                            case 11:
                                ram = (RAM)ItemsInSlots[i][12];
                                ram.Frequency = overclock[j + 1];
                                ItemsInSlots[i][12] = ram;
                                break;
                            case 5:
                                CPU cpu = (CPU)ItemsInSlots[i][j];
                                cpu.ClockSpeed = overclock[j + 1];
                                ItemsInSlots[i][j] = cpu;
                                break;
                        }
                    }
                    
                }
            }
        }
        //BOXES
        length = PlayerPrefs.GetInt("BoxCount");
        // Old boxes: BoxType gives the category and BoxIndex the 1-based id of each box. An id of
        // 0 is skipped, so ItemsInBoxes can end up shorter than BoxCount.
        index = PlayerPrefsX.GetIntArray("BoxIndex");
        buyDate = PlayerPrefsX.GetIntArray("BoxBuyDate");
        int[] boxtypes = PlayerPrefsX.GetIntArray("BoxType");
        price = PlayerPrefsX.GetIntArray("BoxPrice");
        Enhanced = PlayerPrefsX.GetBoolArray("BoxEnhanced");
        for (int i = 0; i < length; i++)
        {
            if (index[i] != 0)
            {
                Item a = Instantiate(allItems[boxtypes[i]][index[i] - 1]);
                ItemsInBoxes.Add(a);
                if (price.Length > i)
                {
                    a.boughtPrice = price[i];
                }
                if (buyDate.Length > i)
                {
                    a.buyDate = buyDate[i];
                }
                if (Enhanced.Length > i)
                {
                    a.Enhanced = Enhanced[i];
                }
            }
        }

        //CART
        string[] cartTypes = PlayerPrefsX.GetStringArray("dalys");
        // Old cart entries name their category with a string and are converted into box items too.
        // They carry no enhancement data. A name that is not listed leaves that entry's category
        // at the default 0.
        boxtypes = new int[cartTypes.Length];
        index = PlayerPrefsX.GetIntArray("cartParts");
        buyDate = PlayerPrefsX.GetIntArray("buyDate");
        price = PlayerPrefsX.GetIntArray("kainaStack");
        Enhanced = new bool[0];
        for (int i = 0; i < cartTypes.Length; i++)
        {
            switch (cartTypes[i])
                {
                    case "GPU":
                        boxtypes[i] = 0;
                        break;
                    case "RAM":
                        boxtypes[i] = 1;
                        break;
                    case "Mobo":
                        boxtypes[i] = 2;
                        break;
                    case "DATA":
                        boxtypes[i] = 3;
                        break;
                    case "PSU":
                        boxtypes[i] = 4;
                        break;
                    case "CPU":
                        boxtypes[i] = 5;
                        break;
                    case "CASE":
                        boxtypes[i] = 6;
                        break;
                }
                if (index[i] != 0)
                {
                    Item a = Instantiate(allItems[boxtypes[i]][index[i] - 1]);
                    ItemsInBoxes.Add(a);
                    if (price.Length > i)
                    {
                        a.boughtPrice = price[i];
                    }
                    if (buyDate.Length > i)
                    {
                        a.buyDate = buyDate[i];
                    }
                    if (Enhanced.Length > i)
                    {
                        a.Enhanced = Enhanced[i];
                    }
                }
            

        }

        // Sets the conversion flag and writes inventory, boxes and slots. This creates III0.dat
        // and 0IISL.dat, so ThereAreSaveFiles is true on the next launch.
        PlayerPrefs.SetInt("ConvertedFromOldInventory", 1);
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();
    }

    /// <summary>
    /// Reads one file per catalogue category, IST0.dat upward. Load appends, so the lists must be
    /// empty beforehand, as they are on the Awake and LoadBackup paths.
    /// </summary>
    private void LoadShopStock()
    {
        for (int a = 0; a < instance.allItems.Count; a++)
        {
            Load(ItemsInStock[a], "IST" + a);
        }
    }

    /// <summary>
    /// Shipment is read in the ItemData2 format written by SaveItem2.
    /// </summary>
    private void LoadShippment()
    {
        Load2(ItemsInShippment, "ISH");
    }
    private void LoadItemsInBoxes()
    {
        Load(ItemsInBoxes, "IBX");
    }

    private void LoadItemsInInventory()
    {
        for (int a = 0; a < instance.allItems.Count; a++)
        {
            Load(ItemsInInventory[a], "III" + a);
        }
    }

    /// <summary>
    /// LoadAndAsign overwrites positions of each padded set in order. Afterwards, entries of type
    /// -1, which SaveItemSlots writes for empty positions, become null again, so null means empty
    /// in memory.
    /// </summary>
    private void LoadItemsInSlots()
    {
        for (int a = 0; a < 3; a++)
        {
            LoadAndAsign(ItemsInSlots[a], a + "IISL");
        }
        for (int a = 0; a < ItemsInSlots.Count; a++)
        {
            for (int g = 0; g < ItemsInSlots[a].Count; g++)
            {
                if (ItemsInSlots[a][g].type == -1)
                {
                    ItemsInSlots[a][g] = null;
                }
            }
        }
    }

    /// <summary>
    /// A missing BT.dat leaves the current value; LoadMoney below works the same way with CSH.dat.
    /// </summary>
    private void LoadBitcoins()
    {
        Bitcoins = LoadInt(Bitcoins, "BT");
    }

    private void LoadMoney() {
        money = LoadFloat(money, "CSH");
    }

    /// <summary>
    /// Copies the backed-up date into the live year, month and day keys. A backup key that was
    /// never set gives 0.
    /// </summary>
    public void BckpLoadInfo()
    {
        PlayerPrefs.SetInt("year", PlayerPrefs.GetInt("BckpYear"));
        PlayerPrefs.SetInt("month", PlayerPrefs.GetInt("BckpMonth"));
        PlayerPrefs.SetInt("day", PlayerPrefs.GetInt("BckpDay"));
    }
    /// <summary>
    /// The backup loaders mirror the normal ones, with (BCKP) in the file name. For slot sets the
    /// set number comes first, as in 0(BCKP)IISL.dat.
    /// </summary>
    private void BckpLoadShopStock()
    {
        for (int a = 0; a < instance.allItems.Count; a++)
        {
            Load(ItemsInStock[a], "(BCKP)IST" + a);
        }
    }

    private void BckpLoadShippment()
    {
        Load2(ItemsInShippment, "(BCKP)ISH");
    }
    private void BckpLoadItemsInBoxes()
    {
        Load(ItemsInBoxes, "(BCKP)IBX");
    }

    private void BckpLoadItemsInInventory()
    {
        for (int a = 0; a < instance.allItems.Count; a++)
        {
            Load(ItemsInInventory[a], "(BCKP)III" + a);
        }
    }

    private void BckpLoadItemsInSlots()
    {
        for (int a = 0; a < 3; a++)
        {
            LoadAndAsign(ItemsInSlots[a], a + "(BCKP)IISL");
        }
        for (int a = 0; a < ItemsInSlots.Count; a++)
        {
            for (int g = 0; g < ItemsInSlots[a].Count; g++)
            {
                if (ItemsInSlots[a][g].type == -1)
                {
                    ItemsInSlots[a][g] = null;
                }
            }
        }
    }


    /// <summary>
    /// Appends one rebuilt item per saved entry to itemsToLoad; a missing file adds nothing.
    /// ItemData holds parallel arrays whose count is taken from stats, so every other array must be
    /// at least that long.
    /// </summary>
    public void Load(List<Item> itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            ItemData data = (ItemData)bf.Deserialize(file);
            for (int i = 0; i < data.stats.Count(); i++)
            {
                itemsToLoad.Add(ReturnItemFromIndex(data.type[i], data.index[i], data.boughtPrice[i], data.buyDate[i], data.enhanced[i], data.stats[i], data.stats2[i]));
            }
        }
    }

    /// <summary>
    /// Same as Load for the ItemData2 format. The count comes from type, and no enhancement or
    /// stats are restored.
    /// </summary>
    public void Load2(List<Item> itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            ItemData2 data = (ItemData2)bf.Deserialize(file);
            for (int i = 0; i < data.type.Length; i++)
            {
                itemsToLoad.Add(ReturnItemFromIndex2(data.type[i], data.index[i], data.boughtPrice[i], data.buyDate[i]));
            }
        }
    }

    /// <summary>
    /// itemsToLoad is the fallback: it is returned unchanged when the file is missing and replaced
    /// by the stored int otherwise. The cast unboxes, so the file must hold an int as written by
    /// SaveInt.
    /// </summary>
    public int LoadInt(int itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            itemsToLoad = (int)bf.Deserialize(file);
        }
        return itemsToLoad;
    }

    /// <summary>
    /// Same as LoadInt for float. The file must have been written by SaveFloat, because unboxing a
    /// stored int as float throws.
    /// </summary>
    public float LoadFloat(float itemsToLoad, string filename) {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat")) {
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            itemsToLoad = (float)bf.Deserialize(file);
        }
        return itemsToLoad;
    }

    /// <summary>
    /// Writes saved entry i into itemsToLoad[i] instead of appending, so the list must already have
    /// at least as many entries as the file holds. The 13-slot padding provides this.
    /// </summary>
    public void LoadAndAsign(List<Item> itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            using FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);

            ItemData data = (ItemData)bf.Deserialize(file);
            for (int i = 0; i < data.stats.Count(); i++)
            {
                Debug.Log("a");
                Debug.Log(itemsToLoad[i].name);
                itemsToLoad[i] = ReturnItemFromIndex(data.type[i], data.index[i], data.boughtPrice[i], data.buyDate[i], data.enhanced[i], data.stats[i], data.stats2[i]);
            }
        }
    }

    /// <summary>
    /// A type of -1 gives a bare Item marked -1, which the slot loaders turn into null. Otherwise
    /// id is the 1-based position in the category array: type 5 with id 3 instantiates
    /// allItems[5][2], then applies boughtPrice, buyDate and Enhanced. For the GPU, RAM and CPU
    /// type constants, stats1 becomes the speed and stats2 the power; other categories ignore both.
    /// </summary>
    private Item ReturnItemFromIndex(int type, int id, double boughtPrice, int buyDate, bool enhanced, double stats1, int stats2) {
        Item rt = new Item();
        if (type != -1)
        {
            rt = Instantiate(allItems[type][id - 1]);
            rt.boughtPrice = boughtPrice;
            rt.buyDate = buyDate;
            rt.Enhanced = enhanced;
            switch (type)
            {
                case Item.GRAPHIC_CARD:
                    GPU gpu = (GPU)rt;
                    // The cast truncates toward zero, so a stored 1450.7 becomes 1450. The CPU
                    // branch keeps the double as stored.
                    gpu.ClockSpeed = (int)stats1;
                    gpu.power = stats2;
                    rt = gpu;
                    break;
                case Item.RAM:
                    RAM ram = (RAM)rt;
                    ram.Frequency = (int)stats1;
                    ram.power = stats2;
                    rt = ram;
                    break;
                case Item.CPU:
                    CPU cpu = (CPU)rt;
                    cpu.ClockSpeed = stats1;
                    cpu.power = stats2;
                    rt = cpu;
                    break;
            }
        }
        else
        {
            rt.type = type;
        }
        return rt;
    }

    /// <summary>
    /// Shipment variant: rebuilds the item from category and 1-based id and sets only price and buy
    /// date.
    /// </summary>
    private Item ReturnItemFromIndex2(int type, int id, double boughtPrice, int buyDate)
    {
        Item rt = new Item();
        if (type != -1)
        {
            rt = Instantiate(allItems[type][id - 1]);
            rt.boughtPrice = boughtPrice;
            rt.buyDate = buyDate;
        }
        else
        {
            rt.type = type;
        }
        return rt;
    }

    public void SaveItemsInBoxes()
    {
        SaveItem("IBX", ItemsInBoxes);
    }

    /// <summary>
    /// ItemData2 keeps type, index, price and buy date, so enhancement and tuned stats of shipped
    /// parts are lost when saved.
    /// </summary>
    public void SaveShippment()
    {
        SaveItem2("ISH", ItemsInShippment);
    }

    /// <summary>
    /// One file per list, IST0.dat upward. The number of files follows ItemsInStock.Count, not the
    /// catalogue size.
    /// </summary>
    public void SaveItemStock()
    {
        for (int a = 0; a < ItemsInStock.Count; a++)
        {
            SaveItem("IST" + a, ItemsInStock[a]);
        }
    }

    public void SaveItemInventory()
    {
        for (int a = 0; a < ItemsInInventory.Count; a++)
        {
            SaveItem("III" + a, ItemsInInventory[a]);
        }
    }

    public void SaveBitcoins()
    {
        SaveInt("BT",Bitcoins);
    }

    public void SaveMoney() {
        SaveFloat("CSH",money);
    }

    /// <summary>
    /// Empty positions are null in memory. They are replaced with one shared Item of type -1 so
    /// every position is written and LoadAndAsign can restore them by index. The placeholder stays
    /// in the live lists after saving, so those positions are no longer null until the next load.
    /// </summary>
    public void SaveItemSlots()
    {
        Item empty = new Item();
        empty.type = -1;
        for (int a = 0; a < ItemsInSlots.Count; a++)
        {
            for (int g = 0; g < ItemsInSlots[a].Count; g++)
            {
                if (ItemsInSlots[a][g] == null)
                {
                    ItemsInSlots[a][g] = empty;
                }
            }
        }

        for (int a = 0; a < ItemsInSlots.Count; a++)
        {
            // The set number goes first in the name, as in 0IISL.dat, which is the file Awake
            // checks to detect saves.
            SaveItem(a + "IISL", ItemsInSlots[a]);
        }      
        
    }




    public void BckpSaveItemsInBoxes()
    {
        SaveItem("(BCKP)IBX", ItemsInBoxes);
    }

    /// <summary>
    /// Copies the live PlayerPrefs "money" and the in-game date into backup keys. BckpLoadInfo
    /// reads back only the three date keys.
    /// </summary>
    public void BckpSaveInfo()
    {
        PlayerPrefs.SetFloat("BckpCSH", PlayerPrefs.GetFloat("money"));
        PlayerPrefs.SetInt("BckpYear", PlayerPrefs.GetInt("year"));
        PlayerPrefs.SetInt("BckpMonth", PlayerPrefs.GetInt("month"));
        PlayerPrefs.SetInt("BckpDay", PlayerPrefs.GetInt("day"));
    }

    public void BckpSaveShippment()
    {
        SaveItem2("(BCKP)ISH", ItemsInShippment);
    }

    public void BckpSaveItemStock()
    {
        for (int a = 0; a < ItemsInStock.Count; a++)
        {
            SaveItem("(BCKP)IST" + a, ItemsInStock[a]);
        }
    }

    public void BckpSaveItemInventory()
    {
        for (int a = 0; a < ItemsInInventory.Count; a++)
        {
            SaveItem("(BCKP)III" + a, ItemsInInventory[a]);
        }
    }

    /// <summary>
    /// Backup variant of SaveItemSlots, with the same placeholder swap in the live lists.
    /// </summary>
    public void BckpSaveItemSlots()
    {
        Item empty = new Item();
        empty.type = -1;
        for (int a = 0; a < ItemsInSlots.Count; a++)
        {
            for (int g = 0; g < ItemsInSlots[a].Count; g++)
            {
                if (ItemsInSlots[a][g] == null)
                {
                    ItemsInSlots[a][g] = empty;
                }
            }
        }

        for (int a = 0; a < ItemsInSlots.Count; a++)
        {
            SaveItem(a + "(BCKP)IISL", ItemsInSlots[a]);
        }

    }

    /// <summary>
    /// FileMode.Create replaces any earlier file. The value is boxed and written with
    /// BinaryFormatter, matching the int unboxing in LoadInt.
    /// </summary>
    public void SaveInt(string filename, int numberToSave) {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        BinaryFormatter bf = new BinaryFormatter();
        bf.Serialize(file, numberToSave);
        file.Close();
    }

    /// <summary>
    /// Written as a boxed float, which LoadFloat unboxes.
    /// </summary>
    public void SaveFloat(string filename, float numberToSave) {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        BinaryFormatter bf = new BinaryFormatter();
        bf.Serialize(file, numberToSave);
        file.Close();
    }

    /// <summary>
    /// Converts the list into ItemData and writes it, replacing any earlier file. An empty list
    /// still produces a file, which then loads as no items.
    /// </summary>
    public void SaveItem(string filename, List<Item> ItemList)
    {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        BinaryFormatter bf = new BinaryFormatter();
        ItemData k = new ItemData(ItemList);
        bf.Serialize(file, k);
        file.Close();
    }

    /// <summary>
    /// Same as SaveItem, but with the reduced ItemData2 format used for the shipment.
    /// </summary>
    public void SaveItem2(string filename, List<Item> ItemList)
    {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        BinaryFormatter bf = new BinaryFormatter();
        ItemData2 k = new ItemData2(ItemList);
        bf.Serialize(file, k);
        file.Close();
    }
}
