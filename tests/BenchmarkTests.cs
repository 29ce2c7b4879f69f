/*
 * Drives the benchmark scene (scene 2) as a player. It covers the welcome window with the day's
 * event, budget limit and PC choice, the generated opponents and the boost mini-game. It also
 * covers the run with its ranking, prize and highscores, the ad reward and the per-event weighting
 * of part scores. Most tests enter through EnterWithWorkingPC, which fixes the date, owns and
 * installs the seven-part working PC, stores the event code under dayEvent and only then opens the
 * scene. From there they tap named objects through Player and read back texts, button states,
 * PlayerPrefs and the Benchmark component's scores.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BenchmarkTests : BuildScreenTest
{
    /// <summary>
    /// Looked up on every use, so it finds the Benchmark of whichever scene is open at the time.
    /// </summary>
    static Benchmark Bench { get { return GameObject.Find("Benchmark").GetComponent<Benchmark>(); } }

    /// <summary>Builds the working PC, then opens the benchmark on a day of the given event.</summary>
    static void EnterWithWorkingPC(int eventCode)
    {
        // The same date is the cut-off the opponent test checks release dates against, as
        // 20080601.
        SetDate(2008, 6, 1);
        StartWith(WorkingPC);
        InstallWorkingPC();
        // Written before Open(2) so the scene, as it starts, sees the event for the day.
        PlayerPrefs.SetInt("dayEvent", eventCode);
        Open(2);
    }

    [Fact]
    public void TheWelcomeWindowShowsTodaysEventAndThePCChoice()
    {
        // Only PC 2 has a stored name; the others are expected as "PC Nr.N " with a trailing
        // space. The highscore key carries the event code, 3 here.
        PlayerPrefs.SetString("PC(1)Name", "Second");
        PlayerPrefs.SetFloat("BenchHighscore3", 4321);
        EnterWithWorkingPC(3);

        Assert.Equal("测试最佳", Shown("EventTitle"));
        // The working PC's parts cost 60 + 130 + 183 + 60 + 45 + 130 + 249 = 857, above event 3's
        // limit of 450, so it does not qualify and Continue stays off.
        Assert.Equal("预算限额: 450 $", Shown("BudgetLimit"));
        Assert.Equal("你的预算: 857 $", Shown("YourBudget"));
        Assert.Equal("4321", Shown("EventHighscore"));
        Assert.Equal("13 $", Shown("Prize"));
        Assert.Equal("Logo6", Player.Find("Logo").GetComponent<Image>().sprite.name);
        Assert.Equal(new[] { "PC Nr.1 ", "Second", "PC Nr.3 " }, Player.Find("PCChoice").GetComponent<Dropdown>().options.Select(o => o.text));
        Assert.Equal("Your budget is too high", Shown("Qualify"));
        Assert.False(Player.Find("Continue").GetComponent<Button>().interactable);

        // Option 1 is PC 2, which has no parts, so a different reason is shown and Continue still
        // stays off.
        Player.Pick("PCChoice", 1);
        Assert.Equal("你的电脑不能工作", Shown("Qualify"));
        Assert.False(Player.Find("Continue").GetComponent<Button>().interactable);
        // MainLoad must be on screen, not scaled away, before it is tapped; it leads back to the
        // build screen, where Inventory exists.
        Assert.False(Player.ScaledAway(Player.Find("MainLoad").transform));
        Player.Tap("MainLoad");
        Assert.NotNull(GameObject.Find("Inventory"));
    }

    [Fact]
    public void AnotherPCChosenAfterGoingBackIsDrawnAndRunWithItsOwnParts()
    {
        SetDate(2008, 6, 1);
        // Enough parts for two working PCs plus a RAM stick, a case and a board: PC 1 gets two
        // sticks (the second in DIMM choice 2), PC 2 is a plain working PC and PC 3 has only a
        // case and board.
        StartWith(WorkingPC.Concat(WorkingPC).Concat(new[] { (1, 2), (6, 1), (2, 3) }).ToArray());
        InstallWorkingPC();
        Install("RAMSlot", "Kingston ValueRAM 2GB DDR2-800");
        Player.Tap("SlotChoice#2");
        InstallWorkingPC("PC2Button");
        Player.Tap("PC3Button");
        Install("CaseSlot", "Cooler Master Centurion 5");
        Install("BoardSlot", "ASUS P5B");
        PlayerPrefs.SetInt("dayEvent", 5);
        Open(2);
        // Continue then Back returns to the welcome window after one pass of setup, which is the
        // case the rest of the test checks.
        Player.Tap("Continue");
        Player.Tap("Back");

        // PC 3 has no CPU or GPU, so the active picture must show EmptySprite in both places
        // rather than PC 1's parts.
        Player.Pick("PCChoice", 2);
        RepresentPC2 picture = Host.Objects.Single(g => g.name == "PCPicture" && g.activeInHierarchy).GetComponent<RepresentPC2>();
        Assert.Same(picture.EmptySprite, picture.CPUSockets.Single(c => c.activeSelf).GetComponent<Image>().sprite);
        Assert.Same(picture.EmptySprite, picture.GPUs.Single(g => g.activeSelf).GetComponent<Image>().sprite);

        Player.Pick("PCChoice", 1);
        Player.Tap("Continue");
        Assert.Equal(5, GameObject.Find("PlayerParts").transform.childCount);
        Player.Tap("SkipBoost");
        // PC 2 has a single RAM stick, so the second-stick score is 0; any other value would come
        // from PC 1's second stick.
        Assert.Equal(0, Bench.ScoreRAM2);
    }

    [Fact]
    public void AWorkingPCWithinTheLimitQualifies()
    {
        EnterWithWorkingPC(5);

        // Event 5 sets no budget limit, so the 857 $ PC qualifies.
        Assert.Equal("预算限额:无限额", Shown("BudgetLimit"));
        Assert.Equal("You qualify", Shown("Qualify"));
        Assert.True(Player.Find("Continue").GetComponent<Button>().interactable);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(5)]
    public void OpponentsGetMatchingPartsOnSaleWithinTheLimit(int eventCode)
    {
        EnterWithWorkingPC(eventCode);

        // Empty opponent places are null and left out; five opponents are expected for both
        // events.
        Benchmark.Opponent[] opponents = Bench.Opponents.Where(o => o != null).ToArray();
        Assert.Equal(5, opponents.Length);
        foreach (Benchmark.Opponent o in opponents)
        {
            Component[] parts = { o.GPU, o.CPU, o.Motherboard, o.RAM, o.DATA, o.PSU };
            // Dates are compared as yyyymmdd numbers: 2007-12-24 becomes 2007 * 10000 + 12 * 100 +
            // 24 = 20071224, which must not pass the game date 20080601.
            Assert.All(parts, p => Assert.True(p.GetComponent<ReleaseDate>().year * 10000 + p.GetComponent<ReleaseDate>().month * 100 + p.GetComponent<ReleaseDate>().day <= 20080601));
            // A CPU fits when the sockets match exactly, or when an AM-socket CPU sits on a board
            // whose socket starts with AM2.
            Assert.True(o.CPU.Socket == o.Motherboard.CPUSocket || o.CPU.Socket.StartsWith("AM") && o.Motherboard.CPUSocket.StartsWith("AM2"));
            Assert.Equal(o.Motherboard.DIMMType, o.RAM.Type);
            if (eventCode == 1)
            {
                // Event 1 also keeps each opponent's budget between 1 and 300.
                Assert.InRange(o.Budget, 1, 300);
            }
        }
    }

    [Fact]
    public void ABoostFromTheMiniGameIsAppliedToThePart()
    {
        EnterWithWorkingPC(5);
        Player.Tap("Continue");
        Player.Tap("BoostGPU");
        Assert.Equal("geforce 8800 gt", Shown("PartTitle").ToLower());
        Assert.Equal("600 MHz ", Player.Find("InfoValue#2").GetComponent<Text>().text);

        Player.Tap("ContinueInfo");
        // The mini-game can appear under either of two names, so both are tried.
        GameObject game = GameObject.Find("MiniGame") ?? GameObject.Find("MiniGame2");
        // Setting the slider from code fires its onValueChanged, so the marker is placed at 0.5,
        // the middle, before StopMarker.
        game.GetComponentInChildren<Slider>().value = 0.5f;
        Player.Tap("StopMarker");

        Assert.Null(GameObject.Find("MiniGame") ?? GameObject.Find("MiniGame2"));
        // The middle gives the GPU's largest boost, shown as "+ 220", and BackToBoost is switched
        // off once the boost is used.
        Assert.Equal("+ 220", Player.Find("BoostAmount#2").GetComponent<Text>().text);
        Assert.False(Player.Find("BackToBoost").GetComponent<Button>().interactable);
        Player.Tap("ContinueInfo");
        Assert.NotNull(GameObject.Find("RewardWindow"));
    }

    /// <summary>
    /// Each case gives the part (2 for RAM, otherwise CPU), where the marker stops and the boost
    /// expected there: 220 at 0.5, 100 at 0.25 and -20 at 1.
    /// </summary>
    [Theory]
    [InlineData(2, 0.5, 220)]
    [InlineData(2, 1, -20)]
    [InlineData(6, 0.5, 220)]
    [InlineData(6, 0.25, 100)]
    public void TheBoostIsHighestAtTheMiddle(int part, float marker, int boost)
    {
        EnterWithWorkingPC(5);
        Player.Tap("Continue");
        Player.Tap(part == 2 ? "BoostRAM" : "BoostCPU");
        Player.Tap("ContinueInfo");
        GameObject game = GameObject.Find("MiniGame") ?? GameObject.Find("MiniGame2");
        game.GetComponentInChildren<Slider>().value = marker;

        Player.Tap("StopMarker");

        // The shown amount scales the boost by 150 for RAM or 100 for CPU, over 220. RAM at 0.5:
        // 150 * 22000 / 220 / 100 = 150, shown "+ 150". RAM at 1: 150 * -2000 / 220 / 100 ≈
        // -13.64, shown without a plus. CPU at 0.25: 100 * 10000 / 220 / 100 ≈ 45.45, divided by
        // 1000 and shown with three decimals as "+ 0.045".
        float amount = (part == 2 ? 150f : 100f) * (boost * 100) / 220 / 100;
        // RAM's amount is read from BoostAmount#3, the CPU's from BoostAmount#4.
        string shown = Player.Find("BoostAmount#" + (part == 2 ? 3 : 4)).GetComponent<Text>().text;
        Assert.Equal(part == 2 ? (amount > 0 ? "+ " : "") + (amount > 0 ? (int)amount + "" : amount.ToString()) : (amount > 0 ? "+ " : "") + (amount / 1000).ToString("F3"), shown);
    }

    [Fact]
    public void TheRunRanksThePlayerPaysThePrizeAndKeepsTheHighscores()
    {
        EnterWithWorkingPC(5);
        float money = AllItems.instance.money;
        Player.Tap("Continue");
        Player.Tap("SkipBoost");
        Player.Wait(1);
        Player.Tap("SkipAnimation");
        Player.Wait(1.2f);

        Benchmark bench = Bench;
        Assert.True(bench.Score > 0);
        // The player's place is one more than the number of opponents scoring higher: with two
        // above, place 3, so BarScore#3 holds the score and Reward[3] is the prize.
        int place = bench.Opponents.Count(o => o != null && o.Score > bench.Score) + 1;
        Assert.Equal(bench.Score.ToString(), Player.Find("BarScore#" + place).GetComponent<Text>().text);
        Assert.Equal("You", Player.Find("BarName#" + place).GetComponent<Text>().text);
        float prize = bench.BenchmarkInfo.Reward[place];
        Assert.Equal("Reward: " + prize + " $", Shown("Reward"));
        // The prize is already added to money by the time the result shows.
        Assert.Equal(money + prize, AllItems.instance.money);
        // Highscores are kept per event (BenchHighscore5) and per PC (PC(0)Highscore), and NextDay
        // is set so leaving moves the date on.
        Assert.Equal(bench.Score, PlayerPrefs.GetFloat("BenchHighscore5"));
        Assert.Equal(bench.Score, PlayerPrefs.GetFloat("PC(0)Highscore"));
        Assert.True(PlayerPrefsX.GetBool("NextDay"));
        Assert.NotNull(GameObject.Find("NewHighscore"));

        Player.Tap("MainLoad");
        // Back on the build screen the date is one day after 2008-6-1.
        Assert.Equal("2008-6-2", Shown("Date"));
    }

    [Fact]
    public void TheBarsClimbToTheScoreWithoutSkipping()
    {
        EnterWithWorkingPC(8);
        Player.Tap("Continue");
        Player.Tap("SkipBoost");

        // Sixty seconds without skipping let the bars finish climbing; the shown score may end one
        // above Score, hence the range.
        Player.Wait(60);

        Assert.InRange(int.Parse(Player.Find("YourBar").GetComponentInChildren<Text>().text.Substring("Your score: ".Length)), Bench.Score, Bench.Score + 1);
        Assert.NotNull(GameObject.Find("MovingPiece"));
        Assert.StartsWith("Your Score:", Shown("Scoreboard"));
    }

    [Fact]
    public void AnOpponentsPCAndPartsCanBeChecked()
    {
        EnterWithWorkingPC(5);
        Player.Tap("Continue");
        Player.Tap("SkipBoost");
        Player.Tap("SkipAnimation");
        Benchmark.Opponent first = Bench.Opponents.First(o => o != null && o.name != null);
        // The CheckPC buttons come in the same order as the Opponents array, so the opponent's
        // index picks its button.
        int index = System.Array.IndexOf(Bench.Opponents, first);

        Player.Tap(Host.Objects.Where(g => g.name == "CheckPC").ElementAt(index));

        Assert.Equal(first.name + " PC", Shown("OpponentTitle"));
        Assert.Equal(first.GPU.ClockSpeed + " MHz", Player.Find("Value1").GetComponent<Text>().text);
        Player.Tap("OpponentCPU");
        Assert.Equal(first.CPU.GetComponentInChildren<Text>().text, Shown("PartTitle"));
        Player.Tap("BackToBoost");
        Player.Tap("BackFromPCCheck");
        Player.Wait(1);
        // A second after leaving the PC check the reward window is back at full size.
        Assert.Equal(1f, GameObject.Find("RewardWindow").transform.localScale.x);
    }

    [Fact]
    public void ARewardFromTheAdDoublesThePrize()
    {
        EnterWithWorkingPC(5);
        Player.Tap("Continue");
        Player.Tap("SkipBoost");
        Player.Tap("SkipAnimation");
        // Money is read after the prize has already been paid, so it is the base the ad bonus adds
        // to.
        float money = AllItems.instance.money;
        Benchmark bench = Bench;
        int place = bench.Opponents.Count(o => o != null && o.Score > bench.Score) + 1;
        Player.Tap("WatchAd");
        // Tapping WatchAd alone pays nothing; the bonus waits for the ad's reward.
        Assert.Equal(money, AllItems.instance.money);

        GameObject.Find("AdManager").GetComponent<AdManager>().RewardBasedAd.GiveReward();

        // The reward pays the prize a second time, and the shown reward doubles.
        Assert.Equal(money + bench.BenchmarkInfo.Reward[place], AllItems.instance.money);
        Assert.Equal("Reward: " + bench.BenchmarkInfo.Reward[place] * 2 + " $", Shown("Reward"));
    }

    [Theory]
    [InlineData(5, 1, 1)]
    [InlineData(11, 1, 3)]
    [InlineData(4, 1, 1)]
    public void TheEventWeighsThePartsScores(int eventCode, int cpuWeight, int gpuWeight)
    {
        EnterWithWorkingPC(eventCode);
        Player.Tap("Continue");

        Player.Tap("SkipBoost");

        Benchmark b = Bench;
        // Event 11 counts the GPU score three times; event 4 divides the sum by 857, the working
        // PC's budget; event 5 adds the four scores as they are.
        float sum = b.ScoreRAM + b.ScoreGPU * gpuWeight + b.ScoreCPU * cpuWeight + b.ScoreDATA;
        Assert.Equal(eventCode == 4 ? sum / 857 : sum, b.Score);
    }
}
