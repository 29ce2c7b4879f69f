/*
 * Checks scene changes, the menu animation, link buttons and the benchmark button by tapping
 * buttons and advancing time with Player.Wait. Link buttons report what they open as "open" lines
 * on the console, which Printed captures. Scene reads the active scene's build index.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class NavigationTests : GameTest
{
    static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }

    /// <summary>Taps the named buttons and returns what they printed.</summary>
    static string Printed(params string[] buttons)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is redirected only while tapping and is restored in finally, so a failing
        // tap still leaves later output on the real console.
        Console.SetOut(output);
        try { foreach (string button in buttons) Player.Tap(button); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void TheIntroMovesTheLogoOpensTheShopAndItsButtonsOpenAddresses()
    {
        Open(Scenes.Intro);
        Transform logo = GameObject.Find("Logo").transform;
        // The links are tapped before any waiting because the intro has left for scene 1 by 2.5
        // seconds.
        string output = Printed("Facebook", "Twitter", "TALNEZO");

        Player.Wait(1);
        Assert.InRange(logo.localPosition.y, 35, 45);
        Assert.Equal(Scenes.Intro, Scene);
        Player.Wait(1.5f);
        Assert.Equal(1, Scene);
        Assert.Contains("open https://www.facebook.com/", output);
        Assert.Contains("open https://twitter.com/", output);
        Assert.Contains("open http://www.samplestudio.example/", output);
    }

    [Fact]
    public void TheBuildScreensLinksOpenTheGamesAddresses()
    {
        Open(0);

        string output = Printed("Rate", "Facebook", "StudioWebsite", "GameWebsite");

        // Distinct drops repeated lines, so the count is 4 only if all four buttons open different
        // addresses.
        Assert.Equal(4, output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Distinct().Count(line => line.StartsWith("open http")));
    }

    [Fact]
    public void TheMenuOpensAndClosesWithItsAnimation()
    {
        Open(1);
        Player.Tap("Menu");
        Transform list = GameObject.Find("MenuList").transform;
        Player.Wait(0.5f);
        Assert.Equal(1, list.localScale.y);

        Player.Tap("CloseMenu");
        Player.Wait(0.5f);
        // Half a second after CloseMenu the list object is inactive, not merely shrunk.
        Assert.False(list.gameObject.activeSelf);
    }

    [Fact]
    public void EveryScreenIsReachedAndLeft()
    {
        Open(1);
        Player.Tap("Menu");
        Player.Tap("Build");
        Assert.Equal(1, Scene);
        // Build switches to scene 0 only after a second. By then the door's Open flag is already
        // set, and the door is gone 1.5 seconds later.
        Player.Wait(1);
        Assert.Equal(0, Scene);
        Assert.True(GameObject.Find("DoorL").GetComponent<Animator>().GetBool("Open"));
        Player.Wait(1.5f);
        Assert.Null(GameObject.Find("DoorL"));

        // Each path goes through the menu to a scene other than 0, and MainLoad must bring it back
        // to scene 0 before the next path starts.
        foreach (string[] path in new[] { new[] { "Web", "Eshop" }, new[] { "Web", "Events" }, new[] { "Web", "DarkWeb" }, new[] { "Web", "EMail" }, new[] { "Email" } })
        {
            Player.Tap("Menu");
            foreach (string button in path) Player.Tap(button);
            Assert.NotEqual(0, Scene);
            Player.Tap("MainLoad");
            Assert.Equal(0, Scene);
        }
        Player.Tap("Menu");
        Player.Tap("Store");
        Player.Wait(1);
        Assert.Equal(1, Scene);
        Player.Tap("Menu");
        Player.Tap("Quit");
        Assert.True(Host.QuitRequested);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(1, true)]
    [InlineData(11, true)]
    [InlineData(12, false)]
    [InlineData(101, true)]
    [InlineData(104, true)]
    [InlineData(105, false)]
    public void TheBenchmarkButtonIsEnabledOnlyOnAContestDay(int eventCode, bool enabled)
    {
        SetDate(2008, 3, 2);
        // Today is March 2, so only entry 2 matters. In the rows, codes 1 to 11 and 101 to 104
        // enable the button while 0, 12 and 105 do not, and an enabled button opens scene 2.
        var events = new int[32];
        events[2] = eventCode;
        PlayerPrefsX.SetIntArray("MonthEvents", events);
        Open(0);
        Player.Tap("Menu");

        Assert.Equal(enabled, Player.Find("Benchmark").GetComponent<Button>().interactable);
        if (enabled)
        {
            Player.Tap("Benchmark");
            Assert.Equal(2, Scene);
        }
    }
}
