// Scene 2, the benchmark contest: the welcome window with today's event, the boost window and its
// mini-games, the part info window, the run with its leaderboard, the rewards and the opponents'
// PC check.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the benchmark contest scene from code, creating each window's objects and wiring
    /// their references and button callbacks into one Benchmark component that the other pieces
    /// report back to. The windows are built in this order: welcome, boost with its two mini-games,
    /// part info, the run stage with its score bars, the rewards with the leaderboard, and the
    /// opponent PC check. Each window is an InfoTextAnim from Window, whose GameObject is also
    /// stored on Benchmark. Benchmark, AdManager and the mini-games are given references to one
    /// another, so each can call the others.
    /// </summary>
    static void BuildScene2()
    {
        Make("AllItems").AddComponent<AllItems>();
        ItemPrefabs prefabs = ItemPrefs();
        Benchmark bench = Add<Benchmark>("Benchmark");
        bench.ItemPrefs = prefabs.gameObject;
        bench.PlaceToSpawnParts = Make("PlayerParts");
        // The x and y scale of 0 collapses the parts holder to nothing on screen, while z stays 1.
        bench.PlaceToSpawnParts.transform.localScale = new Vector3(0, 0, 1);
        bench.Red = new Color(1, 0, 0);
        bench.Green = new Color(0, 1, 0);
        // Fifteen sprites named Logo0 to Logo14 are made here with new rather than loaded, so each
        // index has a distinct name.
        bench.BenchLogotemp = new Sprite[15];
        for (int i = 0; i < 15; i++)
        {
            bench.BenchLogotemp[i] = new Sprite { name = "Logo" + i };
        }
        AdManager ads = Add<AdManager>("AdManager");
        // AdManager and Benchmark get references to each other, one in each direction.
        ads.BenchmarkScript = bench;
        bench.AdManagerScript = ads;

        // The welcome window.
        bench.WelcomeWindowAnim = Window("WelcomeWindow", 1);
        // WelcomeWindow is given scale 1, so it is the only window here that starts at full size.
        // The boost, part info, reward and PC check windows are given 0 and start collapsed.
        bench.WelcomeWindow = bench.WelcomeWindowAnim.gameObject;
        Transform welcome = bench.WelcomeWindow.transform;
        bench.WelcomeTitle = Text("EventTitle", welcome);
        bench.InfoText = Text("EventInfo", welcome);
        bench.BenchTypetxt = Text("BenchType", welcome);
        bench.BudgetLimit = Text("BudgetLimit", welcome);
        bench.YourBudget = Text("YourBudget", welcome);
        bench.YouQualify = Text("Qualify", welcome);
        bench.HighscoreTxt = Text("EventHighscore", welcome);
        bench.LogoPlace = Add<Image>("Logo", welcome);
        bench.PrizeBoardText = new Text[4];
        bench.PrizeBoardBitcoinText = new Text[4];
        // Builds four prize rows; PrizeBoardText[i] and PrizeBoardBitcoinText[i] belong to the
        // same row i.
        for (int i = 0; i < 4; i++)
        {
            bench.PrizeBoardText[i] = Text("Prize", welcome);
            bench.PrizeBoardBitcoinText[i] = Text("PrizeBitcoin", welcome);
        }
        bench.PCChooseDropdown = Add<Dropdown>("PCChoice", welcome);
        // The caption text is created as a child of the dropdown itself.
        bench.PCChooseDropdown.captionText = Text("PCChoiceCaption", bench.PCChooseDropdown.transform);
        // The new option index is discarded; PCChanged is called with no argument.
        bench.PCChooseDropdown.onValueChanged.AddListener(value => bench.PCChanged());
        bench.CONTINUE = Button("Continue", welcome, bench.ContinueFromWelcomeWindow);
        // The exit buttons are moved under the welcome window, so they scale with it.
        ExitButtons("MainLoad").transform.SetParent(welcome);

        // The boost window and its mini-games.
        bench.BoostWindowAnim = Window("BoostWindow", 0);
        bench.BoostWindow = bench.BoostWindowAnim.gameObject;
        Transform boost = bench.BoostWindow.transform;
        // The numbers passed are one more than each part's index in SlotNames: GPU 0 gives 1, RAM
        // 1 gives 2, CPU 5 gives 6. CheckOpponentPart below uses the same numbering.
        bench.BoostImg = new[]
        {
            Button("BoostGPU", boost, () => bench.BoostFinished(1)).gameObject,
            Button("BoostRAM", boost, () => bench.BoostFinished(2)).gameObject,
            Button("BoostCPU", boost, () => bench.BoostFinished(6)).gameObject,
        };
        Button("Back", boost, bench.BackFromBoost);
        Button("SkipBoost", boost, bench.SkipBoost);
        // Both mini-games get the same Benchmark reference, so either one reports to it.
        bench.MiniGame = MiniGame("MiniGame", bench);
        bench.MiniGame2 = MiniGame("MiniGame2", bench);

        // The part info window.
        bench.PartInfoAnim = Window("PartInfo", 0);
        bench.PartInfoWindow = bench.PartInfoAnim.gameObject;
        Transform info = bench.PartInfoWindow.transform;
        bench.PartInfoTitle = Text("PartTitle", info);
        // Stores the picture's GameObject, not its Image component.
        bench.PartInfoPartFrame = Add<Image>("PartPicture", info).gameObject;
        bench.PartInfoNametxt = new Text[5];
        bench.PartInfoValuetxt = new Text[5];
        bench.BoostText = new Text[5];
        // Five part info rows; the name, value and boost texts at index i belong to the same row.
        for (int i = 0; i < 5; i++)
        {
            bench.PartInfoNametxt[i] = Text("InfoName", info);
            bench.PartInfoValuetxt[i] = Text("InfoValue", info);
            bench.BoostText[i] = Text("BoostAmount", info);
        }
        bench.BACKButton = Button("BackToBoost", info, bench.BackToBoost).gameObject;
        bench.PartInfCONTINUE = Button("ContinueInfo", info, bench.ContinueFromPartInfo).gameObject;

        // The run: the backgrounds with the PC drawing and moving pieces, and the score bars.
        bench.Backgrounds = new GameObject[3];
        var pictures = new RepresentPC2[3];
        var moving = new MovingBench[5][];
        Transform stage = Make("Stage").transform;
        // Creates Background1 to Background3 under Stage, each with its own PC drawing from
        // PCPicture.
        for (int i = 0; i < 3; i++)
        {
            bench.Backgrounds[i] = Make("Background" + (i + 1), stage, false);
            pictures[i] = PCPicture(bench.Backgrounds[i].transform);
        }
        for (int i = 0; i < 5; i++)
        {
            moving[i] = new MovingBench[3];
            for (int j = 0; j < 3; j++)
            {
                // `i < 2 ? i : 2` puts sets 0 and 1 on backgrounds 0 and 1, and sets 2, 3 and 4
                // all on background 2. For example, i = 3 gives Background3.
                moving[i][j] = Add<MovingBench>("MovingPiece", bench.Backgrounds[i < 2 ? i : 2].transform);
                moving[i][j].gameObject.AddComponent<Rigidbody2D>();
            }
        }
        bench.RepresentPCScript = pictures[0];
        bench.RepresentPCScript2 = pictures[1];
        bench.RepresentPCScript3 = pictures[2];
        // Set 0 is on the first background. MovingObj11 and MovingObj12 are both given set 1 on
        // the second background. MovingObj21 to MovingObj23 take sets 2 to 4 on the third
        // background.
        bench.MovingObj = moving[0];
        bench.MovingObj11 = moving[1];
        bench.MovingObj12 = moving[1];
        bench.MovingObj21 = moving[2];
        bench.MovingObj22 = moving[3];
        bench.MovingObj23 = moving[4];
        Transform run = Make("Run").transform;
        bench.Sliders = new Slider[6];
        // Slider 0 is the player's bar and sliders 1 to 5 are opponents' bars. Each bar's BarText
        // is created but not stored.
        for (int i = 0; i < 6; i++)
        {
            bench.Sliders[i] = Add<Slider>(i == 0 ? "YourBar" : "OpponentBar", run);
            Text("BarText", bench.Sliders[i].transform);
        }
        bench.placesInScoreboard = new Vector2[7];
        // The loop starts at 1, so entry 0 keeps its default (0, 0). Entries 1 to 6 get y = 300 -
        // 100·i: 1 gives 200 and 6 gives -300.
        for (int i = 1; i < 7; i++)
        {
            bench.placesInScoreboard[i] = new Vector2(0, 300 - 100 * i);
        }
        // stopNumber has 24 values and stopNumber2 has 18. Both start at 0, and each middle value
        // is followed by a lower one, as in 1000 then 800.
        bench.stopNumber = new[] { 0, 1000, 800, 3000, 2500, 6000, 5000, 10000, 9000, 16000, 14000, 25000, 22000, 40000, 35000, 60000, 55000, 100000, 90000, 200000, 180000, 1000000, 900000, 100000000 };
        bench.stopNumber2 = new[] { 0, 1, 0.8f, 5, 4, 10, 9, 20, 18, 40, 35, 80, 70, 200, 180, 1000, 900, 100000 };
        Button("SkipAnimation", run, bench.SkipVisualiseBench);

        // The rewards and the leaderboard.
        bench.RewardWindowAnim = Window("RewardWindow", 0);
        bench.RewardWindow = bench.RewardWindowAnim.gameObject;
        Transform reward = bench.RewardWindow.transform;
        bench.scoreboardtxt = Text("Scoreboard", reward);
        bench.RewardText = Text("Place", reward);
        bench.RewardText2 = Text("Reward", reward);
        bench.RewardBitcoinText = Text("RewardBitcoin", reward);
        bench.RewardHighscoreTxt = Text("Highscore", reward);
        bench.NewHighscore = Text("NewHighscore", reward, "New highscore!");
        // The new highscore text is created with its message and then hidden.
        bench.NewHighscore.gameObject.SetActive(false);
        bench.LogoPlace2 = Add<Image>("Logo", reward);
        bench.LeaderboardBar = new GameObject[6];
        bench.CheckPCButtons = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // Copies i so that each CheckPC lambda captures its own place. A C# for loop variable
            // is shared across iterations, so capturing i would give every button 6.
            int place = i;
            // Each leaderboard bar gets these children in order: BarBack, then the reward, name
            // and score texts, then the CheckPC button.
            bench.LeaderboardBar[i] = Make("Bar", reward);
            bench.LeaderboardBar[i].AddComponent<Image>();
            Make("BarBack", bench.LeaderboardBar[i].transform);
            Text("BarReward", bench.LeaderboardBar[i].transform);
            Text("BarName", bench.LeaderboardBar[i].transform);
            Text("BarScore", bench.LeaderboardBar[i].transform);
            bench.CheckPCButtons[i] = Button("CheckPC", bench.LeaderboardBar[i].transform, () => bench.CheckPC(place)).gameObject;
        }
        // A second set of exit buttons is placed under the reward window.
        ExitButtons("MainLoad").transform.SetParent(reward);
        Button("WatchAd", reward, ads.ShowRewardBasedAd);

        // The opponent's PC check: title, budget and score, then a row a part.
        bench.PCCheckWindowAnim = Window("PCCheck", 0);
        bench.PCCheckWindow = bench.PCCheckWindowAnim.gameObject;
        Transform check = bench.PCCheckWindow.transform;
        Text("OpponentTitle", check);
        Transform stats = Make("OpponentStats", check).transform;
        Text("OpponentBudget", stats);
        Text("OpponentScore", stats);
        // Nests Scroll, Viewport and Content; all part rows go under Content.
        Transform content = Make("Content", Make("Viewport", Make("Scroll", check).transform).transform).transform;
        string[] rows = { "GPU", "CPU", "Disk", "RAM", "Board", "PSU", "RAM2", "RAM3", "RAM4", "RAM5", "RAM6" };
        int[] slots = { 1, 6, 4, 2, 3, 5 };
        // There are 11 rows but only six slot numbers. Rows 0 to 5 (GPU to PSU) get a button, and
        // rows RAM2 to RAM6 fail `i < slots.Length` and get none.
        for (int i = 0; i < rows.Length; i++)
        {
            Transform row = Make("Opponent" + rows[i], content).transform;
            if (i < slots.Length)
            {
                // Copies the slot number so each row's lambda keeps its own value.
                int slot = slots[i];
                row.gameObject.AddComponent<Button>().onClick.AddListener(() => bench.CheckOpponentPart(slot));
            }
            Make("RowBack", row);
            Make("RowIcon", row);
            Make("RowLabel", row);
            Transform values = Make("Values", row).transform;
            Text("Value1", values);
            Text("Value2", values);
            Make("RowLine", row);
            Transform part = Make("Part", row).transform;
            Add<Image>("PartImage", part);
            Text("PartName", part);
        }
        Button("BackFromPCCheck", check, bench.GoBackFromPCCheck);
    }

    /// <summary>
    /// Adds an InfoTextAnim named name and sets its x and y scale to scale, with z at 1. Passing 0
    /// makes the window start collapsed.
    /// </summary>
    static InfoTextAnim Window(string name, float scale)
    {
        InfoTextAnim window = Add<InfoTextAnim>(name);
        window.transform.localScale = new Vector3(scale, scale, 1);
        return window;
    }

    /// <summary>
    /// Builds a MiniGameHandler2 with a Marker slider and a StopMarker button that calls the
    /// handler's StopMarker. It returns the GameObject because Benchmark's MiniGame fields hold
    /// GameObjects.
    /// </summary>
    static GameObject MiniGame(string name, Benchmark bench)
    {
        MiniGameHandler2 game = Add<MiniGameHandler2>(name, null, false);
        game.BenchmarkScript = bench;
        game.Marker = Add<Slider>("Marker", game.transform);
        Button("StopMarker", game.transform, game.StopMarker);
        return game.gameObject;
    }

    /// <summary>The PC drawing of a background: case, board, skin, and the variants its index
    /// maps reach.</summary>
    static RepresentPC2 PCPicture(Transform background)
    {
        // Adds three case images, the board and the skin. Variants then makes 10 CPU, 5 socket, 2
        // GPU and 3 disk images, and RAMVariants makes 4 layouts of 6 sticks.
        RepresentPC2 picture = Add<RepresentPC2>("PCPicture", background);
        picture.CaseL = Add<Image>("CaseBody", picture.transform);
        picture.CaseH = Add<Image>("CaseFront", picture.transform);
        picture.CaseP = Add<Image>("CasePanel", picture.transform);
        picture.Motherboard = Add<Image>("BoardDrawing", picture.transform);
        picture.Skin = Add<Image>("Skin", picture.transform);
        picture.CPUSockets = Variants("CPUDrawing", picture.transform, 10);
        picture.SocketsUP = Variants("SocketDrawing", picture.transform, 5);
        picture.GPUs = Variants("GPUDrawing", picture.transform, 2);
        picture.DATAs = Variants("DiskDrawing", picture.transform, 3);
        picture.RAMs = RAMVariants(picture.transform);
        picture.EmptySprite = new Sprite { name = "Empty" };
        return picture;
    }
}
