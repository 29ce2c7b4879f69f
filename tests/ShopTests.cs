/*
 * Checks the shop scene: how a first start fills and saves the stock, which parts are on sale by
 * release date, how prices fall with time, the restock notice and buying. Shown here returns the
 * text of every active object with a given name, since the shop lists many entries under one name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    static string[] Shown(string name)
    {
        return Host.Objects.Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<Text>().text).ToArray();
    }

    [Fact]
    public void AFirstStartStocksTheShopWithReleasedPartsAtTheirPricesAndKeepsIt()
    {
        Open(1);

        var stock = AllItems.instance.ItemsInStock;
        // With no date set the game starts on 2008-1-1. So every stocked part is released by
        // 20080101, and each non-empty category holds 1 to 4 parts.
        Assert.All(stock.SelectMany(s => s), part => Assert.True(part.releaseDate <= 20080101));
        Assert.All(stock.Where(s => s.Count > 0), s => Assert.InRange(s.Count, 1, 4));
        Item first = stock.First(s => s.Count > 0)[0];
        Assert.Contains(first.name, Shown("PartName"));
        Assert.Contains("价格: " + first.currentPrice, Shown("PartPrice"));
        string[] names = Shown("PartName");
        // The stock is written to IST0.dat in the data folder. After the restart the same names
        // appear, so the stock is loaded rather than drawn again.
        Assert.True(File.Exists(Path.Combine(DataPath, "IST0.dat")));
        Restart();

        Open(1);

        Assert.Equal(names, Shown("PartName"));
    }

    [Fact]
    public void OnlyPartsReleasedByTodayAreOnSale()
    {
        SetDate(2008, 6, 20);
        Open(1);

        string[] gpus = AllItems.instance.AvailableItems[0].Select(p => p.name).ToArray();
        Assert.Contains("GeForce GTX 280", gpus);
        Assert.DoesNotContain("Radeon HD 4850", gpus);
        Assert.DoesNotContain("Radeon HD 5870", gpus);
    }

    [Theory]
    [InlineData(2008, 6, 1000)]
    [InlineData(2008, 7, 800)]
    [InlineData(2009, 8, 400)]
    [InlineData(2009, 12, 400)]
    [InlineData(2010, 1, 200)]
    [InlineData(2015, 1, 200)]
    public void ThePriceDropsAStepEverySixMonthsUpToFourSteps(int year, int month, double price)
    {
        PlayerPrefs.SetInt("year", year);
        PlayerPrefs.SetInt("month", month);
        // Only the year and month are set, counted from January 2008. Six months gives one step of
        // 200 (800), 19 months three steps (400) and 24 months four steps (200), and 2015 shows
        // the price falls no lower.
        var part = new Item { releasePrice = 1000, releaseDate = 20080115 };

        part.GetNewerPrice();

        Assert.Equal(price, part.currentPrice);
    }

    [Fact]
    public void AnEmptyCategoryShowsItsRestockNotice()
    {
        PlayerPrefs.SetInt("daysuntilrestock", 3);
        Open(1);
        var stock = AllItems.instance.ItemsInStock[7];
        Player.Tap("Skins");
        // Each pass taps the Part(Clone) numbered by the count of active ones, so it follows the
        // list as buying shrinks it, until category 7 is empty.
        while (stock.Count > 0)
        {
            Player.Tap("Part(Clone)#" + Host.Objects.Count(g => g.name == "Part(Clone)" && g.activeInHierarchy));
            Player.Tap("Buy");
        }

        Assert.Contains("Restock in 3 days", Shown("Restock"));
    }

    [Fact]
    public void BuyingTakesTheMoneyAddsACrateAndRemovesThePartFromStock()
    {
        Open(1);
        AllItems.instance.money = 5000;
        Item part = AllItems.instance.ItemsInStock[5][0];
        int inStock = AllItems.instance.ItemsInStock[5].Count;
        Player.Tap("CPUs");
        // Part buttons are numbered across categories, so the total of the first five plus one
        // picks the first entry of stock list 5.
        Player.Tap("Part(Clone)#" + (AllItems.instance.ItemsInStock.Take(5).Sum(s => s.Count) + 1));
        Assert.Equal("费用: " + part.currentPrice, Shown("Price").Single());
        Assert.Equal("核心: ", Shown("SpecName")[2]);

        Player.Tap("Buy");

        Assert.Equal(5000 - (float)part.currentPrice, AllItems.instance.money);
        Assert.Equal(part.name, AllItems.instance.ItemsInBoxes.Single().name);
        // The crate's buyDate is today's 20080101, and the part window moves back once the
        // purchase is done.
        Assert.Equal(20080101, AllItems.instance.ItemsInBoxes.Single().buyDate);
        Assert.Equal(inStock - 1, AllItems.instance.ItemsInStock[5].Count);
        Assert.Equal("1", Shown("CrateCount").Single());
        Assert.False(GameObject.Find("PartWindow").GetComponent<MoveTowards>().moveforward);
        Restart();
        Open(1);
        Assert.Single(AllItems.instance.ItemsInBoxes);
        Assert.Equal(inStock - 1, AllItems.instance.ItemsInStock[5].Count);
    }

    [Fact]
    public void NothingIsBoughtWhenTheMoneyIsShort()
    {
        Open(1);
        Item part = AllItems.instance.ItemsInStock[5][0];
        // Money one below the price is enough for a refusal, and the money, crates and stock stay
        // as they were.
        AllItems.instance.money = (float)part.currentPrice - 1;
        Player.Tap("Part(Clone)#" + (AllItems.instance.ItemsInStock.Take(5).Sum(s => s.Count) + 1));

        Player.Tap("Buy");

        Assert.Equal((float)part.currentPrice - 1, AllItems.instance.money);
        Assert.Empty(AllItems.instance.ItemsInBoxes);
        Assert.Contains(part, AllItems.instance.ItemsInStock[5]);
    }
}
