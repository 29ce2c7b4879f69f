/*
 * Runs the PC-building screen. It tracks which of three PCs is open (openedPC, copied into
 * InventoryScript.selectedPC) and which slot is selected, and sends taps on PCs, slots and
 * inventory entries on to the Inventory, SpecsManager, SellManager and OverclockManager scripts.
 * Slot indexes and item types mostly share one numbering: slot 12 holds item type 7, and RAM can
 * sit in slot 1 or slots 7 to 11. Each PC's name, mined bitcoin and high score live in PlayerPrefs
 * under keys built from the PC index. The reset and backup actions change saved data and then
 * reload scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class UIManager: MonoBehaviour
{
	public InventoryRestrictions InvRestr;
	public SellManager SellScript;
	public Inventory InventoryScript;
	public MoveScaleAnchored[] PCRMoveScale;
	public xyScaleAnim[] PCPanelMove;
	public GameObject[] PCSlotsParents;
	public GameObject[] ItemWindows;
	public MoveTowards PCSlotMover;
	public GameObject PartSpecsWindow;
	public GameObject PCSpecsWindow;
	public GameObject PartsSpecsWindow;
	public GameObject CompareSpecsWindowAnim;
	public SpecsManager PartSpecsScript;
	public OverclockManager OCScript;
	public xyScaleAnim[] AdditionalRamAnim;
	public MoveTowards BuildInfo;
	public GameObject UnableToInsertPart;
	public GameObject LoadBackupConfirm;
    public GameObject ChooseSlot;
    public InputField PCName;
    public Text BTCMinedSpec;
    public Text HighScoreSpec;
    public Button BackgroundButton;
    public Text LoadBackupTxt;
    public xyScaleAnim InventoryWindow;
    public Dropdown InvItemSelection;

    private bool opened = false;
    /// <summary>
    /// Index of the PC whose panel is open, or -1 when none is; the last argument of the PartSpecs
    /// calls below is true only while it is not -1.
    /// </summary>
    private int openedPC = -1;

    public BitcoinManager BitcoinScript;
    public GameObject[] AdditionalSlots;
    private ItemFrame SelectedItemSlot;
    public GameObject[] SlotSelection;
    public MuteUnmute MuteScript;

    /// <summary>
    /// Brings the mute state into line with the saved setting as soon as this object loads.
    /// </summary>
    private void Awake()
    {
        MuteScript.RecheckMute();
    }

    /// <summary>
    /// Zeroes and saves the bitcoin balance, then reloads scene 0 so the scene is rebuilt from the
    /// saved value.
    /// </summary>
    public void ResetBitcoins()
    {
        AllItems.instance.Bitcoins = 0;
        AllItems.instance.SaveBitcoins();
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Cycles forward through the three PCs (0 to 1, 1 to 2, 2 to 0) by invoking the click of
    /// element 14 in the next PC's parts list, so switching runs the same handler as a tap. When no
    /// PC is selected (-1), no case matches and nothing happens.
    /// </summary>
    public void NextPC()
    {
        switch (InventoryScript.selectedPC)
        {
            case 0:
                InventoryScript.PCRepr.PCTwoParts[14].GetComponent<Button>().onClick.Invoke();
                break;
            case 1:
                InventoryScript.PCRepr.PCThreeParts[14].GetComponent<Button>().onClick.Invoke();
                break;
            case 2:
                InventoryScript.PCRepr.PCOneParts[14].GetComponent<Button>().onClick.Invoke();
                break;
        }
    }
	/// <summary>
	/// Mirror of NextPC that cycles backward: 0 goes to 2, 1 to 0 and 2 to 1.
	/// </summary>
	public void PreviousPC()
    {
        switch (InventoryScript.selectedPC)
        {
            case 0:
                InventoryScript.PCRepr.PCThreeParts[14].GetComponent<Button>().onClick.Invoke();
                break;
            case 1:
                InventoryScript.PCRepr.PCOneParts[14].GetComponent<Button>().onClick.Invoke();
                break;
            case 2:
                InventoryScript.PCRepr.PCTwoParts[14].GetComponent<Button>().onClick.Invoke();
                break;
        }
    }

    /// <summary>
    /// Hides the part window and hands the item in the selected slot of the selected PC to the
    /// overclock script, so both selections have to be valid indexes at this point.
    /// </summary>
    public void Overclock()
    {
        PartSpecsWindow.SetActive(false);
        OCScript.Overclock(AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot]);
    }
    /// <summary>
    /// Sells the part in the selected PC slot, whose ItemFrame is that slot's child 0, and passes
    /// true; SellPartFromInv passes false for an inventory entry.
    /// </summary>
    public void SellPartFromWindow()
    {
        PartSpecsWindow.SetActive(false);
        SellScript.SellPartWindow(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>(),true);
    }
    /// <summary>
    /// Sells the inventory entry last stored in UnableToInsertPart by OpenUnableToInsertInfo or
    /// ShowPartInfoInInventory; its ItemFrame is that entry's child 1.
    /// </summary>
    public void SellPartFromInv()
    {
        PartSpecsWindow.SetActive(false);
        SellScript.SellPartWindow(UnableToInsertPart.transform.GetChild(1).GetComponent<ItemFrame>(),false);
    }
    
    /// <summary>
    /// A backup counts as present only when the saved year BckpYear is not 0. The saved year, month
    /// and day are joined with hyphens and no zero padding, so month 3 shows as 3 rather than 03.
    /// With no backup, the dialog is hidden and the text becomes a message saying that no backup
    /// exists yet.
    /// </summary>
    public void LoadBackupConfirmation()
    {
        if (PlayerPrefs.GetInt("BckpYear",0) != 0)
        {
            LoadBackupConfirm.SetActive(true);
            LoadBackupTxt.text = "Do you want to load a backup of: " + PlayerPrefs.GetInt("BckpYear", 0) + "-" + PlayerPrefs.GetInt("BckpMonth", 0) + "-" + PlayerPrefs.GetInt("BckpDay", 0)
                + " (you will lose your progress that you got after that date)";
        }
        else
        {
            LoadBackupConfirm.SetActive(false);
            LoadBackupTxt.text = "你还没有备份。 备份每个月的第一天完成";
        }
    }
    /// <summary>
    /// Restores the backup through AllItems, then reloads scene 0 so every panel is rebuilt from
    /// the restored data.
    /// </summary>
    public void LoadBackup()
    {
        AllItems.instance.LoadBackup();
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Saves the typed name under a key such as PC(0)Name for PC 0; PCSelected reads the same key
    /// back into the field.
    /// </summary>
    public void ChangedPCName()
    {
        PlayerPrefs.SetString("PC(" + InventoryScript.selectedPC + ")Name", PCName.text);
    }

    public void ReplaceButtonPressed()
    {
        // Only sets a new target for the window's MoveTowards component; how the move happens is
        // left to that component.
        PartSpecsWindow.GetComponent<MoveTowards>().movePosition = new Vector2(-657, 0);
    }

    /// <summary>
    /// Shows specs for an inventory button and stores it in UnableToInsertPart, which replaces
    /// whatever object the field held before; SellPartFromInv later sells from it.
    /// </summary>
    public void OpenUnableToInsertInfo(GameObject itemButton)
    {
        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();
        UnableToInsertPart = itemButton;
        PartSpecsWindow.SetActive(true);
        if (openedPC != -1)
        {
            PartSpecsScript.PartSpecs(itemButton, false, true, true);
        }
        else
        {
            PartSpecsScript.PartSpecs(itemButton, false, true, false);
        }
    }

    /// <summary>
    /// Handles a tap on a PC slot. It records the slot as selected, reopens the inventory on the
    /// matching category if that category has an item, toggles any extra slots the slot owns, and
    /// shows part specs when the slot is filled. Mining buttons are closed at the end.
    /// </summary>
    public void SlotSelected(GameObject slot)
    {
        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();
        SlotInfo SelectedSlot = slot.GetComponent<SlotInfo>();
        InventoryScript.selectedSlot = SelectedSlot.SlotIndex;
        InventoryWindow.GoBack();
        // The inventory category normally equals the slot index. Slots 7 to 11 map to Item.RAM and
        // slot 12 maps to category 7, so tapping slot 9 lists RAM.
        int type = SelectedSlot.SlotIndex;

        if (SelectedSlot.SlotIndex == 7|| SelectedSlot.SlotIndex == 8 || SelectedSlot.SlotIndex == 9 || SelectedSlot.SlotIndex == 10 || SelectedSlot.SlotIndex == 11)
        {
            type = Item.RAM;
        }
        else if (SelectedSlot.SlotIndex == 12)
        {
            type = 7;
        }

        // The window reopens only when the category list has a first entry that is not null and
        // whose type is not -1; an item of type -1 is handled here like no item at all.
        if (AllItems.instance.ItemsInInventory[type].Count >= 1)
        {
            if (AllItems.instance.ItemsInInventory[type][0] != null)
            {
                if (AllItems.instance.ItemsInInventory[type][0].type != -1)
                {
                    // Dropdown options sit one above categories, so category 3 selects option 4.
                    InvItemSelection.value = type + 1;
                    InventoryWindow.GoForward();
                }
            }
        }

        // Each tap flips the visibility of the extra slots, so a second tap on the same slot hides
        // them again.
        if (SelectedSlot.AdditionalSlots != null)
        {
            bool state = SelectedSlot.AdditionalSlots.activeSelf;

            SelectedSlot.AdditionalSlots.SetActive(!state);
        }

        // Child 0 of every slot holds its ItemFrame; a null item means the slot is empty, and then
        // no specs window opens.
        if (slot.transform.GetChild(0).GetComponent<ItemFrame>().item != null)
        {
            PartSpecsWindow.SetActive(true);
            PCSpecsWindow.SetActive(false);
            PartsSpecsWindow.SetActive(false);
            PartSpecsScript.PartSpecs(slot, true, false, true);
        }

        BitcoinScript.CloseMiningButtons();

    }

    /// <summary>
    /// Shows specs for an inventory entry. It also keeps the entry in UnableToInsertPart and its
    /// ItemFrame (child 1) in SelectedItemSlot, which InsertPart, ChooseSlotToInsertPart and
    /// ConfirmSlot read afterwards.
    /// </summary>
    public void ShowPartInfoInInventory(GameObject slot)
    {
        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();
        UnableToInsertPart = slot;
        SelectedItemSlot = slot.transform.GetChild(1).GetComponent<ItemFrame>();
        PartSpecsWindow.SetActive(true);
        PCSpecsWindow.SetActive(false);
        PartsSpecsWindow.SetActive(false);
        if (openedPC != -1)
        {
            PartSpecsScript.PartSpecs(slot, true, true, true);
        }
        else
        {
            PartSpecsScript.PartSpecs(slot, true, true, false);
        }
    }
    
    /// <summary>
    /// Puts the item last shown by ShowPartInfoInInventory into the selected PC. RAM goes through
    /// the slot-choice popup; any other type goes to the slot equal to its type, except type 7,
    /// which goes to slot 12.
    /// </summary>
    public void InsertPart()
    {
        if (SelectedItemSlot.item.type == Item.RAM)
        {
            ChooseSlotToInsertPart();
        }
        else
        {
            if (SelectedItemSlot.item.type == 7)
            {
                InventoryScript.selectedSlot = 12;
            }
            else
            {
                InventoryScript.selectedSlot = SelectedItemSlot.item.type;
            }
            // A slot counts as filled only when its item is set and its type is not -1; a filled
            // slot gets ReplacePartInSlot, while a null item or type -1 gets InsertPartToSlot.
            if (InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].GetComponentInChildren<ItemFrame>().item != null)
            {
                if (InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].GetComponentInChildren<ItemFrame>().item.type != -1)
                {
                    InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
                }
                else
                {
                    InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
                }
            }
            else
            {
                InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            // Refreshes the specs window for the slot that was just filled.
            PartSpecsScript.PartSpecs(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot], true, false,true);
        }
    }

    public void CloseAdditionalSlots()
    {
        // Hides every extra slot group, whatever state SlotSelected's toggling left it in.
        foreach (GameObject slot in AdditionalSlots)
        {
            slot.SetActive(false);
        }
    }

    //Close backgroind
	public void BackgroundPressed()
	{
        // Setting the open PC to -1 and passing it to Inventory and InvRestr puts both into the
        // no-PC state. The panels, PC rows, slot groups and info bar are then animated away.
        openedPC = -1;
        InventoryScript.selectedPC = openedPC;
        InvRestr.Recheck(openedPC);
        foreach (xyScaleAnim anim in PCPanelMove)
        {
            anim.GoBack();
        }
        MovePRRsBack();
        MovePCSlotsBack();
        BuildInfo.MoveBackward();
        CloseAdditionalSlots();
    }
    /// <summary>
    /// Opens a PC. Tapping the PC that is already open slides its panel out; choosing a different
    /// PC slides the previous panel back. The choice is then passed to Inventory and InvRestr and
    /// synced, and only the chosen PC's slot group is shown. The specs window is filled from that
    /// PC's saved values.
    /// </summary>
    public void PCSelected(int selectedPC)
	{
        // Moves the chosen row to the sibling position equal to the length of the array, placing
        // it after the rows before that position in draw order.
        PCRMoveScale[selectedPC].transform.SetSiblingIndex(PCRMoveScale.Length);
        if (openedPC == selectedPC)
        {
            PCPanelMove[selectedPC].GoForward();
            opened = true;
        }
        else
        {
            if (openedPC != -1)
            {
                PCPanelMove[openedPC].GoBack();
            }
            opened = false;
        }

        openedPC = selectedPC;
        InventoryScript.selectedPC = selectedPC;
        InvRestr.Recheck(selectedPC);
        InventoryScript.SyncPC(selectedPC);
        // Every slot group is hidden first, so only the chosen PC's group is visible afterwards.
        foreach (GameObject PCslotsParent in PCSlotsParents)
        {
                PCslotsParent.SetActive(false);
        }

        PCSlotsParents[selectedPC].SetActive(true);
        PCSlotMover.gameObject.SetActive(true);
        PCSlotMover.MoveForward();
        
        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();

        BitcoinScript.RecheckBitcoinMiningButton();

        PartSpecsWindow.SetActive(false);
        PartsSpecsWindow.SetActive(false);
        PCSpecsWindow.SetActive(true);
        // Keys are built from the PC index, so PC 2 reads PC(2)BTCMined. Missing float keys show
        // 0, and a missing name shows as empty.
        PCName.text = PlayerPrefs.GetString("PC("+InventoryScript.selectedPC+ ")Name");
        BTCMinedSpec.text = PlayerPrefs.GetFloat("PC(" + openedPC + ")BTCMined", 0).ToString();
        HighScoreSpec.text = PlayerPrefs.GetFloat("PC(" + openedPC + ")Highscore", 0).ToString();
    }
    /// <summary>
    /// Clears the shown specs and overwrites the saved name, mined bitcoin and high score of PCs 0
    /// to 2; the name is stored as a single space rather than an empty string.
    /// </summary>
    public void ResetPCSpecs()
    {
        PCName.text = string.Empty;
        BTCMinedSpec.text = "0";
        HighScoreSpec.text = "0";
        for (int i = 0; i < 3;i++)
        {
            PlayerPrefs.SetString("PC(" + i + ")Name", " ");
            PlayerPrefs.SetFloat("PC(" + i + ")BTCMined", 0);
            PlayerPrefs.SetFloat("PC(" + i + ")Highscore", 0);
        }
    }

    private void MovePCSlotsBack()
	{
        // Sends the slot panel back and hides every PC's slot group.
        PCSlotMover.MoveBackward();
		foreach (GameObject PCslotsParent in PCSlotsParents)
        {
            PCslotsParent.SetActive(false);
        }
	}
    public void MoveItemWindowsBack()
    {
        foreach (GameObject ItemWindow in ItemWindows)
        {
            // Every item window must carry a MoveTowards component, because it is fetched here
            // without a null check.
            ItemWindow.GetComponent<MoveTowards>().MoveBackward();
        }
    }
    public void MovePRRsBack()
    {
        // Plays every PC row back to its resting state.
        foreach (MoveScaleAnchored MovedObj in PCRMoveScale)
        {
            MovedObj.GoBack();
        }
    }
    public void ResetProgress()
    {
        // Clears item data in AllItems and Inventory, wipes all PlayerPrefs, then sets the Reset
        // flag.
        AllItems.instance.ResetProgress();
        InventoryScript.ResetProgress();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Reset", 1);
        // DeleteAll has just run, so moneyConverted reads 0 and the money key is gone. Money is
        // therefore set to the default of 350 and saved, and the flag is set before scene 0
        // reloads.
        if (PlayerPrefs.GetInt("moneyConverted",0) == 0)
        {
            AllItems.instance.money = PlayerPrefs.GetFloat("money", 350);
            AllItems.instance.SaveMoney();
            PlayerPrefs.SetInt("moneyConverted", 1);
        }
        SceneManager.LoadScene(0);
    }

    
    #region WindowsScaleAnimation
    public void OpenWindowWithScaleAnim(GameObject window)
    {
        // Activates the window, then plays its xyScaleAnim forward; the window must have that
        // component.
        window.SetActive(true);
        window.GetComponent<xyScaleAnim>().GoForward();
    }
    public void CloseWindowWithScaleAnim(GameObject window)
    {
        // Plays the scale animation backward, then schedules DisableGameObject by name one second
        // later.
        window.GetComponent<xyScaleAnim>().GoBack();
        Invoke("DisableGameObject", 1f);
    }
    #endregion

    #region SlotSelectionPopup
    /// <summary>
    /// Opens the RAM slot popup for the selected PC. The item in slot 2 is cast to MOBO, and its
    /// DIMMs count decides how many of the six popup entries appear. Entry 0 stands for slot 1 and
    /// entry i for slot i + 6, so DIMMs 3 shows slots 1, 7 and 8.
    /// </summary>
    public void ChooseSlotToInsertPart()
    {
        ChooseSlot.GetComponent<xyScaleAnim>().GoForward();
        MOBO MOBOPart = (MOBO)InventoryScript.PCSlots[InventoryScript.selectedPC][2].transform.GetComponentInChildren<ItemFrame>().item;
        Debug.Log(MOBOPart.name + " ;" + MOBOPart.DIMMs);
        // All six entries are hidden first, so entries from an earlier opening with a larger DIMMs
        // count disappear.
        for (int i = 0;i < 6;i++)
        {
            SlotSelection[i].SetActive(false);
        }
        if (SelectedItemSlot.item.type == Item.RAM)
        {
            for (int i = 0; i < MOBOPart.DIMMs; i++)
            {
                GameObject slotparent;
                if (i == 0)
                {
                    slotparent = InventoryScript.PCSlots[InventoryScript.selectedPC][1];
                    SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = 1;
                }
                else
                {
                    slotparent = InventoryScript.PCSlots[InventoryScript.selectedPC][i + 6];
                    SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = (i + 6);
                }
                // Each entry copies the real slot's empty sprite and current item, so it previews
                // what that slot holds before the player picks it.
                SlotSelection[i].transform.GetChild(0).GetComponent<ItemFrame>().emptySprite = slotparent.transform.GetChild(0).GetComponent<ItemFrame>().emptySprite;
                SlotSelection[i].transform.GetChild(0).GetComponent<ItemFrame>().item = slotparent.transform.GetChild(0).GetComponent<ItemFrame>().item;
                SlotSelection[i].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
                SlotSelection[i].transform.GetComponent<SlotInfo>().RefreshSlotStatus();
                SlotSelection[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Inserts the selected RAM item into the slot picked in the popup. It replaces the slot's item
    /// if one is present, meaning it is not null and its type is not -1, then refreshes the entry
    /// and closes the popup. Specs are refreshed for the selected slot whatever the item type.
    /// </summary>
    public void ConfirmSlot(SlotInfo slot)
    {
        if (SelectedItemSlot.item.type == Item.RAM)
        {
            InventoryScript.selectedSlot = slot.SlotIndex;
            slot.SlotIndex = 1;
            if (InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item == null || InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item.type == -1)
            {
                InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            else
            {
                InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            slot.transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
            slot.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            ChooseSlot.GetComponent<xyScaleAnim>().GoBack();
            
        }
        PartSpecsScript.PartSpecs(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot], true, false, true);
    }
    private void DisableGameObject(GameObject gameObject)
    {
        gameObject.SetActive(false);
    }
    #endregion

    //Socials

    public void Rate()
    {
        // Opens the store listing through the system's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.PCArchitect");
    }

    public void GoToFacebook()
    {
        Application.OpenURL("https://www.facebook.com/ExampleStudio/?fref=ts");
    }
    public void GoToTALNEZOWebsite()
    {
        Application.OpenURL("http://studio.example/");
    }

    public void GoToPCArchitectWebsite()
    {
        Application.OpenURL("http://www.pcarchitect.example/");
    }
}
