/*
 * Covers daily coin mining on the first PC, the monthly backup and its restore, the reset buttons
 * and the starter kit. StartMiningOn sets the date and puts the last benchmark far back so no
 * benchmark bonus applies, then builds the working PC and starts mining on it. Progress lives in
 * the BitcoinMine0 preference as a fraction of a coin. Each expected value is 0.001 plus DailyCoin
 * times the day's multiplier, checked to five decimals.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MiningAndBackupTests : BuildScreenTest
{
    /// <summary>A day's mining of the working PC's GeForce 8800 GT before its bonuses.</summary>
    const float DailyCoin = 0.00542795f;

    static void StartMiningOn(int year, int month, int day, params (int, int)[] parts)
    {
        SetDate(year, month, day);
        PlayerPrefs.SetInt("didBenchmarkDate", 20070101);
        StartWith(parts);
        InstallWorkingPC();
        Player.Tap("PC1Button");
        Player.Tap("MineBitcoins");
    }

    static float Progress { get { return PlayerPrefs.GetFloat("BitcoinMine0"); } }

    [Fact]
    public void AWorkingPCMinesEachDayAndAFullCoinCounts()
    {
        StartMiningOn(2008, 3, 10, WorkingPC);
        Assert.NotNull(GameObject.Find("CancelMining"));

        Player.Tap("NextDay");
        // With no spare power supply and no recent benchmark the multiplier is 1.1, and the slider
        // shows the same stored value.
        Assert.Equal(0.001f + DailyCoin * 1.1f, Progress, 5);
        Assert.Equal(Progress, Player.Find("MiningProgress").GetComponent<Slider>().value);

        // Progress is set near a whole coin and the scene reloaded, so the next day starts from
        // 0.999. Crossing 1 adds one coin and drops progress back to 0.001 instead of keeping the
        // remainder.
        PlayerPrefs.SetFloat("BitcoinMine0", 0.999f);
        Restart();
        Open(0);
        Player.Tap("NextDay");
        Assert.Equal(0.001f, Progress);
        Assert.Equal(1, AllItems.instance.Bitcoins);
        Assert.Equal("1", Shown("Bitcoins"));
        Assert.Equal(1, PlayerPrefs.GetFloat("PC(0)BTCMined"));

        Player.Tap("PC1Button");
        Player.Tap("CancelMining");
        Player.Tap("NextDay");
        // Once mining is cancelled a day adds nothing and progress reads 0.
        Assert.Equal(0, Progress);
    }

    [Theory]
    [InlineData(1, 1.03f)]
    [InlineData(2, 1.1f)]
    [InlineData(3, 1.15f)]
    [InlineData(4, 1.2f)]
    public void SparePowerSupplyWattsRaiseTheRate(int psu, float bonus)
    {
        StartMiningOn(2008, 3, 10, WorkingPC.Concat(new[] { (4, psu) }).ToArray());
        // psu is one-based, so row 2 installs allItems[4][1]; rows 1 to 4 map onto the multipliers
        // 1.03, 1.1, 1.15 and 1.2.
        Install("PSUSlot", AllItems.instance.allItems[4][psu - 1].name);

        Player.Tap("NextDay");

        Assert.Equal(0.001f + DailyCoin * bonus, Progress, 5);
    }

    [Theory]
    [InlineData(20080308, 2008, 3, 10, 1.6f)]
    [InlineData(20080228, 2008, 3, 2, 1.6f)]
    [InlineData(20080305, 2008, 3, 10, 1.1f)]
    public void ARecentBenchmarkAddsHalfAgain(int benchmarkDate, int year, int month, int day, float bonus)
    {
        // Mining starts the day before the target, then the benchmark date is set and the scene
        // reopened so the build screen loads it. A benchmark on 3-8 or 2-28 counts for the step to
        // 3-10 or 3-2 and adds 0.5, giving 1.1 + 0.5 = 1.6; one on 3-5 adds nothing.
        StartMiningOn(year, month, day - 1, WorkingPC);
        PlayerPrefs.SetInt("didBenchmarkDate", benchmarkDate);
        Restart();
        Open(0);

        Player.Tap("NextDay");

        Assert.Equal(0.001f + DailyCoin * bonus, Progress, 5);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(3)]
    public void APCWithoutAGraphicsCardRAMOrDiskCannotMine(int missing)
    {
        StartWith(WorkingPC);
        InstallWorkingPC();
        // missing picks the slot to empty by index; the board slot at index 2 is in the array but
        // used by no row.
        Player.Tap(new[] { "GPUSlot", "RAMSlot", "BoardSlot", "DiskSlot" }[missing]);
        Player.Tap("Remove");

        Player.Tap("PC1Button");

        Assert.Null(GameObject.Find("MineBitcoins"));
    }

    [Fact]
    public void TheMonthlyBackupBringsBackTheEarlierState()
    {
        SetDate(2008, 1, 31);
        StartWith((0, 1), (5, 1));
        Player.Tap("Backup");
        Assert.Equal("你还没有备份。 备份每个月的第一天完成", Shown("BackupInfo"));
        AllItems.instance.money = 500;
        AllItems.instance.Bitcoins = 2;
        // Stepping from January 31 to February 1 takes the backup with money 500 and 2 coins. The
        // later saved money, the sale and the second day are what loading the backup must undo.
        Player.Tap("NextDay");
        AllItems.instance.money = 20;
        AllItems.instance.SaveMoney();
        Player.Tap(PartButton("GeForce 7600 GT"));
        Player.Tap("SellFromInventory");
        Player.Tap("ConfirmSell");
        Player.Tap("NextDay");

        Player.Tap("Backup");
        Assert.StartsWith("Do you want to load a backup of: 2008-2-1", Shown("BackupInfo"));
        Player.Tap("LoadBackup");

        Assert.Equal(500, AllItems.instance.money);
        Assert.Equal(2, AllItems.instance.Bitcoins);
        Assert.Equal(2, AllItems.instance.ItemsInInventory.Sum(l => l.Count));
        Assert.Equal("2008-2-1", Shown("Date"));
    }

    [Fact]
    public void ResetsClearProgressPCSpecsAndBitcoins()
    {
        PlayerPrefs.SetString("PC(0)Name", "Mine");
        PlayerPrefs.SetFloat("PC(0)Highscore", 900);
        StartWith(WorkingPC);
        InstallWorkingPC();
        AllItems.instance.Bitcoins = 4;

        Player.Tap("ResetBitcoins");
        Assert.Equal(0, AllItems.instance.Bitcoins);
        Player.Tap("ResetPCSpecs");
        Assert.Equal(" ", PlayerPrefs.GetString("PC(0)Name"));
        Assert.Equal(0, PlayerPrefs.GetFloat("PC(0)Highscore"));
        Player.Tap("ResetProgress");

        Assert.Equal(350, AllItems.instance.money);
        Assert.Equal("350$", Shown("Cash"));
        Assert.Empty(AllItems.instance.ItemsInInventory.SelectMany(l => l));
        Assert.All(AllItems.instance.ItemsInSlots[0], s => Assert.True(s == null || s.type == -1));
        Assert.Equal("2008-1-1", Shown("Date"));
        // After ResetProgress the first PC still has 13 slots, each empty or of type -1.
        Assert.Equal(13, AllItems.instance.ItemsInSlots[0].Count);
    }

    [Fact]
    public void TheStarterKitGivesOnePartOfEachKindAndMoney()
    {
        Open(0);
        AllItems.instance.money = 10;

        Player.Tap("StarterKit");

        Assert.Equal(1010, AllItems.instance.money);
        // Seven categories get one part and the last gets two, so nine inventory objects appear,
        // and 10 + 1000 = 1010.
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 2 }, AllItems.instance.ItemsInInventory.Select(l => l.Count));
        Assert.Equal(9, Host.Objects.Count(g => g.name == "InvPart(Clone)"));
        Assert.Equal("1010$", Shown("Cash"));
    }
}
