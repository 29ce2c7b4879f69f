// Scene 0, the build screen: the menu and calendar, the inventory, three PCs with 13 slots each
// and their drawing, the part windows (specs, selling, overclocking), unboxing, mining, sound and
// the tutorial.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the PC building scene from code. It first creates the manager components (inventory,
    /// its restrictions, UI, PC drawing, part specs, selling, overclocking and bitcoin), then each
    /// window's children, and assigns their cross-references and button callbacks. Most taps are
    /// routed into UIManager or Inventory, and the window managers are given references to
    /// Inventory, UIManager, Date or Cash so they can act on one another. Each of the three PCs
    /// gets 16 drawing images and 13 slots indexed as in SlotNames: 0 GPU, 1 RAM, 2 board, 3 disk,
    /// 4 PSU, 5 CPU, 6 case, 7 to 11 extra RAM, 12 skin. Helper methods build slots, frames,
    /// drawing variants, unboxing crates, sound and the tutorial.
    /// </summary>
    static readonly string[] SlotNames = { "GPUSlot", "RAMSlot", "BoardSlot", "DiskSlot", "PSUSlot", "CPUSlot", "CaseSlot",
        "RAMSlot2", "RAMSlot3", "RAMSlot4", "RAMSlot5", "RAMSlot6", "SkinSlot" };

    static void BuildScene0()
    {
        Make("AllItems").AddComponent<AllItems>();
        Dropdown1 menu = Menu();
        // The calendar is built with the menu passed to it.
        Date date = Calendar(menu);
        Cash cash = CashText();

        Inventory inventory = Add<Inventory>("Inventory");
        InventoryRestrictions restrictions = Add<InventoryRestrictions>("InventoryRestrictions");
        UIManager ui = Add<UIManager>("UIManager");
        RepresentPC drawing = Add<RepresentPC>("PCs");
        SpecsManager specs = Add<SpecsManager>("PartSpecs");
        SellManager sell = Add<SellManager>("Selling");
        OverclockManager overclock = Add<OverclockManager>("Overclocking");
        BitcoinManager bitcoins = Add<BitcoinManager>("Bitcoin");
        // Only these three links are set before the windows are built; UIManager's InvRestr and
        // InventoryScript are assigned at the very end.
        restrictions.InventoryScript = inventory;
        date.BitcoinScript = bitcoins;
        Button("NextDay", date.transform, date.NextDay);

        // The inventory window, its filters and the button template.
        ui.InventoryWindow = Add<xyScaleAnim>("ItemWindow");
        // The inventory window and UIManager's InventoryWindow share one GameObject.
        inventory.ItemWindow = ui.InventoryWindow.gameObject;
        Make("ItemList", Make("Viewport", inventory.ItemWindow.transform).transform);
        inventory.ItemTypeSelection = Add<Dropdown>("ItemType", inventory.ItemWindow.transform);
        // Option 0 is All. Options 1 to 8 follow the order of SlotNames' first seven entries and
        // then Skin.
        foreach (string type in new[] { "All", "GPU", "RAM", "Board", "Disk", "PSU", "CPU", "Case", "Skin" })
        {
            inventory.ItemTypeSelection.options.Add(new Dropdown.OptionData(type));
        }
        // The selected index is discarded; SelectedInventoryType is called with no argument.
        inventory.ItemTypeSelection.onValueChanged.AddListener(value => inventory.SelectedInventoryType());
        ui.InvItemSelection = inventory.ItemTypeSelection;
        // The three sort fields all call SelectedInventoryType when editing ends; Field drops the
        // typed text.
        inventory.SortName = Field("SortName", inventory.ItemWindow.transform, inventory.SelectedInventoryType);
        inventory.SortPrice = Field("SortPrice", inventory.ItemWindow.transform, inventory.SelectedInventoryType);
        inventory.SortPower = Field("SortPower", inventory.ItemWindow.transform, inventory.SelectedInventoryType);
        // Both toggles start on, and their listeners receive the new bool.
        Toggle priceLess = Add<Toggle>("PriceAtMost", inventory.ItemWindow.transform);
        priceLess.isOn = true;
        priceLess.onValueChanged.AddListener(inventory.PriceSortingLessThan);
        Toggle powerLess = Add<Toggle>("PowerAtMost", inventory.ItemWindow.transform);
        powerLess.isOn = true;
        powerLess.onValueChanged.AddListener(inventory.PowerSortingLessThan);
        Button("CancelSorting", inventory.ItemWindow.transform, inventory.CancelSorting);
        Button("StarterKit", null, inventory.GeneratePC);

        // This object is the template for inventory part buttons: a tap calls the ItemBox's
        // Clicked. Its children, in order, are Background, PartFrame, Glow and Enhanced.
        GameObject template = Template("InvPart");
        template.AddComponent<Image>();
        ItemBox box = template.AddComponent<ItemBox>();
        box.UIScript = ui;
        template.AddComponent<Button>().onClick.AddListener(box.Clicked);
        Add<Image>("Background", template.transform);
        Frame("PartFrame", template.transform);
        Add<Image>("Glow", template.transform, false);
        Add<Image>("Enhanced", template.transform, false);
        inventory.ButtonPref = template;

        // The three PCs: their drawing, which also carries the buttons that select them, and
        // their slots.
        drawing.EmptyCase = new Sprite { name = "EmptyCase" };
        // These arrays and the loop below hold one entry per PC, with indices 0 to 2.
        ui.PCRMoveScale = new MoveScaleAnchored[3];
        ui.PCPanelMove = new xyScaleAnim[3];
        ui.PCSlotsParents = new GameObject[3];
        ui.AdditionalSlots = new GameObject[3];
        inventory.PCRestr = new PCRestrictions[3];
        var slots = new GameObject[3][];
        var parts = new GameObject[3][];
        ui.PCSlotMover = Add<MoveTowards>("SlotPanel");
        // The slot panel's movePosition is (0, 300); BuildInfo below uses (0, -300).
        ui.PCSlotMover.movePosition = new Vector2(0, 300);
        for (int pc = 0; pc < 3; pc++)
        {
            // Copies pc so the PCSelected lambda keeps this PC's number rather than the shared
            // loop variable.
            int number = pc;
            ui.PCRMoveScale[pc] = Add<MoveScaleAnchored>("PC" + (pc + 1), drawing.transform);
            ui.PCRMoveScale[pc].forwardScale = 1.5f;
            Transform body = ui.PCRMoveScale[pc].transform;
            parts[pc] = new GameObject[16];
            for (int i = 0; i < 16; i++)
            {
                // For i < 12 the name is SlotNames[i] + "Drawing", from GPUSlotDrawing to
                // RAMSlot6Drawing. For indices 12 to 15 the names are CaseBody, CaseFront, the
                // PC's button and Skin; for example, pc = 1 and i = 14 gives "PC2Button". Only
                // these four get true as the third argument.
                parts[pc][i] = Make(i < 12 ? SlotNames[i] + "Drawing" : new[] { "CaseBody", "CaseFront", "PC" + (pc + 1) + "Button", "Skin" }[i - 12], body, i >= 12);
                parts[pc][i].AddComponent<Image>();
            }
            parts[pc][13].AddComponent<DeactivateSelf>();
            parts[pc][14].AddComponent<DeactivateSelf>();
            parts[pc][15].AddComponent<DeactivateSelf>();
            // The PC's button drawing, at index 14, is what selects the PC. It first calls
            // PCSelected and then GoForward.
            Button select = parts[pc][14].AddComponent<Button>();
            select.onClick.AddListener(() => ui.PCSelected(number));
            // The method group binds to this PC's MoveScaleAnchored when AddListener runs, so
            // unlike the lambda above it needs no copy of pc.
            select.onClick.AddListener(ui.PCRMoveScale[pc].GoForward);
            ui.PCPanelMove[pc] = Add<xyScaleAnim>("PC" + (pc + 1) + "Panel", body);
            // Each PC's panel starts collapsed to zero x and y scale.
            ui.PCPanelMove[pc].transform.localScale = new Vector3(0, 0, 1);

            Transform slotParent = Make("PC" + (pc + 1) + "Slots", ui.PCSlotMover.transform, false).transform;
            ui.PCSlotsParents[pc] = slotParent.gameObject;
            GameObject extraRAM = Make("ExtraRAM", slotParent, false);
            ui.AdditionalSlots[pc] = extraRAM;
            PCRestrictions rules = Add<PCRestrictions>("PC" + (pc + 1) + "Rules");
            inventory.PCRestr[pc] = rules;
            // Each PC gets 13 SlotInfo entries and 5 extra RAM slots.
            rules.SlotsInfo = new SlotInfo[13];
            rules.AdditionalRAMSlots = new GameObject[5];
            slots[pc] = new GameObject[13];
            for (int i = 0; i < 13; i++)
            {
                // Slots 7 to 11 go under ExtraRAM and the rest under the PC's slot parent. For
                // example, i = 9 is RAMSlot4, placed under ExtraRAM and stored in
                // AdditionalRAMSlots[2].
                SlotInfo slot = Slot(SlotNames[i], i >= 7 && i <= 11 ? extraRAM.transform : slotParent, i, ui);
                slots[pc][i] = slot.gameObject;
                rules.SlotsInfo[i] = slot;
                if (i >= 7 && i <= 11)
                {
                    rules.AdditionalRAMSlots[i - 7] = slot.gameObject;
                }
            }
            // Only slot 1, the first RAM slot, is given the ExtraRAM holder.
            rules.SlotsInfo[1].AdditionalSlots = extraRAM;
        }
        drawing.PCOneParts = parts[0];
        drawing.PCTwoParts = parts[1];
        drawing.PCThreeParts = parts[2];
        // The variants are created under the parent of the CPU, socket, GPU, disk or RAM drawing,
        // which is the PC's body. They sit next to the 16 drawing images.
        drawing.InsertedCPUs1 = Variants("CPUDrawing", parts[0][5].transform.parent, 10);
        drawing.InsertedCPUs2 = Variants("CPUDrawing", parts[1][5].transform.parent, 10);
        drawing.InsertedCPUs3 = Variants("CPUDrawing", parts[2][5].transform.parent, 10);
        drawing.InsertedSockets1 = Variants("SocketDrawing", parts[0][5].transform.parent, 5);
        drawing.InsertedSockets2 = Variants("SocketDrawing", parts[1][5].transform.parent, 5);
        drawing.InsertedSockets3 = Variants("SocketDrawing", parts[2][5].transform.parent, 5);
        drawing.InsertedGPUs1 = Variants("GPUDrawing", parts[0][0].transform.parent, 2);
        drawing.InsertedGPUs2 = Variants("GPUDrawing", parts[1][0].transform.parent, 2);
        drawing.InsertedGPUs3 = Variants("GPUDrawing", parts[2][0].transform.parent, 2);
        drawing.InsertedDATAs1 = Variants("DiskDrawing", parts[0][3].transform.parent, 3);
        drawing.InsertedDATAs2 = Variants("DiskDrawing", parts[1][3].transform.parent, 3);
        drawing.InsertedDATAs3 = Variants("DiskDrawing", parts[2][3].transform.parent, 3);
        drawing.InsertedRAMs1 = RAMVariants(parts[0][1].transform.parent);
        drawing.InsertedRAMs2 = RAMVariants(parts[1][1].transform.parent);
        drawing.InsertedRAMs3 = RAMVariants(parts[2][1].transform.parent);
        // Each PC's 13 slot objects are handed to Inventory, one array per PC.
        inventory.PCSlots0 = slots[0];
        inventory.PCSlots1 = slots[1];
        inventory.PCSlots2 = slots[2];
        inventory.PCRepr = drawing;
        inventory.UIScript = ui;
        inventory.InvRestr = restrictions;
        inventory.BitcoinScript = bitcoins;

        // The PC's window: name, budget, power, mined bitcoins, highscore and its buttons.
        ui.BuildInfo = Add<MoveTowards>("BuildInfo");
        ui.BuildInfo.movePosition = new Vector2(0, -300);
        // PCSpecs, PartsSpecs and PartWindow are all children of BuildInfo, so they move with it.
        ui.PCSpecsWindow = Make("PCSpecs", ui.BuildInfo.transform, false);
        // Editing the PC name calls ChangedPCName when editing ends.
        ui.PCName = Field("PCName", ui.PCSpecsWindow.transform, ui.ChangedPCName);
        inventory.BuildBudgetTxt = Text("Budget", ui.PCSpecsWindow.transform);
        inventory.BuildPowerTxt = Text("Power", ui.PCSpecsWindow.transform);
        ui.BTCMinedSpec = Text("BTCMined", ui.PCSpecsWindow.transform);
        ui.HighScoreSpec = Text("Highscore", ui.PCSpecsWindow.transform);
        Button("RemoveAll", ui.PCSpecsWindow.transform, inventory.RemoveAll);
        Button("NextPC", ui.BuildInfo.transform, ui.NextPC);
        Button("PreviousPC", ui.BuildInfo.transform, ui.PreviousPC);
        ui.BackgroundButton = Button("Background", null, ui.BackgroundPressed);
        ui.PartsSpecsWindow = Make("PartsSpecs", ui.BuildInfo.transform, false);
        // ItemWindows is given an empty array.
        ui.ItemWindows = new GameObject[0];

        // The part window: picture, name, price, power, spec rows and the part's buttons.
        ui.PartSpecsWindow = Make("PartWindow", ui.BuildInfo.transform, false);
        // PartWindow gets its own MoveTowards, but it is not stored.
        ui.PartSpecsWindow.AddComponent<MoveTowards>();
        ui.PartSpecsScript = specs;
        Transform window = ui.PartSpecsWindow.transform;
        // The picture background holds the part's frame, a shadow and the enhanced mark.
        Transform frameHolder = Make("PictureBack", window).transform;
        frameHolder.gameObject.AddComponent<Image>();
        specs.itemFrame = Frame("Picture", frameHolder);
        Add<Image>("PictureShadow", frameHolder);
        Add<Image>("Enhanced", frameHolder, false);
        specs.NameTxt = Text("PartName", window);
        specs.PriceTxt = Text("PartPrice", window);
        specs.PowerSpectxt = Text("PartPower", window);
        specs.UnableInsertWarning = Text("CannotGoIn", window, "This part does not fit the PC").gameObject;
        specs.SpecsPart1 = Make("Specs", window);
        // Each of the five spec rows holds a Spec text, with SpecName and SpecValue as children of
        // that text, followed by a Compare text. None of them are stored.
        for (int i = 0; i < 5; i++)
        {
            Transform row = Make("Row", specs.SpecsPart1.transform).transform;
            Text cell = Text("Spec", row);
            Text("SpecName", cell.transform);
            Text("SpecValue", cell.transform);
            Text("Compare", row);
        }
        specs.RedColor = new Color(1, 0, 0);
        specs.GreenColor = new Color(0, 1, 0);
        specs.NeutralColor = Color.white;
        specs.InsertButton = Button("Insert", window, ui.InsertPart);
        // RemovePartFromSlot is passed null.
        specs.RemoveButton = Button("Remove", window, () => inventory.RemovePartFromSlot(null));
        specs.SellButton = Button("Sell", window, ui.SellPartFromWindow);
        specs.SellButtonFromInv = Button("SellFromInventory", window, ui.SellPartFromInv);
        specs.OCButton = Button("Overclock", window, ui.Overclock);
        // The lambda reads inventory.selectedPC when tapped, not when the scene is built.
        specs.PCInfoButton = Button("PCInfo", window, () => ui.PCSelected(inventory.selectedPC));

        // The RAM slot choice.
        ui.ChooseSlot = Add<xyScaleAnim>("ChooseSlot").gameObject;
        // The RAM slot choice window starts collapsed.
        ui.ChooseSlot.transform.localScale = new Vector3(0, 0, 1);
        ui.SlotSelection = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // choice is declared inside the loop body, so each ConfirmSlot lambda captures its own
            // SlotInfo. Each choice gets the same children as a PC slot through SlotChildren.
            SlotInfo choice = Add<SlotInfo>("SlotChoice", ui.ChooseSlot.transform, false);
            choice.interactable = true;
            choice.gameObject.AddComponent<Button>().onClick.AddListener(() => ui.ConfirmSlot(choice));
            SlotChildren(choice.transform);
            ui.SlotSelection[i] = choice.gameObject;
        }

        // Selling.
        sell.SellWindowAnim = Add<xyScaleAnim>("SellWindow");
        // The sell window starts collapsed.
        sell.SellWindowAnim.transform.localScale = new Vector3(0, 0, 1);
        sell.moneyYouGetForSelling = Text("Payout", sell.SellWindowAnim.transform);
        sell.marketPricetxt = Text("MarketPrice", sell.SellWindowAnim.transform);
        Button("ConfirmSell", sell.SellWindowAnim.transform, sell.ConfirmSellFromSlot);
        Button("CancelSell", sell.SellWindowAnim.transform, sell.Cancel);
        sell.DateScript = date;
        sell.InvScript = inventory;
        sell.CashScript = cash;
        ui.SellScript = sell;

        // Overclocking.
        overclock.MoveScript = Add<xyScaleAnim>("OverclockWindow");
        // The overclock window starts collapsed.
        overclock.MoveScript.transform.localScale = new Vector3(0, 0, 1);
        Transform ocWindow = overclock.MoveScript.transform;
        overclock.OCPartNametxt = Text("OCPart", ocWindow);
        overclock.OCInfotxt = Text("OCInfo", ocWindow);
        // Typing an amount calls OnOverclockValueWritten when editing ends. The slider's value is
        // discarded before OnOverclockValueSlided is called.
        overclock.OCAmmount = Field("OCAmount", ocWindow, overclock.OnOverclockValueWritten);
        overclock.OCSlider = Add<Slider>("OCSlider", ocWindow);
        overclock.OCSlider.onValueChanged.AddListener(value => overclock.OnOverclockValueSlided());
        overclock.OCChancetxt = Text("OCChance", ocWindow);
        overclock.OCTDPtxt = Text("OCPower", ocWindow);
        overclock.OverclockBoostTxt = Text("OCBoost", ocWindow, "Overclocking board: higher limit").gameObject;
        overclock.WonOverclock = Text("OCWon", ocWindow, "Overclock succeeded").gameObject;
        // The success and burned-out messages are created hidden.
        overclock.WonOverclock.SetActive(false);
        overclock.LostOverclock = Text("OCLost", ocWindow, "The part burned out").gameObject;
        overclock.LostOverclock.SetActive(false);
        Button("ConfirmOverclock", ocWindow, overclock.ConfirmOverclock);
        Button("BackOverclock", ocWindow, overclock.Back);
        overclock.GreenColor = new Color(0, 1, 0);
        overclock.RedColor = new Color(1, 0, 0);
        overclock.InventoryScript = inventory;
        overclock.PartSpecsScript = specs;
        ui.OCScript = overclock;

        // Mining.
        bitcoins.BitcoinTxt = Text("Bitcoins", bitcoins.transform);
        // There are three mining progress bars, as many as there are PCs.
        bitcoins.BitcoinIndicators = new Slider[3];
        for (int i = 0; i < 3; i++)
        {
            bitcoins.BitcoinIndicators[i] = Add<Slider>("MiningProgress", bitcoins.transform);
        }
        bitcoins.MineBitcoinsButton = Button("MineBitcoins", bitcoins.transform, bitcoins.StartMiningBitcoins).gameObject;
        // The mine and cancel buttons both start hidden.
        bitcoins.MineBitcoinsButton.SetActive(false);
        bitcoins.CancelMiningBitcoins = Button("CancelMining", bitcoins.transform, bitcoins.CancelBitcoinsMining).gameObject;
        bitcoins.CancelMiningBitcoins.SetActive(false);
        bitcoins.BitcoinAnim = Add<MoveScale>("BitcoinIcon", bitcoins.transform);
        bitcoins.DateScript = date;
        bitcoins.InvScript = inventory;
        ui.BitcoinScript = bitcoins;

        // Backups and resets.
        ui.LoadBackupTxt = Text("BackupInfo");
        // The Backup button calls LoadBackupConfirmation. The LoadBackup button that calls
        // LoadBackup starts hidden.
        Button("Backup", null, ui.LoadBackupConfirmation);
        ui.LoadBackupConfirm = Button("LoadBackup", null, ui.LoadBackup).gameObject;
        ui.LoadBackupConfirm.SetActive(false);
        Button("ResetProgress", null, ui.ResetProgress);
        Button("ResetPCSpecs", null, ui.ResetPCSpecs);
        Button("ResetBitcoins", null, ui.ResetBitcoins);

        // The game's links, and the inventory and RAM slot choice windows' open and close.
        Button("Rate", null, ui.Rate);
        Button("Facebook", null, ui.GoToFacebook);
        Button("StudioWebsite", null, ui.GoToTALNEZOWebsite);
        Button("GameWebsite", null, ui.GoToPCArchitectWebsite);
        // The inventory opens and closes through UIManager's scale animation on the same
        // ItemWindow object that Inventory holds.
        Button("OpenInventory", null, () => ui.OpenWindowWithScaleAnim(inventory.ItemWindow));
        Button("CloseInventory", inventory.ItemWindow.transform, () => ui.CloseWindowWithScaleAnim(inventory.ItemWindow));
        Button("CloseSlotChoice", ui.ChooseSlot.transform, () => ui.CloseWindowWithScaleAnim(ui.ChooseSlot));

        // Unboxing, sound and the tutorial are built after the other windows, and only the sound's
        // MuteUnmute is stored on UIManager.
        Unboxing(inventory);
        ui.MuteScript = Sound();
        Tutorial();
        ui.InvRestr = restrictions;
        ui.InventoryScript = inventory;
    }

    /// <summary>
    /// Wraps a no-argument action so that it runs on onEndEdit; the entered string is dropped.
    /// </summary>
    static InputField Field(string name, Transform parent, UnityEngine.Events.UnityAction onEndEdit)
    {
        InputField field = Add<InputField>(name, parent);
        field.onEndEdit.AddListener(text => onEndEdit());
        return field;
    }

    /// <summary>A PC slot; a tap selects it.</summary>
    static SlotInfo Slot(string name, Transform parent, int index, UIManager ui)
    {
        // SlotIndex records the slot's position in SlotNames. A tap passes the slot's GameObject
        // to SlotSelected.
        SlotInfo slot = Add<SlotInfo>(name, parent);
        slot.SlotIndex = index;
        slot.gameObject.AddComponent<Button>().onClick.AddListener(() => ui.SlotSelected(slot.gameObject));
        ItemFrame frame = SlotChildren(slot.transform);
        // Each slot gets its own EmptySlot sprite, which is also shown as the frame's starting
        // image.
        frame.emptySprite = new Sprite { name = "EmptySlot" };
        frame.GetComponent<Image>().sprite = frame.emptySprite;
        return slot;
    }

    /// <summary>A slot's children, for the PC slots and the RAM slot choices: child 0 the part
    /// picture (with the case front and panel), child 1 its label, child 2 the enhanced mark.</summary>
    static ItemFrame SlotChildren(Transform slot)
    {
        // The part frame gets DeactivateSelf. The label and enhanced mark are siblings of the
        // frame, and the enhanced mark is passed false.
        ItemFrame frame = Frame("SlotPart", slot);
        frame.gameObject.AddComponent<DeactivateSelf>();
        Text("SlotLabel", slot);
        Add<Image>("Enhanced", slot, false);
        return frame;
    }

    static GameObject[] Variants(string name, Transform parent, int count)
    {
        // Makes count images with the same name under parent, each passed false.
        var variants = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            variants[i] = Add<Image>(name, parent, false).gameObject;
        }
        return variants;
    }

    /// <summary>The RAM drawing for each board layout: six sticks each, in slot order 1, 7-11.</summary>
    static GameObject[] RAMVariants(Transform parent)
    {
        // Makes four RAMLayout groups, each holding six RAMDrawing images.
        var groups = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            groups[i] = Make("RAMLayout", parent);
            Variants("RAMDrawing", groups[i].transform, 6);
        }
        return groups;
    }

    static void Unboxing(Inventory inventory)
    {
        UnboxManager unbox = Add<UnboxManager>("Unboxing");
        unbox.InventoryScript = inventory;
        // The crate button is stored twice, as UnboxIcon and as ShippmentButton.
        unbox.UnboxIcon = Button("Crate", null, unbox.PressedOnShippmentButton).gameObject;
        unbox.CrateCountTxt = Text("CrateCount", unbox.UnboxIcon.transform);
        unbox.ScreenTint = Make("ScreenTint", null, false);
        unbox.ShippmentButton = unbox.UnboxIcon;
        unbox.PartFromBox = Make("PartFromBox", null, false);
        Transform crate = Crate("CrowbarCrate", "Crowbar", "Crate");
        // Unboxing 1 uses the crowbar crate and unboxing 2 uses the knife box. The GetChild
        // indices 0 to 3 depend on the creation order in Crate.
        unbox.Unboxing1_Front = crate.GetChild(0).gameObject;
        unbox.Anim1_Crowbar = crate.GetChild(1).GetComponent<Animator>();
        unbox.Anim1_Panel = crate.GetChild(2).GetComponent<Animator>();
        unbox.Box1PartAnim = crate.GetChild(3).GetComponent<Animator>();
        // Both confirm buttons call the same PressedOnScreenUnboxing and start hidden.
        unbox.OpenBoxConfirm = Button("OpenCrate", null, unbox.PressedOnScreenUnboxing).gameObject;
        unbox.OpenBoxConfirm.SetActive(false);
        Transform box = Crate("KnifeBox", "Knife", "Box");
        unbox.Unboxing2_Front = box.GetChild(0).gameObject;
        unbox.Anim2_Knife = box.GetChild(1).GetComponent<Animator>();
        unbox.Anim2_Panel = box.GetChild(2).GetComponent<Animator>();
        unbox.Box2PartAnim = box.GetChild(3).GetComponent<Animator>();
        unbox.OpenBoxConfirm2 = Button("OpenBox", null, unbox.PressedOnScreenUnboxing).gameObject;
        unbox.OpenBoxConfirm2.SetActive(false);
        // Adds three separate AudioSource components to the same object, one each for 1a, 1b and
        // 2b.
        unbox.UnboxingSound1a = unbox.gameObject.AddComponent<AudioSource>();
        unbox.UnboxingSound1b = unbox.gameObject.AddComponent<AudioSource>();
        unbox.UnboxingSound2b = unbox.gameObject.AddComponent<AudioSource>();
    }

    /// <summary>An unboxing: child 0 its front with the part's name, 1 the tool, 2 the panel and 3
    /// the part that comes out.</summary>
    static Transform Crate(string name, string tool, string part)
    {
        // Children are created in the order front, tool, panel, part. Reordering these lines would
        // hand UnboxManager the wrong objects.
        Transform crate = Make(name, null, false).transform;
        Text("UnboxedPart", Make(part + "Front", crate).transform);
        Add<Animator>(tool, crate);
        Add<Animator>(part + "Panel", crate);
        // The part's frame gets an Animator and is then hidden.
        Frame(part + "Part", crate).gameObject.AddComponent<Animator>().gameObject.SetActive(false);
        return crate;
    }

    static MuteUnmute Sound()
    {
        // The sound object is passed false and set active only after its sprites and button image
        // are assigned.
        MuteUnmute mute = Add<MuteUnmute>("Sound", null, false);
        mute.mutedsprt = new Sprite { name = "Muted" };
        mute.unmutedsprt = new Sprite { name = "Unmuted" };
        // The Mute button's own Image is what MuteUnmute swaps between the two sprites.
        mute.buttonImage = Button("Mute", mute.transform, mute.Mute_Unmute).GetComponent<Image>();
        mute.gameObject.SetActive(true);
        return mute;
    }

    static void Tutorial()
    {
        MoreInfo info = Add<MoreInfo>("Tutorial", null, false);
        // The Info button opens the tutorial at page 0.
        Button("Info", null, () => info.ActivateInfo(0));
        info.Tint = Make("Tint", info.transform, false);
        // TextBackground is the RectTransform of the TutorialPage object.
        info.TextBackground = Make("TutorialPage", info.transform, false).GetComponent<RectTransform>();
        Text("TutorialText", info.TextBackground.transform);
        Button("NextPage", info.TextBackground.transform, info.NextInfoPage);
        Button("CloseTutorial", info.TextBackground.transform, info.DisableInfo);
        info.Texts = new[]
        {
            "Buy parts in the shop.\\nThey come in crates: tap the crate to open it.",
            "Tap a PC, then a slot, then a part of your inventory to put it in.",
            "A PC works with a case, a board, a CPU, RAM, a disk, a PSU and a graphics card.",
            "A working PC can mine bitcoins, and enter benchmark contests on event days.",
        };
        // The position and size arrays have four entries, one per text.
        info.TextBackgroundPos = new Vector2[4];
        info.TextBackgroundSize = new Vector2[4];
        // AdditionalInfo has five entries, but only index 1 is set, to the inventory hint; the
        // others stay null.
        info.AdditionalInfo = new GameObject[5];
        info.AdditionalInfo[1] = Make("InventoryHint", info.transform, false);
    }
}
