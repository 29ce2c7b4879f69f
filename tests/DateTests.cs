/*
 * Drives the game's calendar through scene loads and NextDay taps. It then checks the shown date
 * text and what each day change writes to PlayerPrefs: the month's event array, the backup month
 * and year, the restock counter and the benchmark flags. StartOn writes the date before opening
 * scene 0, because Open runs that scene's first frame, which reads the date.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DateTests : GameTest
{
    static string Shown { get { return GameObject.Find("Date").GetComponent<Text>().text; } }

    static void StartOn(int year, int month, int day)
    {
        SetDate(year, month, day);
        Open(0);
    }

    [Fact]
    public void ANewGameStartsOnTheFirstOf2008AndTheNextDayButtonMovesItOn()
    {
        Open(1);
        Assert.Equal("2008-1-1", Shown);
        // Scene 1 shows the date but has no NextDay button; only scene 0 has it.
        Assert.Null(GameObject.Find("NextDay"));
        Open(0);
        Assert.Equal("2008-1-1", Shown);

        Player.Tap("NextDay");

        Assert.Equal("2008-1-2", Shown);
        // Restart keeps the saves, so the advanced date must come back from storage.
        Restart();
        Open(0);
        Assert.Equal("2008-1-2", Shown);
    }

    [Fact]
    public void TheMonthEndRollsOverAndMakesTheMonthlyBackup()
    {
        StartOn(2008, 2, 28);
        AllItems.instance.money = 777;

        Player.Tap("NextDay");

        Assert.Equal("2008-3-1", Shown);
        // With 32 entries the day of the month indexes the array directly, and entry 0 stays
        // unused.
        Assert.Equal(32, PlayerPrefsX.GetIntArray("MonthEvents").Length);
        Assert.Equal(3, PlayerPrefs.GetInt("BckpMonth"));
        Assert.Equal(777, AllItems.instance.LoadFloat(0, "(BCKP)CSH"));
    }

    [Fact]
    public void TheYearEndRollsOver()
    {
        StartOn(2008, 12, 31);

        Player.Tap("NextDay");

        Assert.Equal("2009-1-1", Shown);
        Assert.Equal(2009, PlayerPrefs.GetInt("BckpYear"));
    }

    [Fact]
    public void EachMonthHasWeeklyLocalContestsAndOneBigContest()
    {
        StartOn(2008, 4, 30);
        Player.Tap("NextDay");

        int[] events = PlayerPrefsX.GetIntArray("MonthEvents");
        Assert.Equal(0, events[0]);
        // Codes 101 to 104 mark the single big contest, 1 to 11 the weekly local ones, and 0 a day
        // without a contest.
        Assert.Single(events, e => e >= 101 && e <= 104);
        Assert.InRange(events.Count(e => e >= 1 && e <= 11), 3, 5);
        Assert.All(events, e => Assert.True(e == 0 || e <= 11 || e >= 101 && e <= 104));
        Assert.Equal(events[1], PlayerPrefs.GetInt("dayEvent"));
    }

    [Fact]
    public void TheRestockCountsDownFromSevenAndOrdersNewParts()
    {
        StartOn(2008, 1, 1);
        PlayerPrefsX.SetBool("GenerateNewParts", false);

        // In a new game the counter starts at 7, so six days leave 7 - 6 = 1. The seventh day
        // resets it to 7 and raises the flag.
        for (int i = 0; i < 6; i++) Player.Tap("NextDay");
        Assert.Equal(1, PlayerPrefs.GetInt("daysuntilrestock"));
        Assert.False(PlayerPrefsX.GetBool("GenerateNewParts"));

        Player.Tap("NextDay");
        Assert.Equal(7, PlayerPrefs.GetInt("daysuntilrestock"));
        Assert.True(PlayerPrefsX.GetBool("GenerateNewParts"));
    }

    [Fact]
    public void ADayPassesOnTheReturnFromABenchmark()
    {
        // Opening scene 0 with the NextDay flag set advances one day, records the date before the
        // advance as yyyymmdd and clears the flag.
        PlayerPrefsX.SetBool("NextDay", true);
        StartOn(2008, 5, 10);

        Assert.Equal("2008-5-11", Shown);
        Assert.Equal(20080510, PlayerPrefs.GetInt("didBenchmarkDate"));
        Assert.False(PlayerPrefsX.GetBool("NextDay"));
    }
}
