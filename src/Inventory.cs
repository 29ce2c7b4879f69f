/*
 * Drives the parts inventory screen. It turns the shared AllItems lists into item buttons and slot
 * frames, moves items between the inventory and the slots of three PCs, and filters which buttons
 * are visible. Each move runs in the same order: update the UI frames, update
 * AllItems.instance.ItemsInInventory and ItemsInSlots, recompute totals with SyncPC, save, and
 * then have PCRestr, InvRestr, PCRepr and BitcoinScript recheck. ItemButtons holds one button list
 * per item type, in the same order as ItemsInInventory, and InventoryRestrictions indexes both
 * with the same indices, so they must change together. The move methods read selectedPC and
 * selectedSlot, so both must be set before a move method is called.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Inventory : MonoBehaviour
{
    public RepresentPC PCRepr;

    public GameObject ItemWindow;

    /// <summary>
    /// Filled in Start from PCSlots0, PCSlots1 and PCSlots2, so PCSlots[pc][slot] is the slot
    /// object of PC pc. Child 0 of each slot holds the slot's ItemFrame.
    /// </summary>
    public List<GameObject[]> PCSlots = new List<GameObject[]>();
    public GameObject[] PCSlots0;
    public GameObject[] PCSlots1;
    public GameObject[] PCSlots2;

    /// <summary>
    /// Stays -1 until a PC is chosen. The move methods use it as an index into PCSlots, PCRestr and
    /// ItemsInSlots, so they need a value from 0 to 2.
    /// </summary>
    public int selectedPC = -1;
    public List<GameObject[]> PCResembleParts;
    public GameObject ButtonPref;
    public GameObject AllPCSlotMover;
    /// <summary>
    /// Slot index used by every move method. Parts of type 7 override it with 12.
    /// </summary>
    public int selectedSlot;

    public PCRestrictions[] PCRestr;
    /// <summary>
    /// Index i holds the buttons for items of type i, and child 1 of each button holds the
    /// ItemFrame with its item. The capacity of 8 creates no lists; SpawnItems and SpawnOneItem add
    /// them.
    /// </summary>
    public List<List<GameObject>> ItemButtons = new List<List<GameObject>>(8);

    public UIManager UIScript;
    public InventoryRestrictions InvRestr;

    public Text BuildBudgetTxt;
    public Text BuildPowerTxt;

    /// <summary>
    /// Set to the button that was last created or consumed. It is only written in this class.
    /// </summary>
    GameObject SelectedItemButton;
    public BitcoinManager BitcoinScript;

    //sort
    public InputField SortName;
    public InputField SortPrice;
    public InputField SortPower;
    public Dropdown ItemTypeSelection;
    /// <summary>
    /// When true, the price and power filters keep items at or below the typed value. When false,
    /// they keep items at or above it.
    /// </summary>
    bool sort_lessthanprice = true;
    bool sort_lessthanpower = true;
    void Start()
    {
        selectedPC = -1;
        // The order of these calls fixes the PC numbering: PCSlots0 becomes PC 0, PCSlots1 PC 1
        // and PCSlots2 PC 2.
        PCSlots.Add(PCSlots0);
        PCSlots.Add(PCSlots1);
        PCSlots.Add(PCSlots2);

        // Buttons and slot frames are built only in the scene with build index 0, which is also
        // the scene GeneratePC reloads.
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            SpawnItems();
            SpawnItemsInSlots();
        }
        // Because selectedPC is -1 here, Recheck skips its rules and only refreshes the
        // transparency of the buttons.
        InvRestr.Recheck(selectedPC);
    }

    public void GeneratePC()
    {
        // Adds the first catalogue item of each type from 0 to 7, plus the second item of type 7.
        // It also adds 1000 money and saves both the money and the inventory before the reload.
        AllItems.instance.ItemsInInventory[0].Add(AllItems.instance.allItems[0][0]);
        AllItems.instance.ItemsInInventory[1].Add(AllItems.instance.allItems[1][0]);
        AllItems.instance.ItemsInInventory[2].Add(AllItems.instance.allItems[2][0]);
        AllItems.instance.ItemsInInventory[3].Add(AllItems.instance.allItems[3][0]);
        AllItems.instance.ItemsInInventory[4].Add(AllItems.instance.allItems[4][0]);
        AllItems.instance.ItemsInInventory[5].Add(AllItems.instance.allItems[5][0]);
        AllItems.instance.ItemsInInventory[6].Add(AllItems.instance.allItems[6][0]);
        AllItems.instance.ItemsInInventory[7].Add(AllItems.instance.allItems[7][0]);
        AllItems.instance.ItemsInInventory[7].Add(AllItems.instance.allItems[7][1]);
        AllItems.instance.money += 1000;
        AllItems.instance.SaveMoney();
        AllItems.instance.SaveItemInventory();

        // Reloads the screen so that the inventory buttons are made again with the new parts.
        SceneManager.LoadScene(0);
    }

    public void RemoveAll()
    {
        // Needs a selected PC. Every slot that holds an item with an index above 0 is moved back
        // to the inventory.
        for (int i = 0; i < AllItems.instance.ItemsInSlots[selectedPC].Count; i++)
        {
            if (AllItems.instance.ItemsInSlots[selectedPC][i] != null &&
                AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
            {
                // RemovePartFromSlot reads its slot from selectedSlot rather than from its
                // argument, so selectedSlot is set before each call.
                selectedSlot = i;
                // Items whose index is 0 or lower stay in their slot.
                if (AllItems.instance.ItemsInSlots[selectedPC][i].index > 0)
                {
                    RemovePartFromSlot(PCSlots[selectedPC][i]);
                }
            }
        }
        AllItems.instance.SaveItemInventory();
        AllItems.instance.SaveItemSlots();
    }

    public void ResetProgress()
    {
        // Replaces ItemButtons with 7 empty lists, one for each of the types 0 to 6. The existing
        // button objects are not destroyed here.
        ItemButtons = new List<List<GameObject>>(7);
        for (int i = 0; i < 7; i++)
        {
            ItemButtons.Add(new List<GameObject>(0));
        }
    }

    //delete specific part
    public void DeletePartFromSlot(int slot)
    {
        // The slot is addressed by its argument here but by selectedSlot below, so both must name
        // the same slot. The item is dropped, not returned to the inventory.
        Item item = PCSlots[selectedPC][slot].transform.GetChild(0).GetComponent<ItemFrame>().item;
        PCSlots[selectedPC][slot].transform.GetChild(0).GetComponent<ItemFrame>().item = null;

        if (item.type == Item.GRAPHIC_CARD || item.type == Item.RAM || item.type == Item.CPU)
        {
            if (PCSlots[selectedPC][selectedSlot].transform.GetChild(2) != null)
            {
                PCSlots[selectedPC][selectedSlot].transform.GetChild(2).gameObject.SetActive(false);
            }
        }
        AllItems.instance.ItemsInSlots[selectedPC][slot] = null;

        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        SyncPC(selectedPC);
        PCRestr[selectedPC].Recheck();
        AllItems.instance.SaveItemSlots();
        InvRestr.Recheck(selectedPC);
        PCRepr.RemovedPartFromPC(item, selectedSlot, selectedPC);
        BitcoinScript.RecheckPC(selectedPC);
    }

    //putting a NEW part to PC
    public void InsertPartToSlot(GameObject ItemButton)
    {
        // Takes the item from the button's ItemFrame, which sits on child 1, and puts it into the
        // selected slot of the selected PC.
        Item item = ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item;
        // An item of type 7 always goes to slot 12, whatever slot was selected before.
        if (item.type == 7)
        {
            selectedSlot = 12;
        }

        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = item;
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        // The item's button is cleared, removed from its type list and destroyed, so ItemButtons
        // and ItemsInInventory both lose this item.
        ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item = null;
        AllItems.instance.ItemsInInventory[item.type].Remove(item);
        AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = item;
        ItemButtons[item.type].Remove(ItemButton);
        SelectedItemButton = ItemButton;
        Destroy(ItemButton);
        SyncPC(selectedPC);
        // Opens the specs window after an insert. RemovePartFromSlot closes it again.
        UIScript.PartSpecsWindow.SetActive(true);
        PCRestr[selectedPC].Recheck();
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
        PCRepr.AddedPartToPC(item, selectedSlot, selectedPC);
        BitcoinScript.RecheckPC(selectedPC);
    }

    //replacing a part in PC
    public void ReplacePartInSlot(GameObject ItemButton)
    {
        Item item = ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item;
        if (item.type == 7)
        {
            selectedSlot = 12;
        }

        // The slot must already hold an item, because prevItem.type is read below to return it to
        // the inventory.
        Item prevItem = PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;

        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = item;
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();

        // The button is reused for the item that leaves the slot, so no button is created or
        // destroyed. The button stays in the type list of the new item, not of prevItem.
        ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item = prevItem;
        ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().Recheck();

        AllItems.instance.ItemsInInventory[item.type].Remove(item);
        AllItems.instance.ItemsInInventory[prevItem.type].Add(prevItem);
        AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = item;


        SyncPC(selectedPC);
        PCRestr[selectedPC].Recheck();
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
        // Only the addition of the new item is reported to PCRepr. No removal is reported for
        // prevItem.
        PCRepr.AddedPartToPC(item, selectedSlot, selectedPC);

        BitcoinScript.RecheckPC(selectedPC);
    }

    //removing a part to inventory
    public void RemovePartFromSlot(GameObject ItemButton)
    {
        // The slot comes from selectedPC and selectedSlot, so callers set both first, as RemoveAll
        // does.
        Item item = PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;
        if (item.type == 7)
        {
            selectedSlot = 12;
        }

        // Creates a new inventory button under the first grandchild of ItemWindow, the same parent
        // that SpawnItems uses.
        GameObject g = Instantiate(ButtonPref, ItemWindow.transform.GetChild(0).GetChild(0));
        SelectedItemButton = g;
        ItemButtons[item.type].Add(g);
        g.transform.GetChild(1).GetComponent<ItemFrame>().item = item;
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = null;
        // For graphic cards, RAM and CPUs, child 2 of the slot is hidden when the part leaves.
        if (item.type == Item.GRAPHIC_CARD || item.type == Item.RAM || item.type == Item.CPU)
        {
            if (PCSlots[selectedPC][selectedSlot].transform.GetChild(2) != null)
            {
                PCSlots[selectedPC][selectedSlot].transform.GetChild(2).gameObject.SetActive(false);
            }
        }
        g.transform.GetChild(1).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();

        // Slot 6 holds the case, whose frame has front and panel images on its children 0 and 1.
        // Both sprites are cleared so that no image of the old case remains.
        if (selectedSlot == 6)
        {
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = null;
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = null;
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }
        AllItems.instance.ItemsInInventory[item.type].Add(item);
        AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = null;

        SyncPC(selectedPC);
        UIScript.PartSpecsWindow.SetActive(false);
        PCRestr[selectedPC].Recheck();
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
        PCRepr.RemovedPartFromPC(item, selectedSlot, selectedPC);

        BitcoinScript.RecheckPC(selectedPC);
    }

    /// <summary>
    /// Adds up the power and the bought price of every filled slot of PC pcID. It stores the totals
    /// in AllItems and PlayerPrefs and shows them in the two text fields.
    /// </summary>
    public void SyncPC(int pcID)
    {
        int power = 0;
        double bprice = 0;
        for (int i = 0; i < AllItems.instance.ItemsInSlots[pcID].Count; i++)
        {
            if (AllItems.instance.ItemsInSlots[pcID][i] != null && AllItems.instance.ItemsInSlots[pcID][i].type != -1)
            {
                // Slot 4 adds its price but not its power. For example, a slot 4 part with power
                // 500 and a slot 5 part with power 95 give a total power of 95.
                if (i != 4)
                {
                    power += AllItems.instance.ItemsInSlots[pcID][i].power;
                }
                bprice += AllItems.instance.ItemsInSlots[pcID][i].boughtPrice;
            }
        }

        // The price is truncated, not rounded. Prices of 99.9 and 50.5 sum to 150.4, which is
        // stored and shown as 150.
        AllItems.instance.buildBudget[pcID] = (int)bprice;
        AllItems.instance.buildPower[pcID] = power;

        BuildBudgetTxt.text = (int)bprice + " $";
        BuildPowerTxt.text = power + " W";

        // The keys are "BuildPower" or "BuildBudget" followed by selectedPC, for example
        // "BuildPower1".
        PlayerPrefs.SetInt("BuildPower" + selectedPC, power);
        PlayerPrefs.SetInt("BuildBudget" + selectedPC, (int)bprice);
        return;
    }

    /// <summary>
    /// Appends one list per inventory type. ItemButtons must be empty on entry so that list i lines
    /// up with type i.
    /// </summary>
    public void SpawnItems()
    {
        for (int i = 0; i < AllItems.instance.ItemsInInventory.Count; i++)
        {
            ItemButtons.Add(new List<GameObject>(0));
            for (int j = 0; j < AllItems.instance.ItemsInInventory[i].Count; j++)
            {
                GameObject g = Instantiate(ButtonPref, ItemWindow.transform.GetChild(0).GetChild(0));
                ItemButtons[i].Add(g);
                ItemFrame f = g.transform.GetChild(1).GetComponent<ItemFrame>();

                f.item = AllItems.instance.ItemsInInventory[i][j];
                // Lowercases the name on the item object itself, so every other user of this item
                // sees the lowercase name too.
                f.item.name = f.item.name.ToLower();
                f.transform.parent.GetComponent<ItemBox>().Recheck();
                f.GetComponent<Image>().sprite = f.item.sprite;
                // Child 3 of the button is shown only for enhanced items.
                if (f.item.Enhanced)
                {
                    g.transform.GetChild(3).gameObject.SetActive(true);
                }
                // Type 6 items are cast to PCCASE, and the case's front and panel sprites are
                // shown on the frame's two children.
                if (i == 6)
                {
                    PCCASE c = (PCCASE)f.item;
                    f.transform.GetChild(0).gameObject.SetActive(true);
                    f.transform.GetChild(1).gameObject.SetActive(true);
                    f.transform.GetChild(0).GetComponent<Image>().sprite = c.spriteFront;
                    f.transform.GetChild(1).GetComponent<Image>().sprite = c.spritePanel;
                }
            }
        }
    }

    public void SpawnOneItem(int type, int index)
    {
        GameObject g = Instantiate(ButtonPref, ItemWindow.transform.GetChild(0).GetChild(0));
        // Adds lists until Count exceeds type + 1. For example, with 8 lists and type 7, one more
        // list is added, giving 9.
        while ((ItemButtons.Count - 1) <= type)
        {
            ItemButtons.Add(new List<GameObject>(0));
        }
        ItemButtons[type].Add(g);
        ItemFrame f = g.transform.GetChild(1).GetComponent<ItemFrame>();
        // The new button shows ItemsInInventory[type][index], so that item must already be in the
        // inventory list.
        f.item = AllItems.instance.ItemsInInventory[type][index];
        f.Recheck();
        if (type == Item.CASE)
        {
            PCCASE c = (PCCASE)AllItems.instance.ItemsInInventory[type][index];
            f.transform.GetChild(0).GetComponent<Image>().sprite = c.spriteFront;
            f.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            f.transform.GetChild(1).GetComponent<Image>().sprite = c.spritePanel;
            f.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
    }

    /// <summary>
    /// Rebuilds the slot frames of every PC from ItemsInSlots and reports each part to PCRepr.
    /// PCSlots and PCRestr need at least as many entries as ItemsInSlots.
    /// </summary>
    public void SpawnItemsInSlots()
    {
        for (int i = 0; i < AllItems.instance.ItemsInSlots.Count; i++)
        {
            for (int j = 0; j < AllItems.instance.ItemsInSlots[i].Count; j++)
            {
                if (AllItems.instance.ItemsInSlots[i][j] != null && AllItems.instance.ItemsInSlots[i][j].type != -1)
                {
                    ItemFrame f = PCSlots[i][j].transform.GetChild(0).GetComponent<ItemFrame>();
                    f.item = AllItems.instance.ItemsInSlots[i][j];
                    f.item.name = f.item.name.ToLower();
                    f.Recheck();
                    f.GetComponent<DeactivateSelf>().Recheck();
                    // Slot 6 is the case slot, so its item is cast to PCCASE to show the front and
                    // panel sprites.
                    if (j == 6)
                    {
                        PCCASE c = (PCCASE)f.item;
                        f.transform.GetChild(0).gameObject.SetActive(true);
                        f.transform.GetChild(1).gameObject.SetActive(true);
                        f.transform.GetChild(0).GetComponent<Image>().sprite = c.spriteFront;
                        f.transform.GetChild(1).GetComponent<Image>().sprite = c.spritePanel;
                    }
                    PCRepr.AddedPartToPC(f.item, j, i);
                }
            }
        }
        // The restrictions of each PC are rechecked only after all slots are filled.
        for (int i = 0; i < AllItems.instance.ItemsInSlots.Count; i++)
        {
            PCRestr[i].Recheck();
        }
    }

    //sorting
    public void SelectedInventoryType()
    {
        // Dropdown option 0 means all types, and option n shows type n - 1. Option 3, for example,
        // shows ItemButtons[2].
        int a = ItemTypeSelection.value - 1;
        DisableAllPartsInInv();
        if (a != -1)
        {
            for (int i = 0; i < ItemButtons[a].Count; i++)
            {
                ItemButtons[a][i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < ItemButtons.Count; i++)
            {
                for (int j = 0; j < ItemButtons[i].Count; j++)
                {
                    ItemButtons[i][j].SetActive(true);
                }
            }
        }
        // Sort can only hide buttons, so the type selection above must first show every button
        // that is eligible.
        Sort();
    }

    public void DisableAllPartsInInv()
    {
        for (int i = 0; i < ItemButtons.Count; i++)
        {
            foreach (GameObject g in ItemButtons[i])
            {
                g.SetActive(false);
            }
        }
    }

    public void EnableAllPartsInInv()
    {
        for (int i = 0; i < ItemButtons.Count; i++)
        {
            foreach (GameObject g in ItemButtons[i])
            {
                g.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Empties the three filter fields and reapplies the type selection. With the fields empty,
    /// Sort hides nothing.
    /// </summary>
    public void CancelSorting()
    {
        SortName.text = null;
        SortPrice.text = null;
        SortPower.text = null;
        SelectedInventoryType();
    }

    public void PriceSortingLessThan(bool boolean)
    {
        sort_lessthanprice = boolean;
    }
    public void PowerSortingLessThan(bool boolean)
    {
        sort_lessthanpower = boolean;
    }

    /// <summary>
    /// Applies the name, price and power filters by hiding buttons. It never shows a button, so
    /// SelectedInventoryType must run first.
    /// </summary>
    public void Sort()
    {
        int partID = ItemTypeSelection.value - 1;

        string sName = null;
        double sPrice = 0;
        int sPower = 0;
        // An empty field disables its filter. A price or power of 0 also disables its filter,
        // because the checks below skip 0.
        if (SortName.text != string.Empty)
        {
            sName = SortName.text.ToLower();
        }
        if (SortPrice.text != string.Empty)
        {
            // double.Parse and int.Parse throw FormatException on text that is not a number.
            sPrice = double.Parse(SortPrice.text);
        }
        if (SortPower.text != string.Empty)
        {
            sPower = int.Parse(SortPower.text);
        }

        Debug.Log(sort_lessthanprice);
        Debug.Log(sort_lessthanpower);
        // A partID of -1 filters every type list. Any other value filters only that type's list.
        if (partID == -1)
        {
            for (int i = 0; i < ItemButtons.Count; i++)
            {
                for (int j = 0; j < ItemButtons[i].Count; j++)
                {
                    // The name filter is a case-insensitive prefix match. Typing "gt" keeps "GTX
                    // 260" and hides "Radeon".
                    if (sName != null && !ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.name.ToLower().StartsWith(sName))
                    {
                        ItemButtons[i][j].SetActive(false);
                    }
                    // With the price filter at 100 in less-than mode, an item bought for 120 is
                    // hidden. In the other mode, an item bought for 80 is hidden.
                    if (sort_lessthanprice)
                    {
                        if (sPrice != 0 && ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice > sPrice)
                        {
                            ItemButtons[i][j].SetActive(false);
                        }
                    }
                    else
                    {
                        if (sPrice != 0 && ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice < sPrice)
                        {
                            ItemButtons[i][j].SetActive(false);
                        }
                    }
                    if (sort_lessthanpower)
                    {
                        if (sPower != 0 && ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.power > sPower)
                        {
                            ItemButtons[i][j].SetActive(false);
                        }
                    }
                    else
                    {
                        if (sPower != 0 && ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.power < sPower)
                        {
                            ItemButtons[i][j].SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            // Same three filters as above, but applied to a single type list.
            for (int i = 0; i < ItemButtons[partID].Count; i++)
            {
                if (sName != null && !ItemButtons[partID][i].transform.GetChild(1).GetComponent<ItemFrame>().item.name.ToLower().StartsWith(sName))
                {
                    ItemButtons[partID][i].SetActive(false);
                }
                if (sort_lessthanprice)
                {
                    if (sPrice != 0 && ItemButtons[partID][i].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice > sPrice)
                    {
                        ItemButtons[partID][i].SetActive(false);
                    }
                }
                else
                {
                    if (sPrice != 0 && ItemButtons[partID][i].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice < sPrice)
                    {
                        ItemButtons[partID][i].SetActive(false);
                    }
                }
                if (sort_lessthanpower)
                {
                    if (sPower != 0 && ItemButtons[partID][i].transform.GetChild(1).GetComponent<ItemFrame>().item.power > sPower)
                    {
                        ItemButtons[partID][i].SetActive(false);
                    }
                }
                else
                {
                    if (sPower != 0 && ItemButtons[partID][i].transform.GetChild(1).GetComponent<ItemFrame>().item.power < sPower)
                    {
                        ItemButtons[partID][i].SetActive(false);
                    }
                }
            }
        }
    }
}
