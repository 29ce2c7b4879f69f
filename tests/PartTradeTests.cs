/*
 * Covers selling parts and overclocking them. The sale tests place a part bought on a given date
 * at price 200 and compare the payout text: within seven days the 200 comes back, and later half
 * the market price, 124.5, is paid. The overclock tests open the window from an installed slot and
 * read its chance and power texts as the clock or slider changes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartTradeTests : BuildScreenTest
{
    /// <summary>Owns a GPU bought on a date and opens the sell window of it on another date.</summary>
    static void SellGPUBoughtOn(int buyDate, int year, int month, int day)
    {
        SetDate(year, month, day);
        StartWith((0, 5));
        AllItems.instance.ItemsInInventory[0][0].buyDate = buyDate;
        AllItems.instance.ItemsInInventory[0][0].boughtPrice = 200;
        Player.Tap(PartButton("GeForce 8800 GT"));
        Player.Tap("SellFromInventory");
    }

    [Theory]
    [InlineData(20080305, 2008, 3, 12, "200")]
    [InlineData(20080305, 2008, 3, 13, "124.5")]
    [InlineData(20080128, 2008, 2, 4, "200")]
    [InlineData(20080127, 2008, 2, 4, "124.5")]
    [InlineData(20071228, 2008, 1, 3, "200")]
    [InlineData(20070601, 2008, 3, 1, "124.5")]
    public void APartIsPaidBackWithinSevenDaysElseHalfTheMarketPrice(int buyDate, int year, int month, int day, string payout)
    {
        // In the worked rows, March 5 to 12 is seven days and pays 200, while March 5 to 13 is
        // eight days and pays 124.5. January 28 to February 4 is seven days across a month end,
        // and December 28 to January 3 is six days across a year end.
        SellGPUBoughtOn(buyDate, year, month, day);

        Assert.Equal("你会得到的: " + payout + " $", Shown("Payout"));
    }

    [Fact]
    public void SellingFromTheInventoryPaysAndRemovesThePart()
    {
        // The part is bought the same day, so the full 200 is paid. The restart checks that both
        // the money and the emptied inventory were saved.
        SellGPUBoughtOn(20080101, 2008, 1, 1);
        float money = AllItems.instance.money;

        Player.Tap("ConfirmSell");

        Assert.Equal(money + 200, AllItems.instance.money);
        Assert.Empty(AllItems.instance.ItemsInInventory[0]);
        Assert.DoesNotContain(Host.Objects, g => g.name == "InvPart(Clone)");
        Restart();
        Open(0);
        Assert.Equal(money + 200, AllItems.instance.money);
        Assert.Empty(AllItems.instance.ItemsInInventory[0]);
    }

    [Fact]
    public void SellingFromASlotEmptiesItAndStopsTheMining()
    {
        StartWith(WorkingPC);
        InstallWorkingPC();
        Player.Tap("PC1Button");
        Player.Tap("MineBitcoins");
        float money = AllItems.instance.money;
        Player.Tap("GPUSlot");
        Player.Tap("Sell");
        // Cancelling the sale window leaves the money untouched.
        Player.Tap("CancelSell");
        Assert.Equal(money, AllItems.instance.money);

        Player.Tap("GPUSlot");
        Player.Tap("Sell");
        Player.Tap("ConfirmSell");

        // A slot sale pays 249, twice the 124.5 of a late inventory sale. The slot turns into type
        // -1, mining stops and the frame loses its item.
        Assert.Equal(money + 249, AllItems.instance.money);
        Assert.Equal(-1, AllItems.instance.ItemsInSlots[0][0].type);
        Assert.Null(GameObject.Find("MiningProgress"));
        Assert.Null(GameObject.Find("GPUSlot").transform.GetChild(0).GetComponent<ItemFrame>().item);
    }

    [Fact]
    public void ASafeOverclockRaisesTheClockAndPower()
    {
        StartWith(WorkingPC);
        InstallWorkingPC();
        Player.Tap("GPUSlot");
        Player.Tap("Overclock");
        Assert.Equal("600", Player.Find("OCAmount").GetComponent<InputField>().text);
        Assert.Equal("100%", Shown("OCChance"));
        Assert.Equal("Overclocking board: higher limit", Shown("OCBoost"));

        Player.Type("OCAmount", "616");
        Assert.Equal("90%", Shown("OCChance"));
        // This is integer arithmetic: 16 * 40 / 100 is 640 / 100 = 6, so 616 shows 105 + 6 = 111
        // W.
        Assert.Equal((105 + 16 * 40 / 100) + " W", Shown("OCPower"));
        Player.Slide("OCSlider", 0);
        // With the slider back at 0 the confirmed clock is 600 and the win message shows; the
        // reload keeps that clock.
        Player.Tap("ConfirmOverclock");

        GPU gpu = (GPU)AllItems.instance.ItemsInSlots[0][0];
        Assert.Equal(600, gpu.ClockSpeed);
        Assert.NotNull(GameObject.Find("OCWon"));
        Restart();
        Open(0);
        Assert.Equal(600, ((GPU)AllItems.instance.ItemsInSlots[0][0]).ClockSpeed);
    }

    [Theory]
    [InlineData("CPUSlot", 120, "80%", "91 W")]
    [InlineData("RAMSlot", 350, "13%", "13 W")]
    public void TheChanceFallsWithTheOverclockAndThePowerRises(string slot, int overclock, string chance, string power)
    {
        StartWith(WorkingPC);
        InstallWorkingPC();
        Player.Tap(slot);
        Player.Tap("Overclock");

        Player.Slide("OCSlider", overclock);

        Assert.Equal(chance, Shown("OCChance"));
        Assert.Equal(power, Shown("OCPower"));
    }

    [Fact]
    public void AnOverclockWithNoChanceLosesThePart()
    {
        StartWith(WorkingPC);
        InstallWorkingPC();
        Player.Tap("CPUSlot");
        Player.Tap("Overclock");
        Player.Slide("OCSlider", 600);
        Assert.Equal("0%", Shown("OCChance"));

        // At 0% the CPU in slot 5 is lost: the slot becomes type -1 and the part does not return
        // to inventory list 5.
        Player.Tap("ConfirmOverclock");

        Assert.Equal(-1, AllItems.instance.ItemsInSlots[0][5].type);
        Assert.NotNull(GameObject.Find("OCLost"));
        Assert.DoesNotContain(AllItems.instance.ItemsInInventory[5], p => p.name == "intel core 2 duo e6300");
    }
}
