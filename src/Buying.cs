/*
 * Runs the store's buy flow. A part button calls SpecInfo, which remembers the clicked item and
 * button, fills a five-row spec table, the price label and the preview image, and slides the info
 * window in. Buy works on that remembered selection, so SpecInfo must run first. If money covers
 * the current price, Buy stamps the item with its price and the game date and moves it from the
 * stock list to the boxes list. It then charges and saves the money and lists, removes the button
 * and closes the store panel; with too little money nothing happens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public class Buying : MonoBehaviour {
    /// <summary>
    /// Label texts for the five spec rows; PartSpecstext2 holds the matching value texts. Both need
    /// at least five entries, and each element's parent object is the row that gets shown or
    /// hidden.
    /// </summary>
    public Text[] PartSpecstext;
    public Text[] PartSpecstext2;
    public Cash cashScript;
    public Store storeScript;
    public MoveTowards windowAnim;
    public Store StoreScript;
    public InfoTextAnim specsTextAnim;
    public InfoTextAnim specsTextAnim2;

    public ShopScrollList ShopSpawnScript;

    GameObject Part;

    bool partSelected = false;
    GameObject buyButton;
    public GameObject ItemFrame;

    /// <summary>
    /// SelectedItem and SelectedButton are written by SpecInfo and read by Buy, so a purchase
    /// always refers to the button clicked last.
    /// </summary>
    Item SelectedItem;
    GameObject SelectedButton;
    /// <summary>
    /// Expects the clicked button's first child to carry an ItemFrame holding the item, and the
    /// first child of the button's grandparent to be the buy button.
    /// </summary>
    public void SpecInfo(GameObject button) { 
        
        SelectedItem = button.transform.GetChild(0).GetComponent<ItemFrame>().item;
        SelectedButton = button;

        // The front and panel overlays are hidden first; only the CASE branch turns them back on,
        // so every other part shows a single sprite.
        ItemFrame.transform.GetChild(0).gameObject.SetActive(false);
        ItemFrame.transform.GetChild(1).gameObject.SetActive(false);


        // All five rows are re-enabled up front because the branches below hide rows they don't
        // use; without this a row hidden for a PSU would stay hidden when a GPU is viewed next.
        for (int i = 0; i < 5; i++)
        {
            PartSpecstext[i].transform.parent.gameObject.SetActive(true);
            PartSpecstext2[i].transform.parent.gameObject.SetActive(true);
        }

        // The buy button is found by position in the hierarchy rather than by reference.
        buyButton = button.transform.parent.parent.GetChild(0).gameObject;
        buyButton.SetActive(true);

        Item part = button.transform.GetChild(0).GetComponent<ItemFrame>().item;

        // Called before currentPrice is read, so the label here and the charge in Buy use the
        // value it leaves.
        part.GetNewerPrice();

        // The price label is the second child of the window's seventh child; reordering those
        // children breaks this lookup.
        Text PriceText = windowAnim.gameObject.transform.GetChild(6).GetChild(1).GetComponent<Text>();
        PriceText.text = "费用: " + part.currentPrice;

        ItemFrame.GetComponent<Image>().sprite = part.sprite;

       

        // Each branch checks the runtime class before casting, so an item whose type code doesn't
        // match its class leaves the rows with their earlier text, as does the default. GPU,
        // motherboard and CPU fill all five rows, RAM and storage three, PSU one, and a case none.
        switch (part.type)
        {
            case Item.GRAPHIC_CARD:
                if (part is GPU)
                {
                    GPU gpu = (GPU)part;
                    PartSpecstext[0].text = "显存: ";
                    PartSpecstext2[0].text = gpu.VRAM + " MB";
                    PartSpecstext[1].text = "执行速度: ";
                    PartSpecstext2[1].text = gpu.ClockSpeed + " MHz";
                    PartSpecstext[2].text = "着色器核心: ";
                    PartSpecstext2[2].text = gpu.ShaderCores.ToString();
                    PartSpecstext[3].text = "带宽: ";
                    PartSpecstext2[3].text = gpu.Bandwidth + " GB/s";
                    PartSpecstext[4].text = "存储器类型: ";
                    PartSpecstext2[4].text = gpu.MemoryType.ToString();
                }
                break;
            case Item.RAM:
                if (part is RAM)
                {
                    RAM ram = (RAM)part;
                    PartSpecstext[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[4].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[0].text = "类型: ";
                    PartSpecstext2[0].text = ram.Type.ToString();
                    PartSpecstext[1].text = "容量: ";
                    PartSpecstext2[1].text = ram.Capacity + " GB";
                    PartSpecstext[2].text = "频率: ";
                    PartSpecstext2[2].text = ram.Frequency + " MHz";
                }
                break;
            case Item.MOTHERBOARD:
                if (part is MOBO)
                {
                    MOBO mobo = (MOBO)part;
                    PartSpecstext[0].text = "超频提升: ";
                    // Yes/no features are shown as "+" or "-".
                    if (mobo.CPUOverclocking)
                    {
                        PartSpecstext2[0].text = "+";
                    }
                    else
                    {
                        PartSpecstext2[0].text = "-";
                    }
                    PartSpecstext[1].text = "CPU 接口: ";
                    PartSpecstext2[1].text = mobo.CPUSocket.ToString();
                    PartSpecstext[2].text = "内存条插槽: ";
                    PartSpecstext2[2].text = mobo.DIMMs.ToString();
                    PartSpecstext[3].text = "内存条接口: ";
                    PartSpecstext2[3].text = mobo.DIMMType.ToString();
                    PartSpecstext[4].text = "接口: ";
                    PartSpecstext2[4].text = mobo.SATA.ToString();
                }
                break;
            case Item.STORAGE:
                if (part is DATA)
                {
                    DATA data = (DATA)part;
                    PartSpecstext[0].text = "类型: ";
                    PartSpecstext2[0].text = data.Type.ToString();
                    PartSpecstext[1].text = "容量: ";
                    // StorageInGB picks the unit: Storage 500 with the flag set shows 500 GB, and
                    // the same number without it shows 500 TB.
                    if (data.StorageInGB)
                    {
                        PartSpecstext2[1].text = data.Storage + " GB";
                    }
                    else
                    {
                        PartSpecstext2[1].text = data.Storage + " TB";
                    }
                    PartSpecstext[2].text = "转速: ";
                    // Only a type string exactly equal to "HDD" gets RPM; any other type gets
                    // Mb/s.
                    if (data.Type == "HDD")
                    {
                        PartSpecstext2[2].text = data.Speed + " RPM";
                    }
                    else
                    {
                        PartSpecstext2[2].text = data.Speed + " Mb/s";
                    }
                    PartSpecstext[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[4].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
                }
                break;
            case Item.PSU:
                if (part is PSU)
                {
                    PSU psu = (PSU)part;
                    PartSpecstext[1].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[1].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[2].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[4].transform.parent.gameObject.SetActive(false);
                    PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
                    PartSpecstext[0].text = "功率: ";
                    PartSpecstext2[0].text = psu.power + " W";
                }
                break;
            case Item.CPU:
                if (part is CPU)
                {
                    CPU cpu = (CPU)part;

                    PartSpecstext[0].text = "超线程: ";
                    if (cpu.Hyperthreading)
                    {
                        PartSpecstext2[0].text = "+";
                    }
                    else
                    {
                        PartSpecstext2[0].text = "-";
                    }
                    PartSpecstext[1].text = "自动超频: ";
                    if (cpu.TurboBoost)
                    {
                        PartSpecstext2[1].text = "+";
                    }
                    else
                    {
                        PartSpecstext2[1].text = "-";
                    }
                    PartSpecstext[2].text = "核心: ";
                    PartSpecstext2[2].text = cpu.Cores.ToString();
                    PartSpecstext[3].text = "执行速度: ";
                    PartSpecstext2[3].text = cpu.ClockSpeed + " GHz";
                    PartSpecstext[4].text = "接口: ";
                    PartSpecstext2[4].text = cpu.Socket.ToString();
                }
                break;
            // A case has no spec rows. Instead the frame shows three stacked sprites: the body on
            // the frame itself, the front and panel on its two children. The cast below has no
            // type check, so a CASE-coded item has to be a PCCASE.
            case Item.CASE:
                PartSpecstext[0].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[0].transform.parent.gameObject.SetActive(false);
                PartSpecstext[1].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[1].transform.parent.gameObject.SetActive(false);
                PartSpecstext[2].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
                PartSpecstext[3].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
                PartSpecstext[4].transform.parent.gameObject.SetActive(false);
                PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
                ItemFrame.transform.GetChild(0).gameObject.SetActive(true);
                ItemFrame.transform.GetChild(1).gameObject.SetActive(true);
                ItemFrame.GetComponent<Image>().sprite = part.sprite;
                PCCASE _case = (PCCASE)part;
                ItemFrame.transform.GetChild(0).GetComponent<Image>().sprite = _case.spriteFront;
                ItemFrame.transform.GetChild(1).GetComponent<Image>().sprite = _case.spritePanel;

                break;
            default:
               
                break;
        }


        // The animations start only after all content is set, so the window slides in already
        // filled.
        ItemFrame.GetComponent<InfoTextAnim>().GoBackForward(); // ItemFrame ikelejimas
        windowAnim.MoveForward();
        specsTextAnim.GoBackForward();
        specsTextAnim2.GoBackForward();

    }

    /// <summary>
    /// Uses the selection left by SpecInfo.
    /// </summary>
    public void Buy()
    {
        // Equal money is enough: a price of 100 with 100 money buys and leaves 0.
        if (SelectedItem.currentPrice <= AllItems.instance.money)
        {
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");
            int day = PlayerPrefs.GetInt("day");

            Debug.Log(SelectedItem);

            SelectedItem.boughtPrice = SelectedItem.currentPrice;
            // The date is packed as yyyymmdd: year 2012, month 3, day 7 gives 20120307.
            SelectedItem.buyDate = year * 10000 + month * 100 + day;

            // The exact stock instance is removed from its category list (indexed by type), then
            // cloned, so the boxed item is a separate object from the one that was in stock.
            AllItems.instance.ItemsInStock[SelectedItem.type].Remove(SelectedItem);
            SelectedItem = Instantiate(SelectedItem);
            AllItems.instance.ItemsInBoxes.Add(SelectedItem);

            // Money is saved right away, before the boxes and stock lists are saved below.
            AllItems.instance.money -= (float)SelectedItem.currentPrice;
            AllItems.instance.SaveMoney();

            // Removes the bought part's button from the store list; Unity destroys it at the end
            // of the frame.
            Destroy(SelectedButton);

            cashScript.RefreshCash();
            AllItems.instance.SaveItemsInBoxes();
            AllItems.instance.SaveItemStock();
            // Runs after the stock list has shrunk, so a category emptied by this purchase shows
            // its restock text.
            ShopSpawnScript.PartBought(SelectedItem);

            StoreScript.StoreQuit();
        }

    }
}
