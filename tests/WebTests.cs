/*
 * Covers the e-shop in scene 4 and the mail in scene 5. OpenEshopOn sets the date before opening
 * so the offer list uses it. Shown keeps only active texts for which Player.ScaledAway is false.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WebTests : GameTest
{
    static string[] Shown(string name)
    {
        return Host.Objects.Where(g => g.name == name && g.activeInHierarchy && !Player.ScaledAway(g.transform))
            .Select(g => g.GetComponent<Text>().text).ToArray();
    }

    static void OpenEshopOn(int year, int month, int day)
    {
        SetDate(year, month, day);
        Open(4);
    }

    [Fact]
    public void EachCategoryListsItsReleasedPartsCheapestFirst()
    {
        OpenEshopOn(2008, 6, 20);

        Player.Tap("GPUs");
        string[] gpus = Shown("OfferName");
        Assert.Equal(new[] { "GeForce 7600 GT", "Radeon X1950 Pro", "GeForce 8600 GT", "GeForce 8800 GT", "GeForce 8800 GTX", "GeForce GTX 280" }, gpus);
        double[] prices = Shown("OfferPrice").Select(p => double.Parse(p.TrimEnd('$'))).ToArray();
        // Prices are parsed after trimming the dollar sign and must already be in ascending order.
        Assert.Equal(prices.OrderBy(p => p), prices);
        Assert.Equal(gpus.Length, Shown("Shipping").Length);
        Assert.Equal("运送 2 天", Shown("Shipping")[0]);
        // The worked price of the cheapest offer is 199 * 0.2 * 1.2 = 47.76, compared to four
        // decimals.
        Assert.Equal(199 * 0.2 * 1.2, prices[0], 4);
        Assert.StartsWith("显存: 256 MB", Shown("Specs")[0]);

        Player.Tap("PSUs");
        Assert.Equal(4, Shown("OfferName").Length);
        Assert.DoesNotContain("GeForce 7600 GT", Shown("OfferName"));
        // Switching to PSUs hides the VRAM filter and shows the power filter.
        Assert.Null(GameObject.Find("VRAMFilter"));
        Assert.NotNull(GameObject.Find("PSUPowerFilter"));
    }

    [Theory]
    [InlineData(2009, 1, 1, true)]
    [InlineData(2010, 1, 1, false)]
    public void CPUsAreListedOnlyWithinThreeYearsOfTheirRelease(int year, int month, int day, bool listed)
    {
        OpenEshopOn(year, month, day);

        Player.Tap("CPUs");

        // One CPU drops out between the 2009 and 2010 dates, while the other stays listed on both.
        Assert.Equal(listed, Shown("OfferName").Contains("Intel Core 2 Duo E6300"));
        Assert.Contains("Intel Core 2 Duo E8400", Shown("OfferName"));
    }

    [Fact]
    public void TheListChangesAsDaysPass()
    {
        OpenEshopOn(2008, 6, 24);
        Player.Tap("GPUs");
        Assert.DoesNotContain("Radeon HD 4850", Shown("OfferName"));

        // Changing the day in PlayerPrefs and tapping GPUs again rebuilds the list without
        // reopening the scene: June 25 adds one offer, so six becomes seven.
        PlayerPrefs.SetInt("day", 25);
        Player.Tap("GPUs");

        Assert.Contains("Radeon HD 4850", Shown("OfferName"));
        Assert.Equal(7, Shown("OfferName").Length);
    }

    [Fact]
    public void LettersOpenShowTheirRequestsAndStayDeleted()
    {
        // The saved parts1 list, split on newlines, is what the shipping letter's message lists,
        // one part per line.
        PlayerPrefs.SetString("parts1", "GeForce 8800 GT\nIntel Core 2 Duo E8400");
        Open(5);

        Player.Tap("Letter");
        Assert.Equal("Hi, I need a gaming PC for my son. Can you build one?", Shown("Message").Single());
        Assert.Equal("我将支付: 900 $", Shown("Pay").Single());
        Assert.Equal("最小 GPU 显存: 512 MB", Shown("GPUMemory").Single());
        Assert.Equal("最小 CPU 频率: 2.4 Ghz", Shown("CPUClock").Single());
        Assert.Equal("最小数据存储: 1 TB", Shown("Storage").Single());

        Player.Tap("Letter#2");
        Assert.Equal("嗨，你的航运在这里。 看看我们带来了什么\n\nGeForce 8800 GT\nIntel Core 2 Duo E8400\n", Shown("Message").Single());
        Assert.Empty(Shown("GPUMemory"));
        Assert.Equal(1, PlayerPrefs.GetInt("LetterRead1"));

        // After the second letter is deleted two remain. On return the titles are listed, and the
        // first letter is drawn at alpha 0.5.
        Player.Tap("DeleteLetter#2");
        Assert.Empty(Shown("Pay"));
        Assert.Equal(2, Host.Objects.Count(g => g.name == "Letter"));
        Player.Tap("MainLoad");
        Open(5);
        Assert.Equal(new[] { "Hi, I need a gaming PC for my son", "Welcome to your new workshop" }, Shown("LetterTitle"));
        Assert.Equal(0.5f, Player.Find("Letter").GetComponent<Image>().color.a);
    }

    [Theory]
    [InlineData(999, "最小数据存储: 999 GB")]
    [InlineData(1000, "最小数据存储: 1 TB")]
    [InlineData(2500, "最小数据存储: 2 TB")]
    public void StorageRequestsBelowAThousandAreInGigabytes(int storage, string shown)
    {
        Open(5);
        letter mail = Player.Find("Letter#3").GetComponent<letter>();
        // The storage request is set on the third letter's component before it is opened. Whole
        // thousands are shown in TB with the rest dropped, so 2500 reads 2 TB, and values under
        // 1000 stay in GB.
        mail.moreRequests3 = storage;

        Player.Tap("Letter#3");

        Assert.Equal(shown, Shown("Storage").Single());
    }
}
