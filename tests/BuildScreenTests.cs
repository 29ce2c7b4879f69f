/*
 * Plays the build screen (scene 0) as a player. It covers opening crates into the inventory,
 * filtering it, choosing and expanding PCs, and installing parts in order and keeping them over a
 * Restart. It also covers removing and swapping parts, placing a second RAM stick, refusing parts
 * that don't fit, the part window, the inventory window, the mute button and the tutorial. Tests
 * own parts through StartWith or first reach AllItems in scene 1 and then open scene 0. Each reads
 * the result back from shown texts, button states, scene objects and AllItems.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BuildScreenTests : BuildScreenTest
{
    /// <summary>
    /// Counts the cloned inventory buttons still active, which is how the filters' effect is
    /// measured.
    /// </summary>
    static int InventoryButtonsShown { get { return Host.Objects.Count(g => g.name == "InvPart(Clone)" && g.activeInHierarchy); } }

    [Fact]
    public void CratesOpenNewestFirstIntoTheInventory()
    {
        // Scene 1 is opened first so AllItems exists to take the boxes; scene 0 then starts with
        // them.
        Open(1);
        Item cheap = Object.Instantiate(AllItems.instance.allItems[3][1]);
        cheap.boughtPrice = 149.99;
        Item dear = Object.Instantiate(AllItems.instance.allItems[6][0]);
        // The prices sit on either side of 150: the dearer part, added last, comes first and opens
        // from a crowbar crate, the cheaper one after it from a knife box.
        dear.boughtPrice = 150;
        AllItems.instance.ItemsInBoxes.AddRange(new[] { cheap, dear });
        Open(0);
        Assert.Equal("2", Shown("CrateCount"));

        Player.Tap("Crate");
        Assert.True(GameObject.Find("CrowbarCrate").activeSelf);
        Assert.Equal(dear.name, Shown("UnboxedPart"));
        // The first OpenCrate tap lifts the part out; the second closes the crate and the part's
        // button appears in the inventory.
        Player.Tap("OpenCrate");
        Assert.NotNull(GameObject.Find("PartFromBox"));
        Player.Tap("OpenCrate");
        Assert.Null(GameObject.Find("CrowbarCrate"));
        Assert.NotNull(PartButton(dear.name));

        Player.Tap("Crate");
        Assert.NotNull(GameObject.Find("KnifeBox"));
        Player.Tap("OpenBox");
        // A little over a second after the first tap the box's part plays MoveUp; the next tap
        // finishes, and with no boxes left the crate icon goes.
        Player.Wait(1.1f);
        Assert.Equal("MoveUp", GameObject.Find("BoxPart").GetComponent<Animator>().playing);
        Player.Tap("OpenBox");
        Assert.Null(GameObject.Find("Crate"));
        // After Restart both parts are found in the inventory under lower-case names and no boxes
        // remain, so the opening was saved.
        Restart();
        Open(0);
        Assert.Empty(AllItems.instance.ItemsInBoxes);
        Assert.Equal(dear.name.ToLower(), AllItems.instance.ItemsInInventory[6].Single().name);
        Assert.Equal(cheap.name.ToLower(), AllItems.instance.ItemsInInventory[3].Single().name);
    }

    [Fact]
    public void TheInventoryFiltersByTypeNamePriceAndPower()
    {
        // Three GPUs, a RAM stick and a CPU. ItemType option 0 lists all types and option N lists
        // type N - 1, so option 1 leaves the three GPUs.
        StartWith((0, 1), (0, 3), (0, 5), (1, 1), (5, 2));
        Assert.Equal(5, InventoryButtonsShown);

        Player.Pick("ItemType", 1);
        Assert.Equal(3, InventoryButtonsShown);
        Player.Type("SortName", "GeForce 88");
        Assert.Equal(2, InventoryButtonsShown);
        // The 8800 GT costs 249, so with the toggle off the price filter keeps parts up to 300 and
        // only it is left among the GeForce 88 names; once PriceAtMost is flipped, typing 300
        // again turns the comparison round and the 8800 GTX shows.
        Player.Type("SortPrice", "300");
        Assert.Equal(1, InventoryButtonsShown);
        Assert.NotNull(PartButton("GeForce 8800 GT"));
        Player.Toggle("PriceAtMost");
        Player.Type("SortPrice", "300");
        Assert.NotNull(PartButton("GeForce 8800 GTX"));
        // Cancelling clears the name and price filters but keeps the type choice, so the three
        // GPUs are back.
        Player.Tap("CancelSorting");
        Assert.Equal(3, InventoryButtonsShown);
        Player.Pick("ItemType", 0);
        Player.Type("SortPower", "50");
        Assert.Equal(2, InventoryButtonsShown);
        Player.Toggle("PowerAtMost");
        Player.Type("SortPower", "60");
        Assert.Equal(3, InventoryButtonsShown);
    }

    [Fact]
    public void APCTapSelectsItASecondExpandsItAndTheArrowsCycle()
    {
        // PC(1) keys belong to the second PC, which PC2Button selects as selectedPC 1; buttons
        // count from 1, indexes from 0.
        PlayerPrefs.SetString("PC(1)Name", "Office box");
        PlayerPrefs.SetFloat("PC(1)BTCMined", 3);
        PlayerPrefs.SetFloat("PC(1)Highscore", 1234);
        StartWith();

        Player.Tap("PC2Button");
        Assert.Equal(1, Inventory.selectedPC);
        Assert.Equal("Office box", Player.Find("PCName").GetComponent<InputField>().text);
        Assert.Equal("3", Shown("BTCMined"));
        Assert.Equal("1234", Shown("Highscore"));
        // Only the selected PC's slots are shown.
        Assert.NotNull(GameObject.Find("PC2Slots"));
        Assert.Null(GameObject.Find("PC1Slots"));
        // A second tap on the selected PC expands it: half a second later its panel is full size
        // and the PC is drawn at 1.5 times.
        Player.Tap("PC2Button");
        Player.Wait(0.5f);
        Assert.Equal(1, GameObject.Find("PC2Panel").transform.localScale.x);
        Assert.Equal(1.5f, GameObject.Find("PC2").transform.localScale.x);

        // The arrows wrap around the three PCs: 1 to 2 to 0, and back from 0 to 2.
        Player.Tap("NextPC");
        Assert.Equal(2, Inventory.selectedPC);
        Player.Tap("NextPC");
        Assert.Equal(0, Inventory.selectedPC);
        Player.Tap("PreviousPC");
        Assert.Equal(2, Inventory.selectedPC);
        Player.Type("PCName", "Gamer");
        // Tapping the background deselects (-1) and hides the slots; the name typed for PC 3 is
        // saved under PC(2)Name.
        Player.Tap("Background");
        Assert.Equal(-1, Inventory.selectedPC);
        Assert.Null(GameObject.Find("PC3Slots"));
        Assert.Equal("Gamer", PlayerPrefs.GetString("PC(2)Name"));
    }

    [Fact]
    public void PartsGoInInOrderAndThePCIsKept()
    {
        StartWith(WorkingPC);
        Player.Tap("PC1Button");
        // The board slot stays off until a case is in, so parts must go in case first.
        Assert.False(Player.Find("BoardSlot").GetComponent<Button>().interactable);

        InstallWorkingPC();

        // Opening PCInfo closes the part window opened from the GPU slot.
        Player.Tap("GPUSlot");
        Player.Tap("PCInfo");
        Assert.Null(GameObject.Find("PartWindow"));
        Item[] slots = AllItems.instance.ItemsInSlots[0].ToArray();
        // Slot i holds a part of type i for all seven slots.
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6 }, Enumerable.Range(0, 7).Where(i => slots[i] != null && slots[i].type == i));
        // StartWith set each bought price to the release price, so the budget is the sum of the
        // seven parts' prices, 857 $.
        Assert.Equal((60 + 130 + 183 + 60 + 45 + 130 + 249) + " $", Shown("Budget"));
        Assert.Equal((0 + 25 + 65 + 3 + 7 + 105) + " W", Shown("Power"));
        // Child 12 of the PC picture shows the case's sprite, from slot 6.
        Assert.Equal(slots[6].sprite, GameObject.Find("PC1").transform.GetChild(12).GetComponent<Image>().sprite);
        // Once the PC is full, the case and board slots are locked.
        Assert.False(Player.Find("CaseSlot").GetComponent<Button>().interactable);
        Assert.False(Player.Find("BoardSlot").GetComponent<Button>().interactable);
        // After Restart the board is still in its slot, under a lower-case name, and the shown
        // budget comes from buildBudget[0].
        Restart();

        Open(0);
        Player.Tap("PC1Button");
        Assert.Equal("asus p5b", GameObject.Find("BoardSlot").transform.GetChild(0).GetComponent<ItemFrame>().item.name);
        Assert.Equal(AllItems.instance.buildBudget[0] + " $", Shown("Budget"));
    }

    [Fact]
    public void RemovingPutsPartsBackAndReplacingSwapsThem()
    {
        StartWith(WorkingPC.Concat(new[] { (0, 1), (7, 1) }).ToArray());
        InstallWorkingPC();
        // Removing the skin hides child 15 of the PC picture and puts the skin back in the
        // inventory.
        Install("SkinSlot", "Carbon Skin");
        Player.Tap("SkinSlot");
        Player.Tap("Remove");
        Assert.False(GameObject.Find("PC1").transform.GetChild(15).gameObject.activeSelf);
        Assert.NotNull(PartButton("Carbon Skin"));

        // Installing into a filled slot swaps: the 7600 GT goes in, its OtherViewSprite is drawn,
        // and the 8800 GT returns to the inventory.
        Install("GPUSlot", "GeForce 7600 GT");
        Assert.Equal("geforce 7600 gt", AllItems.instance.ItemsInSlots[0][0].name);
        Assert.Same(((GPU)AllItems.instance.ItemsInSlots[0][0]).OtherViewSprite, GameObject.Find("PCs").GetComponent<RepresentPC>().PCOneParts[0].GetComponent<Image>().sprite);
        Assert.NotNull(PartButton("GeForce 8800 GT"));
        Player.Tap("GPUSlot");
        Player.Tap("Remove");
        // An emptied slot keeps an item of type -1 rather than null.
        Assert.Equal(-1, AllItems.instance.ItemsInSlots[0][0].type);
        Assert.NotNull(PartButton("GeForce 7600 GT"));

        Player.Tap("PC1Button");
        // RemoveAll empties every slot and returns all nine owned parts, seven of the working PC
        // and the two extras, leaving a budget of 0 $.
        Player.Tap("RemoveAll");
        Assert.All(AllItems.instance.ItemsInSlots[0], s => Assert.True(s == null || s.type == -1));
        Assert.Equal(9, AllItems.instance.ItemsInInventory.Sum(l => l.Count));
        Assert.Equal("0 $", Shown("Budget"));
    }

    [Fact]
    public void ASecondRAMStickGoesInTheFreeDIMMChosen()
    {
        StartWith(WorkingPC.Concat(new[] { (1, 2) }).ToArray());
        InstallWorkingPC();
        Install("RAMSlot", "Kingston ValueRAM 2GB DDR2-800");
        // Closing the DIMM choice cancels the insert: the second DIMM slot, index 7, stays empty
        // with type -1.
        Player.Tap("CloseSlotChoice");
        Player.Wait(0.5f);
        Assert.True(Player.ScaledAway(GameObject.Find("ChooseSlot").transform));
        Assert.Equal(-1, AllItems.instance.ItemsInSlots[0][7].type);

        // Insert again offers four DIMM choices; choice 2 puts the second stick in slot 7, beside
        // the first one in slot 1.
        Player.Tap("Insert");
        Assert.Equal(4, Host.Objects.Count(g => g.name == "SlotChoice" && g.activeSelf));
        Player.Tap("SlotChoice#2");

        Assert.Equal("kingston valueram 2gb ddr2-800", AllItems.instance.ItemsInSlots[0][7].name);
        Assert.Equal("kingston valueram 2gb ddr2-800", AllItems.instance.ItemsInSlots[0][1].name);
    }

    /// <summary>
    /// Each case installs the board with the given index, then taps a CPU (type 5) or RAM (type 1)
    /// part and says whether it fits: board 3 takes the Celeron 420 but not the Athlon 64 X2 4200+,
    /// and DDR3 RAM fits board 4 but not board 3.
    /// </summary>
    [Theory]
    [InlineData(5, 3, "Intel Celeron 420", true)]
    [InlineData(5, 3, "AMD Athlon 64 X2 4200+", false)]
    [InlineData(5, 5, "AMD Athlon 64 X2 4200+", true)]
    [InlineData(5, 2, "AMD Phenom 9600", true)]
    [InlineData(5, 5, "AMD Phenom II X4 955", true)]
    [InlineData(5, 7, "AMD Phenom 9600", false)]
    [InlineData(1, 3, "OCZ Platinum 2GB DDR3-1333", false)]
    [InlineData(1, 4, "OCZ Platinum 2GB DDR3-1333", true)]
    public void ACPUMustFitTheBoardsSocketAndRAMItsDIMMType(int type, int board, string part, bool fits)
    {
        StartWith((6, 1), (2, board), (5, 1), (5, 3), (5, 5), (5, 8), (1, 3));
        Player.Tap("PC1Button");
        Install("CaseSlot", "Cooler Master Centurion 5");
        // Boards are named through allItems[2][board - 1], as indexes count from 1.
        Install("BoardSlot", AllItems.instance.allItems[2][board - 1].name);
        Player.Tap(type == 5 ? "CPUSlot" : "RAMSlot");

        Player.Tap(PartButton(part));

        // A part that doesn't fit brings up CannotGoIn, and its inventory button is drawn with an
        // alpha other than 1.
        Assert.Equal(fits, GameObject.Find("CannotGoIn") == null);
        Assert.Equal(fits, PartButton(part).GetComponent<Image>().color.a == 1);
    }

    [Fact]
    public void WithoutACaseOnlyACaseOrSkinGoesInAndWithoutABoardNoCPU()
    {
        StartWith((6, 1), (5, 1), (4, 1), (7, 1));
        Player.Tap("PC1Button");
        // With no case, the PSU is refused while the skin is accepted.
        Player.Tap(PartButton("Antec Basiq 350W"));
        Assert.NotNull(GameObject.Find("CannotGoIn"));
        Player.Tap(PartButton("Carbon Skin"));
        Assert.Null(GameObject.Find("CannotGoIn"));

        Install("CaseSlot", "Cooler Master Centurion 5");
        // Option 0 shows every type again so the PSU and CPU buttons can be tapped.
        Player.Pick("ItemType", 0);
        Player.Tap(PartButton("Antec Basiq 350W"));
        Assert.Null(GameObject.Find("CannotGoIn"));
        // With a case but no board, the PSU fits and the CPU is refused.
        Player.Tap(PartButton("Intel Celeron 420"));
        Assert.NotNull(GameObject.Find("CannotGoIn"));
    }

    [Fact]
    public void ThePartWindowOffersWhatEachPartAllows()
    {
        StartWith(WorkingPC.Concat(new[] { (5, 3) }).ToArray());
        // A part tapped in the inventory offers selling but no Insert.
        Player.Tap(PartButton("GeForce 8800 GT"));
        Assert.NotNull(GameObject.Find("SellFromInventory"));
        Assert.Null(GameObject.Find("Insert"));
        Assert.Equal("112", Player.Find("SpecValue#3").GetComponent<Text>().text);
        InstallWorkingPC();

        // An installed GPU offers overclocking and removal; the disk offers no overclock.
        Player.Tap("GPUSlot");
        Assert.NotNull(GameObject.Find("Overclock"));
        Assert.NotNull(GameObject.Find("Remove"));
        Player.Tap("DiskSlot");
        Assert.Null(GameObject.Find("Overclock"));
        Assert.Equal("80 GB", Player.Find("SpecValue#2").GetComponent<Text>().text);
        Player.Pick("ItemType", 0);
        // This AMD CPU doesn't fit the working PC's board, so it is refused and the picture
        // background turns red.
        Player.Tap(PartButton("AMD Athlon 64 X2 4200+"));
        Assert.NotNull(GameObject.Find("CannotGoIn"));
        Assert.Equal(new Color(1, 0, 0), GameObject.Find("PictureBack").GetComponent<Image>().color);

        // Calling PartUninsertableSpecs directly shows the part in the window without the
        // Overclock option.
        GameObject.Find("PartSpecs").GetComponent<SpecsManager>().PartUninsertableSpecs(PartButton("AMD Athlon 64 X2 4200+"));
        Assert.Null(GameObject.Find("Overclock"));
        Assert.Equal("amd athlon 64 x2 4200+", GameObject.Find("Picture").GetComponent<ItemFrame>().item.name);
    }

    [Fact]
    public void TheInventoryWindowClosesAndOpens()
    {
        Open(0);
        Player.Tap("CloseInventory");
        Player.Wait(0.5f);
        // Half a second after closing, the window is scaled away; reopening brings it back to full
        // size.
        Assert.True(Player.ScaledAway(GameObject.Find("ItemWindow").transform));

        Player.Tap("OpenInventory");
        Player.Wait(0.5f);
        Assert.Equal(1, GameObject.Find("ItemWindow").transform.localScale.x);
    }

    [Fact]
    public void TheMuteButtonFlipsTheSoundAndKeepsTheChoice()
    {
        Open(0);
        // Muting pauses AudioListener and swaps the button to the Muted sprite; the choice
        // survives Restart and is stored in muted, which is 0 once unmuted.
        Player.Tap("Mute");
        Assert.True(AudioListener.pause);
        Assert.Equal("Muted", Player.Find("Mute").GetComponent<Image>().sprite.name);
        Restart();

        Open(0);
        Assert.True(AudioListener.pause);
        Player.Tap("Mute");
        Assert.False(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("muted"));
    }

    [Fact]
    public void TheTutorialShowsItsPagesInOrderThenCloses()
    {
        Open(0);
        // The tutorial has four pages: InventoryHint shows only on the second, and the fourth
        // NextPage closes it together with Tint.
        Player.Tap("Info");
        Assert.Equal("Buy parts in the shop.\nThey come in crates: tap the crate to open it.", Shown("TutorialText"));
        Player.Tap("NextPage");
        Assert.StartsWith("Tap a PC", Shown("TutorialText"));
        Assert.NotNull(GameObject.Find("InventoryHint"));
        Player.Tap("NextPage");
        Assert.Null(GameObject.Find("InventoryHint"));
        Player.Tap("NextPage");
        Player.Tap("NextPage");
        Assert.Null(GameObject.Find("Tutorial"));
        Assert.Null(GameObject.Find("Tint"));
    }
}
