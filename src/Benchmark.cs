/*
 * Runs a simulated PC benchmark contest. It reads the player's saved build for one PC slot and
 * generates AI opponent builds from catalogue prefabs that are released by the saved game date and
 * fit the event's budget. Every build is scored with fixed per-component formulas, then the player
 * is ranked, paid a reward, and their bar is animated climbing the scoreboard. Control runs from
 * Awake to Start, which first calls StartWindow to create BenchmarkInfo and then builds opponents,
 * on to the welcome window, ContinueFromWelcomeWindow, an optional boost through
 * OpenPartInfoWindow, and finally visualizeBenchProcess. Shared fields carry state between these
 * steps: benchDependency (scoring weights), SlotFull (filled saved slots), realPlace (final rank)
 * and BoostScore (a one-time part boost).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// A MonoBehaviour that drives one contest per scene load. Every window, bar and part it touches is
/// wired through the public fields, so inspector arrays must cover the indexes used below: Sliders
/// 6 entries, placesInScoreboard 7, BoostText 5, PartInfoNametxt and PartInfoValuetxt 5, and
/// LeaderboardBar one per ranked row including the player.
/// </summary>
public class Benchmark : MonoBehaviour
{
    public GameObject test;
    /// <summary>
    /// Replaced in StartWindow by a BenchInfo built from the saved event id. Every later step reads
    /// the opponent count, budget limit and reward tables from it, so nothing may use it before
    /// Start has run StartWindow.
    /// </summary>
    public BenchInfo BenchmarkInfo;

    //Representing the GPU, CPU, RAM, Hard Drive, Motherboard, and PSU
    #region Parts
    GraphicsCardInfo GPU;
    MotherboardInfo Motherboard;
    /// <summary>
    /// The player's spawned part components, filled by RescanParts from the saved build. RAM comes
    /// from slot 1, and RAM2 to RAM6 come from slots 7 to 11 in that order.
    /// </summary>
    RAMInfo RAM, RAM2, RAM3, RAM4, RAM5, RAM6;
    DATAInfo DATA;
    PSUInfo PSU;
    ProcessorInfo CPU;
    #endregion
    #region Scores
    /// <summary>
    /// Per-component scores of the player's build, written by visualizeBenchProcess. Each extra RAM
    /// module keeps its own score, and all of them are summed into Score.
    /// </summary>
    public int ScoreRAM, ScoreRAM2, ScoreRAM3, ScoreRAM4, ScoreRAM5, ScoreRAM6, ScoreCPU, ScoreGPU, ScoreDATA;
    /// <summary>
    /// The player's total. In the per-dollar mode it is divided by the build budget, so it is
    /// small, and the scoreboard animation switches to CycleScore3 with its own scale.
    /// </summary>
    public float Score;
    #endregion

    //PartScripts
    ItemPrefabs ItemPref;
    //Text for Scoreboard
    public Text scoreboardtxt, RewardText, RewardText2, RewardBitcoinText;
    #region Texts
    public Text WelcomeTitle, YourBudget, BudgetLimit, YouQualify, InfoText;
    public Text[] PrizeBoardText, PrizeBoardBitcoinText;
    #endregion
    #region GameObjects
    public GameObject ItemPrefs, MiniGame, BoostWindow, RewardWindow, PlaceToSpawnParts, WelcomeWindow;
    public GameObject MiniGame2;
    #endregion
    /// <summary>
    /// Result of CheckIfPCWorks for the selected PC. It decides whether CONTINUE is enabled.
    /// </summary>
    private bool PCWorks;
    #region UI/Other
    public Button CONTINUE;
    public Color Red, Green;
    //For visualization
    public MovingBench[] MovingObj, MovingObj11, MovingObj12, MovingObj21, MovingObj22, MovingObj23;
    //Info for all opponents
    public Opponent[] Opponents;
    #endregion
    float DisplayedScore;

    /// <summary>
    /// Slot code of the part last opened in the info window: 1 GPU, 2 RAM, 3 board, 4 storage, 5
    /// PSU, 6 CPU. BoostFinished reuses it when it is called with 0.
    /// </summary>
    int slotBoost;
    /// <summary>
    /// Boost to apply to the next part opened in the info window. Its sign decides whether the
    /// label is shown as a gain or in red. OpenPartInfoWindow resets it to 0, so a given boost is
    /// applied once.
    /// </summary>
    public int BoostScore;
    public GameObject[] BoostImg;

    #region Boost/Info
    public GameObject PartInfoWindow, PartInfoPartFrame, PCCheckWindow, BACKButton, PartInfCONTINUE;
    public Text PartInfoTitle;
    public Text[] PartInfoNametxt;
    public Text[] PartInfoValuetxt;
    public Text[] BoostText;
    public InfoTextAnim WelcomeWindowAnim, PartInfoAnim, BoostWindowAnim, RewardWindowAnim, PCCheckWindowAnim;
    #endregion
    /// <summary>
    /// Set when the info window applies a boost. It locks the back button and makes
    /// ContinueFromPartInfo run the benchmark instead of starting a mini game.
    /// </summary>
    bool boosted;

    #region Parts
    //Method variables
    int availablePartCountGPU, availablePartCountCPU, availablePartCountRAM, availablePartCountDATA, availablePartCountMOBO, availablePartCountPSU;
    /// <summary>
    /// Part pools an opponent may draw from, kept with their counts so Start can reroll builds that
    /// exceed the budget. GPU, RAM and PSU pools are price-sorted; CPU, storage and board pools
    /// keep catalogue order.
    /// </summary>
    GameObject[] AvailableGPUPrefs, AvailableCPUPrefs, AvailableRAMPrefs, AvailableDATAPrefs, AvailableMOBOPrefs, AvailablePSUPrefs;

    #endregion

    private int min = 10;
    private int max = 20;

    #region Leaderboard    
    public GameObject[] LeaderboardBar;
    #endregion

    /// <summary>
    /// Stays -1 while the player views their own parts. CheckPC sets it to the inspected opponent's
    /// index, so BackToBoost then returns to the PC check window instead of the boost window.
    /// </summary>
    private int OpponentID = -1;
    private bool opponentpartInfo;


    #region Others
    public GameObject[] CheckPCButtons;
    /// <summary>
    /// Saved PC slot (0 to 2, matching the dropdown) whose build is benchmarked. It keys the
    /// BuildBudget, BuildPower and per-PC highscore entries in PlayerPrefs and selects the row of
    /// AllItems.instance.ItemsInSlots.
    /// </summary>
    private int selectedPC;
    public Dropdown PCChooseDropdown;
    public Sprite[] BenchmarkBackgrounds, BenchLogotemp;
    /// <summary>
    /// Static copy of BenchLogotemp, assigned in Awake, because the nested BenchInfo constructor
    /// has no instance to read logos from. The events use indexes 1 to 14, so the inspector array
    /// needs at least 15 entries.
    /// </summary>
    public static Sprite[] BenchLogo;
    public Image LogoPlace, LogoPlace2;
    public Slider[] Sliders;
    /// <summary>
    /// Scoreboard animation state. phase indexes stopNumber or stopNumber2 (odd phases rise, even
    /// phases fall). place is the row the player's bar is heading to, from 6 at the bottom to 1 at
    /// the top. realPlace is the final rank set by BenchmarkFinished, and target is the value the
    /// bar eases toward.
    /// </summary>
    int phase = 0;
    int place = 0;
    int realPlace;
    float target;
    #endregion
    /// <summary>
    /// Waypoints the animated score rises to and falls back from before it settles on Score.
    /// stopNumber2 serves the per-dollar mode, where the tolerance is 1 instead of 50.
    /// </summary>
    public int[] stopNumber;
    public float[] stopNumber2;
    /// <summary>
    /// Anchored positions of scoreboard rows, where index n is row n. Rows 1 to 6 are used, so
    /// index 0 is never read.
    /// </summary>
    public Vector2[] placesInScoreboard;
    /// <summary>
    /// Whether each of the 12 saved slots holds a part, refreshed by RescanParts. Slot 0 is the
    /// GPU, 1 and 7 to 11 are RAM, 2 the board, 3 storage and 5 the CPU. The benchmark methods read
    /// these flags instead of null checks when scoring the player.
    /// </summary>
    public bool[] SlotFull = new bool[12];

    public GameObject[] Backgrounds;
    /// <summary>
    /// Which of three scene backgrounds the event uses. It also selects the matching RepresentPC
    /// script and MovingBench set.
    /// </summary>
    private int backgroundindex;
    /// <summary>
    /// Scoring mode. 0 sums all parts; 1 counts the CPU three times; 2 counts the GPU three times;
    /// 3 counts a single-core CPU score three times; 4 divides the total by the build cost.
    /// </summary>
    private int benchDependency;
    public Text BenchTypetxt;
    public AdManager AdManagerScript;
    public RepresentPC2 RepresentPCScript, RepresentPCScript2, RepresentPCScript3;
    /// <summary>
    /// Best player score for this event, read from the PlayerPrefs key BenchHighscore followed by
    /// the event id.
    /// </summary>
    float BenchHighscore;
    #region Highscore
    public Text HighscoreTxt, RewardHighscoreTxt;
    public Text NewHighscore;
    #endregion

    /// <summary>
    /// Runs before Start, so the static logo table exists before StartWindow builds BenchInfo,
    /// whose constructor reads it.
    /// </summary>
    void Awake()
    {
        // Instantiates the prefab catalogue object. Every opponent pool and every spawned player
        // part is looked up in its arrays.
        ItemPref = Instantiate(ItemPrefs).GetComponent<ItemPrefabs>();
        BenchLogo = BenchLogotemp;
        // Fills the dropdown with the three saved PC names. A stored name shorter than two
        // characters falls back to a numbered default label. The caption is set to entry 0 because
        // that is the PC selectedPC starts on.
        PCChooseDropdown.options.Clear();
        PCChooseDropdown.options.Add(new Dropdown.OptionData(PlayerPrefs.GetString("PC(" + 0 + ")Name", null).Length < 2 ? "PC Nr.1 " : PlayerPrefs.GetString("PC(" + 0 + ")Name")));
        PCChooseDropdown.options.Add(new Dropdown.OptionData(PlayerPrefs.GetString("PC(" + 1 + ")Name", null).Length < 2 ? "PC Nr.2 " : PlayerPrefs.GetString("PC(" + 1 + ")Name")));
        PCChooseDropdown.options.Add(new Dropdown.OptionData(PlayerPrefs.GetString("PC(" + 2 + ")Name", null).Length < 2 ? "PC Nr.3 " : PlayerPrefs.GetString("PC(" + 2 + ")Name")));
        PCChooseDropdown.captionText.text = PlayerPrefs.GetString("PC(" + 0 + ")Name", null).Length < 2 ? "PC Nr.1 " : PlayerPrefs.GetString("PC(" + 0 + ")Name");

    }

    /// <summary>
    /// Order matters here. StartWindow must run first because it creates BenchmarkInfo. The pools
    /// are built GPU, CPU, board, RAM, storage, PSU because a board is chosen to fit the CPU socket
    /// and RAM to fit the board's DIMM type.
    /// </summary>
    void Start()
    {
        StartWindow();
        LogoPlace.sprite = BenchmarkInfo.logo;
        LogoPlace2.sprite = BenchmarkInfo.logo;
        // Ten slots are allocated, but only the first BenchmarkInfo.Opponents are created.
        // BenchmarkFinished later replaces the array with one sized for the opponents plus the
        // player.
        Opponents = new Opponent[10];
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            Opponents[i] = new Opponent(i);
        }
        // Each call builds its pool and also gives every opponent a first random pick, adding that
        // part's price to the opponent's Budget.
        GetOpponentAvailableGPU();
        GetOpponentAvailableCPU();
        GetOpponentAvailableMOBO();
        GetOpponentAvailableRAM();
        GetOpponentAvailableDATA();
        GetOpponentAvailablePSU();
        // Only events with a limit are rerolled; a limit of 0 keeps the first random build. A
        // build whose summed price exceeds the limit is rebuilt from scratch, in dependency order,
        // until it fits. With a limit of 300, a first roll of 340 runs the loop again, and a
        // reroll costing 280 ends it.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (BenchmarkInfo.BudgetLimit != 0)
            {
                while (Opponents[i].Budget > BenchmarkInfo.BudgetLimit)
                {
                    // Budget and the RAM count restart at zero because each Get call adds its part
                    // price to Budget.
                    Opponents[i].InsertedRAMCount = 0;
                    Opponents[i].Budget = 0;
                    GetOpponentGPU(availablePartCountGPU, AvailableGPUPrefs, i);
                    GetOpponentCPU(availablePartCountCPU, AvailableCPUPrefs, i);
                    GetOpponentMOBO(availablePartCountMOBO, AvailableMOBOPrefs, i);
                    GetOpponentRAM(availablePartCountRAM, AvailableRAMPrefs, i, 0);
                    // Counts the primary module, so InsertedRAMCount is 1 plus the number of extra
                    // modules.
                    Opponents[i].InsertedRAMCount++;
                    GetOpponentDATA(availablePartCountDATA, AvailableDATAPrefs, i);
                    GetOpponentPSU(availablePartCountPSU, AvailablePSUPrefs, i);

                    // Extra modules are only tried when at least 20 of the limit is left after the
                    // base build.
                    if (BenchmarkInfo.BudgetLimit - Opponents[i].Budget >= 20 || BenchmarkInfo.BudgetLimit == 0)
                    {
                        // Extra modules go into DIMM positions 1 to DIMMs-1 of the opponent's
                        // board. Each is stored at the same index of AdditionalRAM and
                        // AdditionalRAMPrice.
                        for (int a = 1; a < Opponents[i].Motherboard.DIMMs; a++)
                        {
                            bool stop = false;
                            int repeated = 0;
                            // Each further slot is tried with probability 0.65. Otherwise a is
                            // pushed to DIMMs, the for loop ends, and no later slot is filled.
                            // This keeps stored modules contiguous from index 1, which CheckPC and
                            // BenchmarkOpponents rely on.
                            if (UnityEngine.Random.value <= 0.65f)
                            {
                                stop = false;
                            }
                            else
                            {
                                a = Opponents[i].Motherboard.DIMMs;
                                stop = true;
                            }
                            // Draws random modules of the board's DIMM type for this slot. The
                            // first whose price still fits is kept, paid for and counted. After 10
                            // misses, this slot and every later one are abandoned.
                            while (!stop)
                            {
                                GetOpponentRAM(availablePartCountRAM, AvailableRAMPrefs, i, a);
                                if (Opponents[i].AdditionalRAMPrice[a] + Opponents[i].Budget <= BenchmarkInfo.BudgetLimit || BenchmarkInfo.BudgetLimit == 0)
                                {
                                    Opponents[i].Budget += Opponents[i].AdditionalRAMPrice[a];
                                    stop = true;
                                    Debug.Log("Adittional ram 1 !!!!");
                                    Opponents[i].InsertedRAMCount++;
                                }
                                if (!stop)
                                {
                                    repeated++;
                                    if (repeated >= 10)
                                    {
                                        a = Opponents[i].Motherboard.DIMMs;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }
        // Loads the dropdown's current PC into the scene view and rechecks eligibility.
        // BenchmarkInfo, backgroundindex and the opponents all exist by this point.
        PCChanged();
    }

    /// <summary>
    /// Shows the welcome window and configures the contest from the saved event id. It sets the
    /// reward board, highscore, eligibility, scoring mode, mode label and background.
    /// </summary>
    public void StartWindow()
    {
        WelcomeWindowAnim.GoForward();
        // Built from the PlayerPrefs key dayEvent. An id with no case in BenchInfo gives zero
        // opponents, no limit and no rewards.
        BenchmarkInfo = new BenchInfo(PlayerPrefs.GetInt("dayEvent"));
        WelcomeTitle.text = BenchmarkInfo.TitleText;
        InfoText.text = BenchmarkInfo.InfoText;
        BenchHighscore = PlayerPrefs.GetFloat("BenchHighscore" + BenchmarkInfo.EventID, 0);
        // A limit of 0 means unlimited throughout the class. The label shows either the limit in
        // dollars or the unlimited text.
        if (BenchmarkInfo.BudgetLimit != 0)
        {
            BudgetLimit.text = "预算限额: " + BenchmarkInfo.BudgetLimit + " $";
        }
        else
        {
            BudgetLimit.text = "预算限额:无限额";
        }
        // A stored highscore of 0 is treated as no score yet and shown as a dash.
        if (BenchHighscore != 0)
        {
            HighscoreTxt.text = BenchHighscore.ToString();
        }
        else
        {
            HighscoreTxt.text = "-";
        }
        // Prize rows start at place 1 and stop before place BenchmarkInfo.Opponents. With 5
        // opponents, rows 0 to 3 show places 1 to 4. A zero cash reward shows a dash, and a zero
        // bitcoin reward is left blank.
        for (int i = 1; i < BenchmarkInfo.Opponents; i++)
        {
            if (BenchmarkInfo.Reward[i] != 0)
            {
                PrizeBoardText[i - 1].text = BenchmarkInfo.Reward[i] + " $";
            }
            else
            {
                PrizeBoardText[i - 1].text = "-";
            }
            if (BenchmarkInfo.RewardBitcoin[i] != 0)
            {
                PrizeBoardBitcoinText[i - 1].text = BenchmarkInfo.RewardBitcoin[i] + " B";
            }
            else
            {
                PrizeBoardBitcoinText[i - 1].text = string.Empty;
            }
        }


        // Each welcome opens on PC 0, matching the dropdown caption set in Awake.
        selectedPC = 0;
        RecheckPC();
        // Maps event ids onto scoring groups: 0 balanced, 1 CPU-weighted, 2 GPU-weighted, 4
        // per-dollar. An id not listed keeps the field's previous value, which is 0 on a fresh
        // load.
        switch (BenchmarkInfo.EventID)
        {
            case 1:
            case 2:
            case 3:
            case 5:
            case 101:
            case 102:
            case 103:
            case 104:
                benchDependency = 0;
                break;
            case 6:
            case 7:
            case 8:
                benchDependency = 1;
                break;
            case 9:
            case 10:
            case 11:
                benchDependency = 2;
                break;
            case 4:
                benchDependency = 4;
                break;
        }
        // The mode label is picked at random within each group. Only in group 1 does the pick
        // change scoring: the third label, one chance in three since Range(0, 3) yields 0 to 2,
        // switches to mode 3, single-core CPU scoring.
        switch (benchDependency)
        {
            case 0:
                int rand = UnityEngine.Random.Range(0, 2);
                if (rand == 0)
                {
                    BenchTypetxt.text = "游戏";
                }
                else if (rand == 1)
                {
                    BenchTypetxt.text = "平衡基准";
                }
                break;
            case 1:
                rand = UnityEngine.Random.Range(0, 3);
                if (rand == 0)
                {
                    BenchTypetxt.text = "战略游戏";
                }
                else if (rand == 1)
                {
                    BenchTypetxt.text = "数学分解速度";
                }
                else if (rand == 2)
                {
                    BenchTypetxt.text = "无多线程支持的基准测试";
                    benchDependency = 3;
                }
                break;
            case 2:
                rand = UnityEngine.Random.Range(0, 3);
                if (rand == 0)
                {
                    BenchTypetxt.text = "最高图形设置的现代游戏";
                }
                else if (rand == 1)
                {
                    BenchTypetxt.text = "三维渲染";
                }
                else if (rand == 2)
                {
                    BenchTypetxt.text = "比特币矿业";
                }
                break;
            case 4:
                rand = UnityEngine.Random.Range(0, 2);
                if (rand == 0)
                {
                    BenchTypetxt.text = "游戏";
                }
                else if (rand == 1)
                {
                    BenchTypetxt.text = "平衡基准";
                }
                break;
        }
        // Activates one of three backgrounds and moves it to sibling index 2, which sets its draw
        // order among its siblings. backgroundindex then selects the matching PC view and moving
        // objects. An unlisted id activates none and leaves index 0.
        switch (BenchmarkInfo.EventID)
        {
            case 1:
            case 2:
            case 3:
            case 6:
            case 7:
            case 9:
            case 10:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 4:
            case 5:
            case 8:
            case 11:
            case 101:
                Backgrounds[1].SetActive(true);
                Backgrounds[1].transform.SetSiblingIndex(2);
                backgroundindex = 1;
                break;
            case 102:
            case 103:
            case 104:
                Backgrounds[2].SetActive(true);
                Backgrounds[2].transform.SetSiblingIndex(2);
                backgroundindex = 2;
                break;
        }
    }
    /// <summary>
    /// Runs CheckIfPCWorks first and the budget test second. An over-budget build therefore ends
    /// with the budget message and CONTINUE disabled, even when the PC works. A limit of 0 skips
    /// the budget test.
    /// </summary>
    void RecheckPC()
    {
        CheckIfPCWorks();
        YourBudget.text = "你的预算: " + PlayerPrefs.GetInt("BuildBudget" + selectedPC) + " $";
        if (BenchmarkInfo.BudgetLimit < PlayerPrefs.GetInt("BuildBudget" + selectedPC) && BenchmarkInfo.BudgetLimit != 0)
        {
            YouQualify.text = "Your budget is too high";
            YouQualify.color = Red;
            CONTINUE.interactable = false;
        }
    }
    /// <summary>
    /// Dropdown callback; the dropdown index is the saved PC slot. It redraws that PC in whichever
    /// scene view the event's background uses, passing the prefab catalogue for part lookups, and
    /// then re-evaluates eligibility.
    /// </summary>
    public void PCChanged()
    {

        selectedPC = PCChooseDropdown.value;
        if (backgroundindex == 0)
        {
            RepresentPCScript.ReloadPC(selectedPC, ItemPref);
        }
        else if (backgroundindex == 1)
        {
            RepresentPCScript2.ReloadPC(selectedPC, ItemPref);

        }
        else if (backgroundindex == 2)
        {
            RepresentPCScript3.ReloadPC(selectedPC, ItemPref);

        }
        RecheckPC();
    }

    /// <summary>
    /// Moves from the welcome window to the boost window and starts loading a rewarded ad.
    /// RescanParts must run here, before anything reads the player's part fields or SlotFull.
    /// </summary>
    public void ContinueFromWelcomeWindow()
    {
        AdManagerScript.LoadRewardBasedAd();
        RescanParts();
        WelcomeWindowAnim.GoBack();
        BoostWindowAnim.GoForward();
        // Boost icons: 0 shows the GPU (slot 0), 1 the first filled RAM slot in the order 1, 7, 8,
        // 9, 10, 11, and 2 the CPU (slot 5). Slots 0 and 5 are read without a check because
        // CONTINUE is only enabled after CheckIfPCWorks found them filled.
        BoostImg[0].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][0].sprite;
        if (AllItems.instance.ItemsInSlots[selectedPC][1] != null && AllItems.instance.ItemsInSlots[selectedPC][1].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][1].sprite;

        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][7].sprite;

        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][8].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][9].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][10].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][11].sprite;
        }

        BoostImg[2].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][5].sprite;
    }


    /// <summary>
    /// Closes the part window and starts one of two mini games with equal odds, since Range(1, 3)
    /// returns 1 or 2. The first game is only activated; the second also gets its StartMiniGame
    /// call.
    /// </summary>
    public void StartMiniGame()
    {
        PartInfoAnim.GoBack();
        int rand = UnityEngine.Random.Range(1, 3);
        switch (rand)
        {
            case 1:
                MiniGame.SetActive(true);
                break;
            case 2:
                MiniGame2.SetActive(true);
                MiniGame2.GetComponent<MiniGameHandler2>().StartMiniGame();
                break;
        }
    }


    /// <summary>
    /// Rebuilds the player's part objects for selectedPC. Each filled slot gets a fresh instance of
    /// the catalogue prefab at the saved item's index, with the saved stats copied over the prefab
    /// defaults. Benchmarking and boosts then work on these instances. Slots 4 and 6 are marked in
    /// SlotFull, but nothing is spawned for them.
    /// </summary>
    public void RescanParts()
    {
        // Parts spawned for an earlier choice are dropped, so only the selected PC's parts remain.
        foreach (Transform part in PlaceToSpawnParts.transform)
        {
            Destroy(part.gameObject);
        }
        // A slot counts as filled when its entry is non-null and its type is not -1.
        // CheckIfPCWorks and ContinueFromWelcomeWindow use the same test.
        for (int i = 0; i < 12; i++)
        {
            SlotFull[i] = false;
            if (AllItems.instance.ItemsInSlots[selectedPC][i] != null && AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
            {
                SlotFull[i] = true;
                switch (i)
                {
                    case 0:
                        // The saved entry is cast to the item class for its slot. The copied
                        // Architecture string later selects BenchmarkGPU's multipliers.
                        GPU tempGPU = (GPU)AllItems.instance.ItemsInSlots[selectedPC][0];
                        GPU = Instantiate(ItemPref.GPUPrefabs[tempGPU.index], PlaceToSpawnParts.transform).GetComponent<GraphicsCardInfo>();
                        GPU.VRAM = tempGPU.VRAM;
                        GPU.ClockSpeed = tempGPU.ClockSpeed;
                        GPU.ShaderCores = tempGPU.ShaderCores;
                        GPU.Bandwidth = tempGPU.Bandwidth;
                        GPU.MemoryType = tempGPU.MemoryType;
                        GPU.Index = tempGPU.index;
                        GPU.Architecture = tempGPU.Architecture;
                        GPU.GetComponent<Image>().sprite = tempGPU.sprite;
                        break;
                    case 1:
                        // Only the slot-1 module copies the saved sprite. Modules in slots 7 to 11
                        // keep the prefab's image.
                        RAM tempRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][1];
                        RAM = Instantiate(ItemPref.RAMPrefabs[tempRAM.index], PlaceToSpawnParts.transform).GetComponent<RAMInfo>();
                        RAM.Type = tempRAM.Type;
                        RAM.Capacity = tempRAM.Capacity;
                        RAM.Frequency = tempRAM.Frequency;
                        RAM.Index = tempRAM.index;
                        RAM.GetComponent<Image>().sprite = tempRAM.sprite;
                        break;
                    case 2:
                        MOBO tempMotherboard = (MOBO)AllItems.instance.ItemsInSlots[selectedPC][2];
                        // The board copy carries SATA and DIMMs; BenchmarkDATA and the info window
                        // read them.
                        Motherboard = Instantiate(ItemPref.MOBOPrefabs[tempMotherboard.index], PlaceToSpawnParts.transform).GetComponent<MotherboardInfo>();
                        Motherboard.CPUOverclocking = tempMotherboard.CPUOverclocking;
                        Motherboard.DualChannelRAM = tempMotherboard.DualChannelRAM;
                        Motherboard.CPUSocket = tempMotherboard.CPUSocket;
                        Motherboard.DIMMType = tempMotherboard.DIMMType;
                        Motherboard.DIMMs = tempMotherboard.DIMMs;
                        Motherboard.PCIType = tempMotherboard.PCIType;
                        Motherboard.SATA = tempMotherboard.SATA;
                        Motherboard.PCIx = tempMotherboard.PCIx;
                        Motherboard.Index = tempMotherboard.index;
                        break;
                    case 3:
                        DATA tempDATA = (DATA)AllItems.instance.ItemsInSlots[selectedPC][3];
                        // StorageInGB decides whether Storage is shown in GB or TB, and Type
                        // decides the scoring formula.
                        DATA = Instantiate(ItemPref.DATAPrefabs[tempDATA.index], PlaceToSpawnParts.transform).GetComponent<DATAInfo>();
                        DATA.StorageInGB = tempDATA.StorageInGB;
                        DATA.Type = tempDATA.Type;
                        DATA.Storage = tempDATA.Storage;
                        DATA.Speed = tempDATA.Speed;
                        break;
                    case 5:
                        CPU tempCPU = (CPU)AllItems.instance.ItemsInSlots[selectedPC][5];
                        // PowerConsumption is taken from the saved item's power field.
                        CPU = Instantiate(ItemPref.CPUPrefabs[tempCPU.index], PlaceToSpawnParts.transform).GetComponent<ProcessorInfo>();
                        CPU.Hyperthreading = tempCPU.Hyperthreading;
                        CPU.TurboBoost = tempCPU.TurboBoost;
                        CPU.K = tempCPU.K;
                        CPU.T = tempCPU.T;
                        CPU.Cores = tempCPU.Cores;
                        CPU.PowerConsumption = tempCPU.power;
                        CPU.ClockSpeed = tempCPU.ClockSpeed;
                        CPU.Socket = tempCPU.Socket;
                        CPU.Index = tempCPU.index;
                        CPU.GetComponent<Image>().sprite = tempCPU.sprite;
                        break;
                    case 7:
                        tempRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][7];
                        RAM2 = Instantiate(ItemPref.RAMPrefabs[tempRAM.index], PlaceToSpawnParts.transform).GetComponent<RAMInfo>();
                        RAM2.Type = tempRAM.Type;
                        RAM2.Capacity = tempRAM.Capacity;
                        RAM2.Frequency = tempRAM.Frequency;
                        RAM2.Index = tempRAM.index;
                        break;
                    case 8:
                        tempRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][8];
                        RAM3 = Instantiate(ItemPref.RAMPrefabs[tempRAM.index], PlaceToSpawnParts.transform).GetComponent<RAMInfo>();
                        RAM3.Type = tempRAM.Type;
                        RAM3.Capacity = tempRAM.Capacity;
                        RAM3.Frequency = tempRAM.Frequency;
                        RAM3.Index = tempRAM.index;
                        break;
                    case 9:
                        tempRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][9];
                        RAM4 = Instantiate(ItemPref.RAMPrefabs[tempRAM.index], PlaceToSpawnParts.transform).GetComponent<RAMInfo>();
                        RAM4.Type = tempRAM.Type;
                        RAM4.Capacity = tempRAM.Capacity;
                        RAM4.Frequency = tempRAM.Frequency;
                        RAM4.Index = tempRAM.index;
                        break;
                    case 10:
                        tempRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][10];
                        RAM5 = Instantiate(ItemPref.RAMPrefabs[tempRAM.index], PlaceToSpawnParts.transform).GetComponent<RAMInfo>();
                        RAM5.Type = tempRAM.Type;
                        RAM5.Capacity = tempRAM.Capacity;
                        RAM5.Frequency = tempRAM.Frequency;
                        RAM5.Index = tempRAM.index;
                        break;
                    case 11:
                        tempRAM = (RAM)AllItems.instance.ItemsInSlots[selectedPC][11];
                        RAM6 = Instantiate(ItemPref.RAMPrefabs[tempRAM.index], PlaceToSpawnParts.transform).GetComponent<RAMInfo>();
                        RAM6.Type = tempRAM.Type;
                        RAM6.Capacity = tempRAM.Capacity;
                        RAM6.Frequency = tempRAM.Frequency;
                        RAM6.Index = tempRAM.index;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A build works when slots 0, 2, 3, 4, 5 and 6 all hold a part, at least one RAM slot (1 or 7
    /// to 11) is filled, and the PSU in slot 4 supplies at least the stored BuildPower for this PC.
    /// The result sets CONTINUE and the qualify label.
    /// </summary>
    public void CheckIfPCWorks()
    {
        bool RAMWorks = false;
        PCWorks = true;
        for (int i = 0; i < 12; i++)
        {

            // The scan stops at the first missing required slot, since PCWorks is already false at
            // that point. RAM slots only need one hit among them.
            if (i != 1 && i != 7 && i != 8 && i != 9 && i != 10 && i != 11)
            {
                if (AllItems.instance.ItemsInSlots[selectedPC][i] != null && AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
                {
                }
                else
                {
                    PCWorks = false;
                    break;
                }
            }
            else
            {
                if (AllItems.instance.ItemsInSlots[selectedPC][i] != null && AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
                {
                    RAMWorks = true;
                }
            }
        }
        // A build with every required part but no RAM still fails here.
        if (PCWorks)
        {
            PCWorks = RAMWorks;
        }
        // Power check, made only when a PSU is present. A build drawing 450 with a 400 PSU fails;
        // equal values pass.
        if(AllItems.instance.ItemsInSlots[selectedPC][4]!=null && AllItems.instance.ItemsInSlots[selectedPC][4].type!=-1)
        if (PlayerPrefs.GetInt("BuildPower" + selectedPC) > AllItems.instance.ItemsInSlots[selectedPC][4].power)
        {
                PCWorks = false;
        }
        
        // RecheckPC's budget test runs after this and can overwrite the label and the button
        // state.
        if (PCWorks)
        {
            CONTINUE.interactable = true;
        }
        else
        {
            CONTINUE.interactable = false;
        }

        if (!PCWorks)
        {
            YouQualify.text = "你的电脑不能工作";
            YouQualify.color = Red;

        }
        else
        {
            YouQualify.text = "You qualify";
            YouQualify.color = Green;

        }
    }

    /// <summary>
    /// Starts the bench animation and scores the player's build in the current mode. It then ranks
    /// everyone through BenchmarkOpponents, which ends in BenchmarkFinished and sets realPlace.
    /// Only after that can the scoreboard animation start, because it reads realPlace to arrange
    /// the opponent bars.
    /// </summary>
    public void visualizeBenchProcess()
    {
        // Unlocks the physics bodies and starts the moving props of the active background;
        // background 2 drives three sets in step. Every loop runs to MovingObj.Length, so the
        // other arrays need at least that many entries.
        if (backgroundindex == 0)
        {
            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj[i].StartBenchmark();
            }
        }
        else if (backgroundindex == 1)
        {
            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj11[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj11[i].StartBenchmark();
            }
        }
        else if (backgroundindex == 2)
        {

            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj21[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj21[i].StartBenchmark();
                MovingObj22[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj22[i].StartBenchmark();
                MovingObj23[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj23[i].StartBenchmark();
            }
        }
        // Mode 3 uses the single-core formula for the CPU; every other mode uses the multi-core
        // one.
        if (benchDependency != 3)
        {
            ScoreCPU = BenchmarkCPU(ScoreCPU, CPU, true);
        }
        else
        {
            ScoreCPU = BenchmarkCPUSingleCore(ScoreCPU, CPU, true);
        }
        ScoreGPU = BenchmarkGPU(ScoreGPU, GPU, true);

        // Each RAM module is scored only if its slot is filled, because BenchmarkRAM makes no
        // presence test for the player. An empty slot leaves its field at its existing value, 0
        // unless set earlier.
        if (SlotFull[1]) ScoreRAM = BenchmarkRAM(ScoreRAM, RAM, true);
        Debug.Log("-----GPU: " + ScoreGPU + "; RAM: " + ScoreRAM + "; CPU: " + ScoreCPU);

        if (SlotFull[7]) ScoreRAM2 = BenchmarkRAM(ScoreRAM2, RAM2, true);
        if (SlotFull[8]) ScoreRAM3 = BenchmarkRAM(ScoreRAM3, RAM3, true);
        if (SlotFull[9]) ScoreRAM4 = BenchmarkRAM(ScoreRAM4, RAM4, true);
        if (SlotFull[10]) ScoreRAM5 = BenchmarkRAM(ScoreRAM5, RAM5, true);
        if (SlotFull[11]) ScoreRAM6 = BenchmarkRAM(ScoreRAM6, RAM6, true);
        // The storage score is capped by the SATA version of the player's board from slot 2.
        ScoreDATA = BenchmarkDATA(ScoreDATA, DATA, Motherboard, true);

        // Score is added to, not reset. In mode 2, with GPU 6000, CPU 4000, RAM 4000 and storage
        // 495, the total is 18000 + 4000 + 4000 + 495 = 26495. Mode 4 divides the sum by the saved
        // build budget, so 30000 points on a 600 build gives 50.
        switch (benchDependency)
        {
            case 0:
                Score = Score + ScoreRAM + ScoreGPU + ScoreCPU + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 1:
                Score = Score + ScoreRAM + ScoreGPU + ScoreCPU * 3 + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 2:
                Score = Score + ScoreRAM + ScoreGPU * 3 + ScoreCPU + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 3:
                Score = Score + ScoreRAM + ScoreGPU + ScoreCPU * 3 + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 4:
                Score = (Score + ScoreRAM + ScoreGPU + ScoreCPU + ScoreDATA + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6) / (PlayerPrefs.GetInt("BuildBudget" + selectedPC));
                break;
        }
        DisplayedScore = 0;
        BenchmarkOpponents();
        // Per-dollar scores are small, so they animate with CycleScore3's scale and stopNumber2.
        if (benchDependency != 4)
        {
            CycleScore2();
        }
        else
        {
            CycleScore3();
        }
    }
    /// <summary>
    /// Prepares the scoreboard for raw scores. Every bar's maximum is the top score plus 1000, but
    /// at least 15000: a best of 20000 gives 21000, and a best of 9000 gives 15000. The player's
    /// bar starts in the bottom row (place 6) and first rises toward 1000.
    /// </summary>
    void CycleScore2()
    {
        float MaximumScore = 0;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (MaximumScore < Opponents[i].Score)
            {
                MaximumScore = Opponents[i].Score;
            }
        }
        if (MaximumScore < Score)
        {
            MaximumScore = Score;
        }
        MaximumScore = MaximumScore + 1000;
        if (MaximumScore < 15000) MaximumScore = 15000;
        for (int i = 0; i < 6; i++)
        {
            Sliders[i].maxValue = MaximumScore;
        }
        phase = 1;
        target = 1000;
        place = 6;

        // Bars 1 to 5 show opponents in ranked order but skip the duplicate entry
        // BenchmarkFinished leaves at the player's place. With realPlace 3, bars 1 to 5 show
        // Opponents 0, 1, 3, 4 and 5.
        for (int i = 1; i < 6; i++)
        {
            if (i < realPlace)
            {

                Sliders[i].value = Opponents[i - 1].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i - 1].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i - 1].Score;
            }
            else
            {
                Sliders[i].value = Opponents[i].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i].Score;
            }
        }
        // Started by name so that SkipVisualiseBench can stop it by name.
        StartCoroutine("CycleScores");
    }


    /// <summary>
    /// Per-dollar version of CycleScore2. The maximum is the top score plus 50 with no floor, and
    /// the first waypoint is 0.1.
    /// </summary>
    void CycleScore3()
    {
        float MaximumScore = 0;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (MaximumScore < Opponents[i].Score)
            {
                MaximumScore = Opponents[i].Score;
            }
        }
        if (MaximumScore < Score)
        {
            MaximumScore = Score;
        }
        MaximumScore = MaximumScore + 50;

        for (int i = 0; i < 6; i++)
        {
            Sliders[i].maxValue = MaximumScore;
        }
        phase = 1;
        target = 0.1f;
        place = 6;

        for (int i = 1; i < 6; i++)
        {
            if (i < realPlace)
            {

                Sliders[i].value = Opponents[i - 1].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i - 1].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i - 1].Score;
            }
            else
            {
                Sliders[i].value = Opponents[i].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i].Score;
            }
        }
        StartCoroutine("CycleScores2");
    }
    /// <summary>
    /// Animates the player's bar for about 2000 frames, since counter grows by 0.005 per frame up
    /// to 10. Each frame the bar eases toward target, climbs a row when it reaches the bar above,
    /// and passed bars slide down a row. The value chases stopNumber waypoints until the next one
    /// would exceed Score, then settles on Score and schedules BenchmarkScore after 4 seconds.
    /// </summary>
    IEnumerator CycleScores()
    {
        float counter = 0;
        while (counter < 10)
        {

            // Sliders[k] sits in row k, so Sliders[place - 1] is the bar directly above the
            // player. The +1 lets the player pass a bar it trails by less than one point. place
            // moves up at most one row per frame.
            if (place > 1 && (Sliders[0].value + 1) >= Sliders[place - 1].value)
            {
                place = place - 1;
                Debug.Log("kylam");
            }

            // MoveTowards with a step of 2 moves each bar at most 2 units per frame, so rows swap
            // gradually.
            Sliders[0].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[0].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[place], 2);
            // Once the player has reached row k, bar k is pushed down to row k + 1.
            if (place < 6) Sliders[5].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[5].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[6], 2);
            if (place < 5) Sliders[4].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[4].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[5], 2);
            if (place < 4) Sliders[3].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[3].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[4], 2);
            if (place < 3) Sliders[2].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[2].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[3], 2);
            if (place < 2) Sliders[1].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[1].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[2], 2);
            // The interpolation factor grows with counter, so the bar eases slowly at first and
            // catches its target faster later.
            Sliders[0].value = Mathf.Lerp(Sliders[0].value, target, counter * Time.deltaTime);

            // Adds one and truncates, so a value of 4999.6 shows as 5000.
            Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + (int)(Sliders[0].value + 1);
            // In odd phases the bar rises; within 50 of the waypoint it takes the next one. In
            // even phases it falls; within 50 above the waypoint it takes the next one, unless
            // that exceeds Score, in which case target becomes Score and the reward window is
            // queued.
            if (phase % 2 != 0)
            {
                if (Sliders[0].value >= stopNumber[phase] - 50)
                {
                    phase++;

                    target = stopNumber[phase];
                }
            }
            else
            {
                if (Sliders[0].value <= stopNumber[phase] + 50)
                {
                    phase++;
                    target = stopNumber[phase];
                    if (target > Score)
                    {
                        target = Score;
                        phase = 0;
                        Invoke("BenchmarkScore", 4);
                    }
                }
            }

            // Yields once per frame; counter advances after each frame.
            yield return null;
            counter = counter + 0.005f;
        }
    }

    /// <summary>
    /// Per-dollar twin of CycleScores. It has no one-point slack when passing bars, reads waypoints
    /// from stopNumber2 with a tolerance of 1, and shows the raw float value.
    /// </summary>
    IEnumerator CycleScores2()
    {
        float counter = 0;
        while (counter < 10)
        {

            if (place > 1 && Sliders[0].value >= Sliders[place - 1].value)
            {
                place = place - 1;
                Debug.Log("kylam");
            }

            Sliders[0].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[0].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[place], 2);
            if (place < 6) Sliders[5].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[5].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[6], 2);
            if (place < 5) Sliders[4].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[4].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[5], 2);
            if (place < 4) Sliders[3].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[3].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[4], 2);
            if (place < 3) Sliders[2].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[2].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[3], 2);
            if (place < 2) Sliders[1].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[1].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[2], 2);
            Sliders[0].value = Mathf.Lerp(Sliders[0].value, target, counter * Time.deltaTime);

            Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + Sliders[0].value;
            if (phase % 2 != 0)
            {
                if (Sliders[0].value >= stopNumber2[phase] - 1)
                {
                    phase++;

                    target = stopNumber2[phase];
                }
            }
            else
            {
                if (Sliders[0].value <= stopNumber2[phase] + 1)
                {
                    phase++;
                    target = stopNumber2[phase];
                    if (target > Score)
                    {
                        target = Score;
                        phase = 0;
                        Invoke("BenchmarkScore", 4);
                    }
                }
            }

            yield return null;
            counter = counter + 0.005f;
        }
    }

    /// <summary>
    /// Stops the running animation using the names passed to StartCoroutine, sets the player's bar
    /// straight to the final score, and opens the reward window after one second.
    /// </summary>
    public void SkipVisualiseBench()
    {
        StopCoroutine("CycleScores3");
        StopCoroutine("CycleScores2");
        StopCoroutine("CycleScores");
        target = Score;
        Sliders[0].value = Score;
        Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + Sliders[0].value;

        phase = 0;
        Invoke("BenchmarkScore", 1);
    }

    /// <summary>
    /// Opens the part info window on one of the player's parts, chosen by slot code: 1 GPU, 2 RAM,
    /// 6 CPU. A slot of 0 reuses the last slot code. For RAM it takes the first module field that
    /// is set, in slot order 1, 7 to 11. Any other code passes this component's own game object.
    /// </summary>
    public void BoostFinished(int slot)
    {
        if (slot != 0)
        {
            slotBoost = slot;
        }
        GameObject ObjectToFind = gameObject;
        switch (slotBoost)
        {
            case 1:
                ObjectToFind = GPU.gameObject;
                break;
            case 2:
                if (RAM != null)
                {
                    ObjectToFind = RAM.gameObject;
                }
                else if (RAM2 != null)
                {
                    ObjectToFind = RAM2.gameObject;
                }
                else if (RAM3 != null)
                {
                    ObjectToFind = RAM3.gameObject;
                }
                else if (RAM4 != null)
                {
                    ObjectToFind = RAM4.gameObject;
                }
                else if (RAM5 != null)
                {
                    ObjectToFind = RAM5.gameObject;
                }
                else if (RAM6 != null)
                {
                    ObjectToFind = RAM6.gameObject;
                }
                break;
            case 6:
                ObjectToFind = CPU.gameObject;
                break;
        }
        OpenPartInfoWindow(ObjectToFind);
    }

    /// <summary>
    /// Shows a part's stats in the info window and applies any pending BoostScore to it. The locals
    /// start as opponent 0's parts, and only the one matching the part's tag is replaced with the
    /// given part's component; the case below reads only that one. The boost changes the component
    /// passed in, so it affects the benchmark only when that is one of the player's spawned parts.
    /// </summary>
    public void OpenPartInfoWindow(GameObject Part)
    {


        GraphicsCardInfo GPU = Opponents[0].GPU;
        RAMInfo RAM = Opponents[0].RAM;
        ProcessorInfo CPU = Opponents[0].CPU;
        DATAInfo DATA = Opponents[0].DATA;
        MotherboardInfo Motherboard = Opponents[0].Motherboard;
        PSUInfo PSU = Opponents[0].PSU;

        switch (Part.tag)
        {
            case "GPU":
                GPU = Part.GetComponent<GraphicsCardInfo>();
                break;
            case "RAM":
                RAM = Part.GetComponent<RAMInfo>();
                break;
            case "CPU":
                CPU = Part.GetComponent<ProcessorInfo>();
                break;
            case "DATA":
                DATA = Part.GetComponent<DATAInfo>();
                break;
            case "Mobo":
                Motherboard = Part.GetComponent<MotherboardInfo>();
                break;
            case "PSU":
                PSU = Part.GetComponent<PSUInfo>();
                break;
        }
        // Maps the tag to a slot code, the same codes used by BoostFinished and CheckOpponentPart.
        // An unknown tag leaves 0, and no case below runs.
        int slot = 0;
        switch (Part.transform.tag)
        {
            case "GPU":
                slot = 1;
                break;
            case "RAM":
                slot = 2;
                break;
            case "CPU":
                slot = 6;
                break;
            case "DATA":
                slot = 4;
                break;
            case "Mobo":
                slot = 3;
                break;
            case "PSU":
                slot = 5;
                break;
        }
        slotBoost = slot;
        BoostWindowAnim.GoBack();
        PartInfoAnim.GoForward();
        // All five rows are shown again first, because the storage, RAM and PSU views hide some of
        // them.
        for (int i = 0; i < PartInfoNametxt.Length; i++)
        {
            PartInfoNametxt[i].gameObject.SetActive( true);
            PartInfoValuetxt[i].gameObject.SetActive( true);
        }

        float score = 0f;
        float boostamount = 0f;
        // Boosts are scaled by boostamount / maxScore. A BoostScore of 110 gives 150 × 110 / 220 =
        // 75 MHz for RAM, and 100 × 110 / 220 = 50 for the CPU, shown as 0.050 GHz. The GPU gets
        // BoostScore unscaled.
        float maxScore = 220f;
        switch (slot)
        {
            case 1:
                PartInfoPartFrame.GetComponent<Image>().sprite = GPU.GetComponent<Image>().sprite;
                PartInfoTitle.text = GPU.transform.GetComponentInChildren<Text>().text;
                boostamount = 100;
                if (BoostScore != 0)
                {
                    boosted = true;
                    score = (BoostScore);
                }
                else
                {
                    boosted = false;
                }
                PartInfoNametxt[0].text = "显存: ";
                PartInfoValuetxt[0].text = GPU.VRAM + " MB";
                PartInfoNametxt[1].text = "执行速度: ";
                PartInfoValuetxt[1].text = GPU.ClockSpeed + " MHz ";
                // A positive boost shows a plus sign and the truncated amount. A negative one
                // shows the raw value in red.
                if (boosted && score > 0)
                {
                    BoostText[1].text = "+ " + (int)score + string.Empty;
                }
                else if (boosted && score < 0)
                {
                    BoostText[1].text = score.ToString();
                    BoostText[1].color = Red;
                }
                PartInfoNametxt[2].text = "着色器核心: ";
                PartInfoValuetxt[2].text = string.Empty + GPU.ShaderCores;
                PartInfoNametxt[3].text = "带宽: ";
                PartInfoValuetxt[3].text = GPU.Bandwidth + " GB/s";
                PartInfoNametxt[4].text = "存储器类型: ";
                PartInfoValuetxt[4].text = GPU.MemoryType + string.Empty;
                // The boost is added into the part's clock, so the next benchmark reads the raised
                // value.
                GPU.ClockSpeed = GPU.ClockSpeed + (int)score;

                break;
            case 2:
                PartInfoPartFrame.GetComponent<Image>().sprite = RAM.GetComponent<Image>().sprite;
                PartInfoTitle.text = RAM.transform.GetComponentInChildren<Text>().text;
                boostamount = 150;
                if (BoostScore != 0)
                {
                    boosted = true;
                    score = (boostamount * (BoostScore * 100) / maxScore / 100);
                }
                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);
                PartInfoNametxt[0].text = "类型: ";
                PartInfoValuetxt[0].text = RAM.Type + string.Empty;
                PartInfoNametxt[1].text = "容量: ";
                PartInfoValuetxt[1].text = RAM.Capacity + " GB";
                PartInfoNametxt[2].text = "频率: ";
                PartInfoValuetxt[2].text = RAM.Frequency + " MHz";
                if (boosted && score > 0)
                {
                    BoostText[2].text = "+ " + (int)score + string.Empty;
                }
                else if (boosted && score < 0)
                {
                    BoostText[2].text = score.ToString();
                    BoostText[2].color = Red;
                }
                // Raises the frequency by the truncated boost, so 75.9 adds 75. BenchmarkRAM
                // scores directly from this frequency.
                RAM.Frequency = RAM.Frequency + (int)score;
                break;
            case 3:
                PartInfoPartFrame.GetComponent<Image>().sprite = Motherboard.GetComponent<Image>().sprite;
                PartInfoTitle.text = Motherboard.transform.GetComponentInChildren<Text>().text;
                PartInfoNametxt[0].text = "OC Boost: ";
                if (Motherboard.CPUOverclocking)
                {
                    PartInfoValuetxt[0].text = "+";
                }
                else
                {
                    PartInfoValuetxt[0].text = "-";
                }
                PartInfoNametxt[1].text = "Dual Channel RAM: ";
                if (Motherboard.DualChannelRAM)
                {
                    PartInfoValuetxt[1].text = "+";
                }
                else
                {
                    PartInfoValuetxt[1].text = "-";
                }
                PartInfoNametxt[2].text = "CPU Socket: ";
                PartInfoValuetxt[2].text = Motherboard.CPUSocket.ToString();
                PartInfoNametxt[3].text = "SATA: ";
                PartInfoValuetxt[3].text = Motherboard.SATA.ToString();
                PartInfoNametxt[4].text = "DIMMs: ";
                PartInfoValuetxt[4].text = Motherboard.DIMMs.ToString();
                break;
            case 4:
                PartInfoPartFrame.GetComponent<Image>().sprite = DATA.GetComponent<Image>().sprite;
                PartInfoTitle.text = DATA.transform.GetComponentInChildren<Text>().text;
                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);
                PartInfoNametxt[0].text = "Type: ";
                PartInfoValuetxt[0].text = DATA.Type + string.Empty;
                PartInfoNametxt[1].text = "Storage: ";
                if (DATA.StorageInGB)
                {
                    PartInfoValuetxt[1].text = DATA.Storage + " GB";
                }
                else
                {
                    PartInfoValuetxt[1].text = DATA.Storage + " TB";
                }
                PartInfoNametxt[2].text = "Speed: ";
                // The same HDD test decides the speed formula in BenchmarkDATA: rotation for hard
                // drives, transfer speed for everything else.
                if (DATA.Type == "HDD")
                {
                    PartInfoValuetxt[2].text = DATA.Speed + " RPM";
                }
                else
                {
                    PartInfoValuetxt[2].text = DATA.Speed + " Mb/s";
                }
                break;
            case 5:
                PartInfoPartFrame.GetComponent<Image>().sprite = PSU.GetComponent<Image>().sprite;
                PartInfoTitle.text = PSU.transform.GetComponentInChildren<Text>().text;
                PartInfoNametxt[1].gameObject.SetActive(false);
                PartInfoValuetxt[1].gameObject.SetActive(false);
                PartInfoNametxt[2].gameObject.SetActive(false);
                PartInfoValuetxt[2].gameObject.SetActive(false);
                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);
                PartInfoNametxt[0].text = "功率: ";
                PartInfoValuetxt[0].text = PSU.MaximumPower.ToString();
                break;
            case 6:
                PartInfoPartFrame.GetComponent<Image>().sprite = CPU.GetComponent<Image>().sprite;
                PartInfoTitle.text = CPU.transform.GetComponentInChildren<Text>().text;
                boostamount = 100;
                if (BoostScore != 0)
                {
                    boosted = true;
                    if (BoostScore >= 0)
                    {
                        score = (boostamount * (BoostScore * 100) / maxScore / 100);
                    }
                    else
                    {
                        score = (boostamount * (BoostScore * 100) / maxScore / 100);
                    }
                    Debug.Log("Boost ammount: " + score / 1000);
                }
                PartInfoNametxt[0].text = "超线程: ";
                if (CPU.Hyperthreading)
                {
                    PartInfoValuetxt[0].text = "+";
                }
                else
                {
                    PartInfoValuetxt[0].text = "-";
                }
                PartInfoNametxt[1].text = "自动超频: ";
                if (CPU.TurboBoost)
                {
                    PartInfoValuetxt[1].text = "+";
                }
                else
                {
                    PartInfoValuetxt[1].text = "-";
                }
                PartInfoNametxt[2].text = "核心: ";
                PartInfoValuetxt[2].text = string.Empty + CPU.Cores;
                PartInfoNametxt[3].text = "执行速度: ";
                PartInfoValuetxt[3].text = CPU.ClockSpeed + " GHz";
                // CPU boost values are thousandths of a GHz, so they are divided by 1000 both for
                // display and for the clock change below.
                double tempscore = score / 1000;
                if (boosted && score > 0)
                {
                    BoostText[3].text = "+ " + tempscore.ToString("F3");
                }
                else if (boosted && score < 0)
                {
                    BoostText[3].text = tempscore.ToString("F3");
                    BoostText[3].color = Red;
                }
                PartInfoNametxt[4].text = "接口: ";
                PartInfoValuetxt[4].text = CPU.Socket + string.Empty;
                CPU.ClockSpeed = CPU.ClockSpeed + (score / 1000);
                break;

        }
        // A boosted view locks BACK, so the only way out is CONTINUE, which then runs the
        // benchmark.
        if (boosted)
        {
            BACKButton.GetComponent<Button>().interactable = false;
        }
        else
        {
            BACKButton.GetComponent<Button>().interactable = true;
        }
        // Cleared so that reopening a part window does not apply the same boost twice.
        BoostScore = 0;
    }
    /// <summary>
    /// With a boost applied, it runs the benchmark on the raised part, closes the window, clears
    /// the flag, and hides the five boost labels and the continue button. Without a boost, it
    /// starts a mini game instead.
    /// </summary>
    public void ContinueFromPartInfo()
    {
        if (boosted)
        {
            visualizeBenchProcess();
            PartInfoAnim.GoBack();
            BACKButton.GetComponent<Button>().interactable = true;
            boosted = false;
            PartInfCONTINUE.GetComponent<Button>().interactable = false;
            BoostText[0].gameObject.SetActive(false);
            BoostText[1].gameObject.SetActive(false);
            BoostText[2].gameObject.SetActive(false);
            BoostText[3].gameObject.SetActive(false);
            BoostText[4].gameObject.SetActive(false);
        }
        else
        {
            StartMiniGame();
        }
    }

    /// <summary>
    /// Fills the PC check window for one ranked opponent. The layout is addressed by child index,
    /// so the window hierarchy must keep: the title at child 0, budget and score under child 1, and
    /// eleven part rows under child 2/0/0. In each row the icon and name sit under child 5, and two
    /// stat lines under child 3.
    /// </summary>
    public void CheckPC(int PlayerID)
    {
        // PlayerID indexes the Opponents array as ranked by BenchmarkFinished, the same order as
        // the leaderboard rows.
        OpponentID = PlayerID;
        RewardWindowAnim.GoBack();
        PCCheckWindowAnim.GoForward();

        PCCheckWindow.transform.GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].name + " PC";
        PCCheckWindow.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "Budget: " + Opponents[PlayerID].Budget;
        PCCheckWindow.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Score: " + Opponents[PlayerID].Score;

        GameObject[] ContentPart = new GameObject[11];
        for (int i = 0; i < 11; i++)
        {
            ContentPart[i] = PCCheckWindow.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject;
        }
        // Rows 6 to 10 hold extra RAM and start hidden.
        for (int i = 6; i < 11; i++)
        {
            ContentPart[i].SetActive(false);
        }

        ContentPart[0].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].GPU.GetComponent<Image>().sprite;
        ContentPart[0].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].GPU.GetComponentInChildren<Text>().text;
        ContentPart[0].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].GPU.ClockSpeed + " MHz";
        ContentPart[0].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].GPU.VRAM + " MB";

        ContentPart[1].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].CPU.GetComponent<Image>().sprite;
        ContentPart[1].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].CPU.GetComponentInChildren<Text>().text;
        ContentPart[1].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].CPU.Cores.ToString();
        ContentPart[1].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].CPU.ClockSpeed + " GHz";

        ContentPart[2].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].DATA.GetComponent<Image>().sprite;
        ContentPart[2].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].DATA.GetComponentInChildren<Text>().text;
        ContentPart[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].DATA.Storage.ToString();
        if (Opponents[PlayerID].DATA.StorageInGB)
        {
            ContentPart[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text += " GB";
        }
        else
        {
            ContentPart[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text += " TB";
        }

        if (Opponents[PlayerID].DATA.Type == "HDD")
        {
            ContentPart[2].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].DATA.Speed + " RPM";
        }
        else
        {
            ContentPart[2].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].DATA.Speed + " Mb/s";
        }

        ContentPart[3].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].RAM.GetComponent<Image>().sprite;
        ContentPart[3].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].RAM.GetComponentInChildren<Text>().text;
        ContentPart[3].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].RAM.Capacity + " GB";
        ContentPart[3].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].RAM.Frequency + " MHz";

        ContentPart[4].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].Motherboard.GetComponent<Image>().sprite;
        ContentPart[4].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].Motherboard.GetComponentInChildren<Text>().text;
        ContentPart[4].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].Motherboard.CPUSocket;
        ContentPart[4].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].Motherboard.DIMMType;

        ContentPart[5].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].PSU.GetComponent<Image>().sprite;
        ContentPart[5].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].PSU.GetComponentInChildren<Text>().text;
        ContentPart[5].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].PSU.MaximumPower + " W";
        // Extra modules fill rows from 6 onward. An opponent with InsertedRAMCount 3 shows
        // AdditionalRAM[1] in row 6 and AdditionalRAM[2] in row 7.
        for (int i = 2; i <= Opponents[PlayerID].InsertedRAMCount; i++)
        {
            ContentPart[4 + i].SetActive(true);
            ContentPart[4 + i].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].AdditionalRAM[i - 1].GetComponent<Image>().sprite;
            ContentPart[4 + i].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].GetComponentInChildren<Text>().text;
            ContentPart[4 + i].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].Capacity + " GB";
            ContentPart[4 + i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].Frequency + " MHz";
        }
    }
    /// <summary>
    /// Opens the info window on one part of the opponent chosen in CheckPC, by slot code: 1 GPU, 2
    /// RAM, 3 board, 4 storage, 5 PSU, 6 CPU. BACK is disabled first, but OpenPartInfoWindow sets
    /// it again at its end from the boost flag.
    /// </summary>
    public void CheckOpponentPart(int slot)
    {
        GameObject ObjectToFind = gameObject;
        BACKButton.GetComponent<Button>().interactable = false;
        switch (slot)
        {
            case 1:
                ObjectToFind = Opponents[OpponentID].GPU.gameObject;
                break;
            case 2:
                ObjectToFind = Opponents[OpponentID].RAM.gameObject;
                break;
            case 3:
                ObjectToFind = Opponents[OpponentID].Motherboard.gameObject;
                break;
            case 4:
                ObjectToFind = Opponents[OpponentID].DATA.gameObject;
                break;
            case 5:
                ObjectToFind = Opponents[OpponentID].PSU.gameObject;
                break;
            case 6:
                ObjectToFind = Opponents[OpponentID].CPU.gameObject;
                break;
        }
        PCCheckWindowAnim.GoBack();
        PartInfoAnim.GoForward();
        OpenPartInfoWindow(ObjectToFind);
    }
    /// <summary>
    /// UI entry point that opens the info window directly on any part object.
    /// </summary>
    public void MoreInfo(GameObject Part)
    {
        OpenPartInfoWindow(Part);
    }

    public void GoBackFromPCCheck()
    {
        PCCheckWindowAnim.GoBack();
        RewardWindowAnim.GoForward();
    }

    public void BackFromBoost()
    {
        BoostWindowAnim.GoBack();
        WelcomeWindowAnim.GoForward();
    }

    /// <summary>
    /// Returns from the info window to wherever it was opened from, decided by OpponentID.
    /// </summary>
    public void BackToBoost()
    {

        if (OpponentID == -1)
        {
            PartInfoAnim.GoBack();
            BoostWindowAnim.GoForward();
        }
        else
        {
            PCCheckWindowAnim.GoForward();
            PartInfoAnim.GoBack();
        }


    }

    /// <summary>
    /// Runs the benchmark straight from the boost window, with no mini game and no boost.
    /// </summary>
    public void SkipBoost()
    {
        BoostWindowAnim.GoBack();
        visualizeBenchProcess();
    }

    /// <summary>
    /// Shows the final score and opens the reward window. CancelInvoke drops any other pending
    /// call, since both the animation and the skip button can schedule this method. It also saves
    /// the NextDay flag through PlayerPrefsX.
    /// </summary>
    void BenchmarkScore()
    {
        scoreboardtxt.text = "Your Score:              " + Score + "\n";
        CancelInvoke("BenchmarkScore");
        RewardWindowAnim.GoForward();
        PlayerPrefsX.SetBool("NextDay", true);
    }

    /// <summary>
    /// Scores every opponent with the same formulas and mode as the player. Passing false makes
    /// missing parts detected by null checks instead of SlotFull. It then hands over to
    /// BenchmarkFinished.
    /// </summary>
    void BenchmarkOpponents()
    {
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (benchDependency != 3)
            {
                Opponents[i].ScoreCPU = BenchmarkCPU(Opponents[i].ScoreCPU, Opponents[i].CPU, false);
            }
            else
            {
                Opponents[i].ScoreCPU = BenchmarkCPUSingleCore(Opponents[i].ScoreCPU, Opponents[i].CPU, false);
            }
            Opponents[i].ScoreGPU = BenchmarkGPU(Opponents[i].ScoreGPU, Opponents[i].GPU, false);
            Opponents[i].ScoreRAM = BenchmarkRAM(Opponents[i].ScoreRAM, Opponents[i].RAM, false);
            Opponents[i].ScoreDATA = BenchmarkDATA(Opponents[i].ScoreDATA, Opponents[i].DATA, Opponents[i].Motherboard, false);
            // Extra modules sit at AdditionalRAM[1] up to InsertedRAMCount - 1. Each adds its own
            // score, because BenchmarkRAM replaces its first argument with the module's frequency.
            for (int j = 1; j < Opponents[i].InsertedRAMCount; j++)
            {
                Opponents[i].ScoreRAM = Opponents[i].ScoreRAM +
                    BenchmarkRAM(Opponents[i].ScoreRAM, Opponents[i].AdditionalRAM[j], false);
            }


            // Uses the same weights as the player's switch. Mode 4 divides by the opponent's
            // summed part prices instead of a saved build budget.
            switch (benchDependency)
            {
                case 0:
                    Opponents[i].Score = Opponents[i].ScoreCPU + Opponents[i].ScoreGPU +
                    Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 1:
                    Opponents[i].Score = Opponents[i].ScoreCPU * 3 + Opponents[i].ScoreGPU +
                    Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 2:
                    Opponents[i].Score = Opponents[i].ScoreCPU + Opponents[i].ScoreGPU * 3 +
                    Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 3:
                    Opponents[i].Score = Opponents[i].ScoreCPU * 3 + Opponents[i].ScoreGPU +
                    Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 4:
                    Opponents[i].Score = (float)((Opponents[i].ScoreCPU + Opponents[i].ScoreGPU +
                    Opponents[i].ScoreRAM + Opponents[i].ScoreDATA) / Opponents[i].Budget);
                    break;
            }

        }
        BenchmarkFinished();
    }

    /// <summary>
    /// Ranks the player among the opponents and fills the leaderboard. It pays the reward for the
    /// place, updates the event and per-PC highscores, and records realPlace for the scoreboard
    /// animation.
    /// </summary>
    void BenchmarkFinished()
    {
        RewardWindow.SetActive(true);
        int placementscore = 1;
        // Swapping whenever Opponents[i] beats Opponents[j], across every pair, leaves the array
        // sorted from highest to lowest score.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            for (int j = 0; j < BenchmarkInfo.Opponents; j++)
            {
                if (Opponents[i].Score > Opponents[j].Score)
                {
                    Opponent temp = Opponents[i];
                    Opponents[i] = Opponents[j];
                    Opponents[j] = temp;
                }
            }
        }

        // The player's place is one plus the number of opponents strictly ahead, so a tie goes to
        // the player. Scores of 900, 800 and 700 against the player's 800 give place 2.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (Score < Opponents[i].Score)
            {
                placementscore++;
            }
        }

        // Grows the array to the opponent count plus one; Array.Copy reads that many entries from
        // the old ten-slot array. Entries from the player's place down shift one row. With 5
        // opponents and place 3, entries 2 to 4 move to 3 to 5, and entry 2 stays as a duplicate
        // that the player's row overwrites below.
        Opponent[] tempOpp = Opponents;
        Opponents = new Opponent[BenchmarkInfo.Opponents + 1];
        Array.Copy(tempOpp, Opponents, BenchmarkInfo.Opponents + 1);
        for (int i = BenchmarkInfo.Opponents; i > placementscore - 1; i--)
        {
            Opponents[i] = Opponents[(i - 1)];
        }
        // Rewards are indexed by place, so row i shows Reward[i + 1]. A zero reward shows a dash
        // and no bitcoin amount.
        for (int i = 0; i < BenchmarkInfo.Opponents + 1; i++)
        {
            if (Opponents[i] != null)
            {
                LeaderboardBar[i].transform.GetChild(3).GetComponent<Text>().text = Opponents[i].Score.ToString();
                LeaderboardBar[i].transform.GetChild(2).GetComponent<Text>().text = Opponents[i].name.ToString();
                LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text = BenchmarkInfo.Reward[i + 1].ToString() + " $";
                if (BenchmarkInfo.Reward[i + 1] == 0)
                {
                    LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text = "-";
                }
                if (BenchmarkInfo.Reward[i + 1] != 0)
                {
                    LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text += " " + BenchmarkInfo.RewardBitcoin[i + 1].ToString() + " B";
                }
            }
        }
        // The player's row gets their score, the name You and the highlight color, replacing the
        // duplicate opponent text.
        LeaderboardBar[placementscore - 1].transform.GetChild(3).GetComponent<Text>().text = Score.ToString();
        LeaderboardBar[placementscore - 1].GetComponent<Image>().color = Green;
        LeaderboardBar[placementscore - 1].transform.GetChild(2).GetComponent<Text>().text = "You";

        switch (placementscore)
        {
            case 1:
                RewardText.text = "Congratulations you won!!!";
                break;
            case 2:
                RewardText.text = "You are 2nd";
                break;
            case 3:
                RewardText.text = "You are 3rd";
                break;
            case 4:
                RewardText.text = "You are 4th";
                break;
            case 5:
                RewardText.text = "You are 5th";
                break;
            case 6:
                RewardText.text = "You are 6th";
                break;
        }
        // Pays Reward[placementscore] immediately. Sixth place reads Reward[6], which every event
        // leaves at 0.
        AllItems.instance.money += BenchmarkInfo.Reward[placementscore];
        AllItems.instance.SaveMoney();
        RewardText2.text = "Reward: " + BenchmarkInfo.Reward[placementscore] + " $";
        if (BenchmarkInfo.RewardBitcoin[placementscore] != 0)
        {
            RewardBitcoinText.text = BenchmarkInfo.RewardBitcoin[placementscore] + " B";
            AllItems.instance.Bitcoins += BenchmarkInfo.RewardBitcoin[placementscore];
            AllItems.instance.SaveBitcoins();
        }



        // Highscores are saved per event id and, separately, per saved PC.
        if (Score > BenchHighscore)
        {
            RewardHighscoreTxt.text = Score.ToString();
            NewHighscore.gameObject.SetActive(true);
            PlayerPrefs.SetFloat("BenchHighscore" + BenchmarkInfo.EventID, Score);
        }
        else
        {
            RewardHighscoreTxt.text = BenchHighscore.ToString();
        }
        float PCHigh = PlayerPrefs.GetFloat("PC(" + selectedPC + ")Highscore", 0);
        if (Score > PCHigh)
        {
            PlayerPrefs.SetFloat("PC(" + selectedPC + ")Highscore", Score);
        }

        PartInfCONTINUE.SetActive(false);

        // Hides the inspect button on the player's own row.
        CheckPCButtons[placementscore - 1].SetActive(false);
        // Must be set here, before CycleScore2 or CycleScore3 reads it to skip the duplicate row.
        realPlace = placementscore;
    }

    #region Component Benchmarker

    /// <summary>
    /// GPU score: clock × 4 and shader cores × 3, each scaled by an architecture factor, plus
    /// bandwidth × 11 scaled by VRAM size and memory type. The sum is added to scoreGPU and halved.
    /// For 1000 MHz, 500 cores, Maxwell, 100 GB/s, 512 MB GDDR5 from 0, the result is (7200 + 3000
    /// + 1980) / 2 = 6090. A missing GPU returns scoreGPU unchanged.
    /// </summary>
    int BenchmarkGPU(int scoreGPU, GraphicsCardInfo gpu, bool yourScore)
    {
        bool GPUWorks = false;
        // yourScore selects the presence test: the player's slot 0 flag, or a null check for an
        // opponent.
        if (yourScore)
        {
            if (SlotFull[0])
            {
                GPUWorks = true;
            }
            else
            {
                GPUWorks = false;
            }
        }
        if (!yourScore)
        {
            if (gpu != null)
            {
                GPUWorks = true;
            }
            else
            {
                GPUWorks = false;
            }
        }
        if (GPUWorks)
        {

            int clockScore = gpu.ClockSpeed * 4;
            int shaderScore = gpu.ShaderCores * 3;
            // TeraScale1 and any unlisted architecture keep the base values, with no log.
            switch (gpu.Architecture)
            {
                case "TeraScale1":
                    break;
                case "Tesla":
                    shaderScore = (int)(shaderScore * 4.4);
                    clockScore = (int)(clockScore * 1.3);
                    break;
                case "TeslaV2":
                    shaderScore = (int)(shaderScore * 1.3);
                    clockScore = (int)(clockScore * 1.15);
                    break;
                case "TeraScale2":
                    shaderScore = (int)(shaderScore * 1.11);
                    clockScore = (int)(clockScore * 1.15);
                    break;
                case "Fermi":
                    shaderScore = (int)(shaderScore * 4.4);
                    clockScore = (int)(clockScore * 1.3);
                    break;
                case "TeraScale3":
                    shaderScore = (int)(shaderScore * 1.19);
                    clockScore = (int)(clockScore * 1.2);
                    break;
                case "GCN1stGen":
                    shaderScore = (int)(shaderScore * 1.24);
                    clockScore = (int)(clockScore * 1.3);
                    break;
                case "GCN2ndGen":
                    shaderScore = (int)(shaderScore * 1.28);
                    clockScore = (int)(clockScore * 1.33);
                    break;
                case "Kepler":
                    shaderScore = (int)(shaderScore * 2.3);
                    clockScore = (int)(clockScore * 1.36);
                    break;
                case "GCN3rdGen":
                    shaderScore = (int)(shaderScore * 1.3);
                    clockScore = (int)(clockScore * 1.36);
                    break;
                case "GCN4thGen":
                    shaderScore = (int)(shaderScore * 1.3);
                    clockScore = (int)(clockScore * 1.4);
                    break;
                case "Maxwell":
                    shaderScore = (shaderScore * 2);
                    clockScore = (int)(clockScore * 1.8);
                    break;
                case "Pascal":
                    shaderScore = (shaderScore * 3);
                    clockScore = (int)(clockScore * 1.8);
                    break;
                case "GCN5thGen":
                    shaderScore = (int)(shaderScore * 2.55);
                    clockScore = (int)(clockScore * 1.8);
                    break;
                case "Volta":
                    shaderScore = (int)(shaderScore * 3.2);
                    clockScore = (int)(clockScore * 1.9);
                    break;
            }
            scoreGPU = scoreGPU + clockScore;
            scoreGPU = scoreGPU + shaderScore;

            int ramScore = gpu.Bandwidth * 11;
            // Unknown VRAM sizes are logged and keep the unscaled memory score; unknown memory
            // types below are treated the same way.
            switch (gpu.VRAM)
            {
                case 512:
                    break;
                case 768:
                    ramScore = (int)(ramScore * 1.13);
                    break;
                case 896:
                    ramScore = (int)(ramScore * 1.15);
                    break;
                case 1024:
                    ramScore = (int)(ramScore * 1.25);
                    break;
                case 1536:
                    ramScore = (int)(ramScore * 1.3);
                    break;
                case 1792:
                    ramScore = (int)(ramScore * 1.33);
                    break;
                case 2048:
                    ramScore = (int)(ramScore * 1.38);
                    break;
                case 3072:
                    ramScore = (int)(ramScore * 1.42);
                    break;
                case 4096:
                    ramScore = (int)(ramScore * 1.46);
                    break;
                case 6144:
                    ramScore = (int)(ramScore * 1.52);
                    break;
                case 8192:
                    ramScore = (int)(ramScore * 1.58);
                    break;
                case 12288:
                    ramScore = (int)(ramScore * 1.65);
                    break;
                case 16384:
                    ramScore = (int)(ramScore * 1.71);
                    break;
                case 32768:
                    ramScore = (ramScore * 2);
                    break;
                default:
                    Debug.LogError("Unspecified GPU VRAM!!! " + gpu.VRAM);
                    break;
            }

            switch (gpu.MemoryType)
            {
                case "DDR3":
                    break;
                case "DDR2":
                    ramScore = (int)(ramScore * 1.1);
                    break;
                case "GDDR2":
                    ramScore = (int)(ramScore * 1.25);
                    break;
                case "GDDR3":
                    ramScore = (int)(ramScore * 1.5);
                    break;
                case "GDDR5":
                    ramScore = (int)(ramScore * 1.8);
                    break;
                case "GDDR5X":
                    ramScore = (int)(ramScore * 2.2);
                    break;
                case "HBM":
                    ramScore = (int)(ramScore * 2.2);
                    break;
                case "HBM2":
                    ramScore = (int)(ramScore * 2.4);
                    break;
                default:
                    Debug.LogError("Unspecified GPU Memory Type!!!");
                    break;
            }

            scoreGPU = scoreGPU + ramScore;
            // Integer division halves the total and drops any odd point.
            scoreGPU = scoreGPU / 2;
        }

        return scoreGPU;

    }
    /// <summary>
    /// An HDD scores rotation speed / 70, so 7200 RPM adds 102. An SSD scores 0.9 times its speed,
    /// capped by the SATA generation: SATA 3 caps at 750, so a 550 drive adds 495. An unknown SATA
    /// string leaves a cap of 0. The SATA value is read from the board of the PC being scored.
    /// </summary>
    int BenchmarkDATA(int scoreDATA, DATAInfo data, MotherboardInfo board, bool yourScore)
    {
        // yourScore chooses between the player's slot 3 flag and a null check on the opponent's
        // drive.
        bool DATAWorks = false;
        if (yourScore)
        {
            if (SlotFull[3])
            {
                DATAWorks = true;
            }
            else
            {
                DATAWorks = false;
            }
        }
        if (!yourScore)
        {
            if (data != null)
            {
                DATAWorks = true;
            }
            else
            {
                DATAWorks = false;
            }
        }
        int sataSpeed = 0;
        if (DATAWorks)
        {
            // The HDD path never reads the board. For every other drive type, the board's SATA
            // string sets the cap.
            if (data.Type == "HDD")
            {
                scoreDATA = scoreDATA + (int)(data.Speed / 70f);
            }
            else
            {
                switch (board.SATA)
                {
                    case "SATA 1":
                        sataSpeed = 200;
                        break;
                    case "SATA 2":
                        sataSpeed = 400;
                        break;
                    case "SATA 3":
                        sataSpeed = 750;
                        break;
                }
                // Keeps the smaller of the cap and the drive speed. A 300 drive counts 300 on SATA
                // 2 and 200 on SATA 1, which become 270 and 180 after the 0.9 factor.
                if (sataSpeed < data.Speed)
                {
                }
                else
                {
                    sataSpeed = (int)data.Speed;
                }
                scoreDATA = scoreDATA + (int)(sataSpeed * 0.9);
            }
        }

        return scoreDATA;
    }

    /// <summary>
    /// Multi-core score: clock in GHz × 1000, times a core-count factor, 1.22 for hyperthreading,
    /// 1.12 for turbo and a socket factor; about 0.7 of that is returned. A 3.0 GHz quad-core with
    /// neither feature on socket 754 reaches 3000 × 3.6 = 10800 before the final factor. It
    /// overwrites scoreCPU, and a missing CPU returns 0.7 times the value passed in.
    /// </summary>
    int BenchmarkCPU(int scoreCPU, ProcessorInfo cpu, bool yourScore)
    {
        bool CPUWorks = false;
        if (yourScore)
        {
            if (SlotFull[5])
            {
                CPUWorks = true;
            }
            else
            {
                CPUWorks = false;
            }
        }
        if (!yourScore)
        {
            if (cpu != null)
            {
                CPUWorks = true;
            }
            else
            {
                CPUWorks = false;
            }
        }
        if (CPUWorks)
        {
            scoreCPU = (int)(cpu.ClockSpeed * 1000);
            // Unlisted core counts, such as 5, are logged and left unscaled, like a single core.
            switch (cpu.Cores)
            {
                case 1:
                    break;
                case 2:
                    scoreCPU = scoreCPU * 2;
                    break;
                case 3:
                    scoreCPU = (int)(scoreCPU * 2.8);
                    break;
                case 4:
                    scoreCPU = (int)(scoreCPU * 3.6);
                    break;
                case 6:
                    scoreCPU = (int)(scoreCPU * 4.8);
                    break;
                case 8:
                    scoreCPU = scoreCPU * 6;
                    break;
                case 10:
                    scoreCPU = (int)(scoreCPU * 7.7);
                    break;
                case 12:
                    scoreCPU = (int)(scoreCPU * 9.2);
                    break;
                case 14:
                    scoreCPU = (int)(scoreCPU * 9.7);
                    break;
                case 15:
                    scoreCPU = (int)(scoreCPU * 10.2);
                    break;
                case 16:
                    scoreCPU = (int)(scoreCPU * 11.2);
                    break;
                case 18:
                    scoreCPU = (int)(scoreCPU * 12.2);
                    break;
                case 20:
                    scoreCPU = scoreCPU * 13;
                    break;
                case 22:
                    scoreCPU = scoreCPU * 14;
                    break;
                case 28:
                    scoreCPU = scoreCPU * 16;
                    break;
                default:
                    Debug.LogError("Unspecified CPU Cores!!! " + cpu.Cores);
                    break;
            }
            if (cpu.Hyperthreading)
            {
                scoreCPU = (int)(scoreCPU * 1.22f);
            }
            if (cpu.TurboBoost)
            {
                scoreCPU = (int)(scoreCPU * 1.12f);
            }

            // Unknown sockets are logged and leave the score as it is.
            switch (cpu.Socket)
            {
                case "A":
                    scoreCPU = (int)(scoreCPU * 0.95);
                    break;
                case "754":
                    break;
                case "939":
                    scoreCPU = (int)(scoreCPU * 1.03);
                    break;
                case "LGA775":
                    scoreCPU = (int)(scoreCPU * 1.07);
                    break;
                case "AM2":
                    scoreCPU = (int)(scoreCPU * 1.08);
                    break;
                case "AM2+":
                    scoreCPU = (int)(scoreCPU * 1.1);
                    break;
                case "LGA1366":
                    scoreCPU = (int)(scoreCPU * 1.1);
                    break;
                case "AM3":
                    scoreCPU = (int)(scoreCPU * 1.14);
                    break;
                case "LGA1156":
                    scoreCPU = (int)(scoreCPU * 1.14);
                    break;
                case "LGA1567":
                    scoreCPU = (int)(scoreCPU * 1.16);
                    break;
                case "LGA1155":
                    scoreCPU = (int)(scoreCPU * 1.18);
                    break;
                case "AM3+":
                    scoreCPU = (int)(scoreCPU * 1.18);
                    break;
                case "LGA2011-v1":
                    scoreCPU = (int)(scoreCPU * 1.21);
                    break;
                case "LGA1356":
                    scoreCPU = (int)(scoreCPU * 1.19);
                    break;
                case "LGA1150":
                    scoreCPU = (int)(scoreCPU * 1.23);
                    break;
                case "LGA2011-v3":
                    scoreCPU = (int)(scoreCPU * 1.24);
                    break;
                case "LGA1151":
                    scoreCPU = (int)(scoreCPU * 1.249);
                    break;
                case "AM4":
                    scoreCPU = (int)(scoreCPU * 1.302);
                    break;
                case "LGA2066":
                    scoreCPU = (int)(scoreCPU * 1.352);
                    break;
                case "TR4":
                    scoreCPU = (int)(scoreCPU * 1.338);
                    break;
                default:
                    Debug.LogError("Unspecified CPU Socket Type!!! " + cpu.Socket);
                    break;
            }
        }
        return (int)(scoreCPU * 0.7f);
    }

    /// <summary>
    /// Single-core score: clock in GHz × 1000 is added to scoreCPU, divided by 1.6 with
    /// hyperthreading, multiplied by 1.2 with turbo, and the result is divided by 3. A 3.0 GHz CPU
    /// with turbo and no hyperthreading, starting from 0, gives 3000 × 1.2 / 3 = 1200. A missing
    /// CPU returns scoreCPU unchanged.
    /// </summary>
    int BenchmarkCPUSingleCore(int scoreCPU, ProcessorInfo cpu, bool yourScore)
    {
        bool CPUWorks = false;
        if (yourScore)
        {
            if (SlotFull[5])
            {
                CPUWorks = true;
            }
            else
            {
                CPUWorks = false;
            }
        }
        if (!yourScore)
        {
            if (cpu != null)
            {
                CPUWorks = true;
            }
            else
            {
                CPUWorks = false;
            }
        }
        if (CPUWorks)
        {
            scoreCPU = scoreCPU + (int)(1000 * cpu.ClockSpeed);
            if (cpu.Hyperthreading)
            {
                scoreCPU = (int)(scoreCPU / 1.6f);
            }
            if (cpu.TurboBoost)
            {
                scoreCPU = (int)(scoreCPU * 1.2f);
            }

            // The socket is only checked against a list. No socket changes the score, and an
            // unlisted one is logged.
            switch (cpu.Socket)
            {
                case "LGA775":
                    break;
                case "LGA1155":
                    break;
                case "LGA1150":
                    break;
                case "LGA1151":
                    break;
                case "754":
                    break;
                case "939":
                    break;
                case "A":
                    break;
                case "AM2":
                    break;
                case "AM2+":
                    break;
                case "AM3":
                    break;
                case "AM3+":
                    break;
                case "AM4":
                    break;
                default:
                    Debug.LogError("Unspecified CPU Socket Type!!!");
                    break;
            }
            scoreCPU = scoreCPU / 3;
        }
        return scoreCPU;
    }

    /// <summary>
    /// Module score: frequency times a type factor times a capacity factor. The scoreRAM argument
    /// is replaced whenever a module is scored. DDR3 at 1600 MHz with capacity 2 gives 1600 × 2.5 =
    /// 4000. The player's modules get no presence test, so callers check SlotFull first.
    /// </summary>
    int BenchmarkRAM(int scoreRAM, RAMInfo ram, bool yourScore)
    {
        bool RAMWorks = false;
        if (yourScore)
        {
            RAMWorks = true;
        }
        if (!yourScore)
        {
            if (ram != null)
            {
                RAMWorks = true;
            }
            else
            {
                RAMWorks = false;
            }
        }
        if (RAMWorks)
        {

            scoreRAM = ram.Frequency;
            // EDO, FPM, DDR and any unlisted type keep the plain frequency.
            switch (ram.Type)
            {
                case "EDO":
                    break;
                case "FPM":
                    break;
                case "SDRAM":
                    scoreRAM = (int)(scoreRAM * 0.5f);
                    break;
                case "DDR":
                    break;
                case "DDR2":
                    scoreRAM = (int)(scoreRAM * 2);
                    break;
                case "DDR3":
                    scoreRAM = (int)(scoreRAM * 2.5f);
                    break;
                case "DDR4":
                    scoreRAM = (int)(scoreRAM * 2.9f);
                    break;
            }
            // Capacities outside the listed values are logged and add capacity × 1002 instead of
            // scaling, so capacity 32 turns 4000 into 36064.
            switch (ram.Capacity)
            {
                case 512:
                    scoreRAM = (int)(scoreRAM * 0.9f);
                    break;
                case 1:
                    scoreRAM = (int)(scoreRAM * 0.95f);
                    break;
                case 2:
                    break;
                case 3:
                    scoreRAM = (int)(scoreRAM * 1.06f);
                    break;
                case 4:
                    scoreRAM = (int)(scoreRAM * 1.15f);
                    break;
                case 8:
                    scoreRAM = (int)(scoreRAM * 1.26f);
                    break;
                case 16:
                    scoreRAM = (int)(scoreRAM * 1.46f);
                    break;
                default:
                    Debug.LogError("Unknown RAM capacity!!!");
                    scoreRAM = scoreRAM + ram.Capacity * 1002;
                    break;
            }

        }
        return scoreRAM;
    }

    /// <summary>
    /// Builds the PSU pool in two passes over the catalogue, starting at entry 1. The first pass
    /// counts parts released on or before the saved game date whose depreciated price fits the
    /// limit; the second fills an array of that size. The pool is sorted by price, cheapest first,
    /// and every opponent gets a random pick.
    /// </summary>
    void GetOpponentAvailablePSU()
    {
        int count = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.PSUPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                // The release date is compared by year, then month, then day, so a part released
                // on the saved day itself counts as available.
                if (partDate.year < year)
                {
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            count++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailableParts = new GameObject[count];
        // Prices are kept alongside the parts so the sort can move both together.
        double[] tempPrice = new double[count + 1];
        count = 0;

        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.PSUPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    AvailableParts[count] = ItemPref.PSUPrefabs[i];
                    tempPrice[count] = price;
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        AvailableParts[count] = ItemPref.PSUPrefabs[i];
                        tempPrice[count] = price;
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            AvailableParts[count] = ItemPref.PSUPrefabs[i];
                            tempPrice[count] = price;
                            count++;
                        }
                    }
                }
            }
        }

        // Swapping when price i is below price j, across every pair, leaves the prices in
        // ascending order.
        for (int i = 0; i < AvailableParts.Length; i++)
        {
            for (int j = 0; j < AvailableParts.Length; j++)
            {
                if (tempPrice[i] < tempPrice[j])
                {
                    double temp = tempPrice[i];
                    tempPrice[i] = tempPrice[j];
                    tempPrice[j] = temp;

                    GameObject tempGameObject = AvailableParts[i];
                    AvailableParts[i] = AvailableParts[j];
                    AvailableParts[j] = tempGameObject;
                }
            }
        }

        // Stores the pool and its size so Start's reroll loop can draw from it again.
        AvailablePSUPrefs = AvailableParts;
        availablePartCountPSU = count;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentPSU(count, AvailableParts, i);
        }
    }
    /// <summary>
    /// Picks uniformly from the first availablePartCount entries (the upper bound of Range is
    /// exclusive), adds the price to the running Budget and records it as PSUPrice.
    /// </summary>
    void GetOpponentPSU(int availablePartCount, GameObject[] AvailablePSUPref, int OpponentID)
    {
        int random = UnityEngine.Random.Range(0, availablePartCount);
        Opponents[OpponentID].PSU = AvailablePSUPref[random].GetComponent<PSUInfo>();
        Opponents[OpponentID].Budget = Opponents[OpponentID].Budget + GetNewPrice(Opponents[OpponentID].PSU.gameObject);
        Opponents[OpponentID].PSUPrice = GetNewPrice(Opponents[OpponentID].PSU.gameObject);
    }

    /// <summary>
    /// Rebuilds AllItems.instance.AvailableItems with one list per item category, holding the items
    /// released on or before the saved game date.
    /// </summary>
    void GetAvailableParts()
    {
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");

        AllItems.instance.AvailableItems.Clear();
        for (int j = 0; j < AllItems.instance.allItems.Count; j++)
        {
            AllItems.instance.AvailableItems.Add(new List<Item>());
        }

        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            if (AllItems.instance.allItems[i].Length != 0)
            {
                for (int j = 0; j < AllItems.instance.allItems[i].Length; j++)
                {
                    Item part = AllItems.instance.allItems[i][j];
                    // releaseDate is packed as year × 10000 + month × 100 + day, and these three
                    // divisions unpack it.
                    int partYear = part.releaseDate / 10000;
                    int partMonth = (part.releaseDate / 100) % 100;
                    int partDay = part.releaseDate % 100;
                    if (partYear < year)
                    {
                        AllItems.instance.AvailableItems[i].Add(part);
                    }
                    else if (partYear == year)
                    {
                        if (partMonth < month)
                        {
                            AllItems.instance.AvailableItems[i].Add(part);
                        }
                        else if (partMonth == month)
                        {
                            if (partDay <= day)
                            {
                                AllItems.instance.AvailableItems[i].Add(part);
                            }
                        }
                    }
                }

                int diff = PlayerPrefs.GetInt("year") - 2003;
                int minNumber = 1;
                minNumber = diff / 2 - 1;
                int maxNumber = UnityEngine.Random.Range(minNumber, diff);
                for (int j = 0; j < maxNumber; j++)
                {
                    int random = UnityEngine.Random.Range(0, AllItems.instance.AvailableItems[i].Count);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same two-pass date and budget filter and price sort as the PSU pool, for graphics
    /// cards. The sorted pool and its size go into the fields Start uses for rerolls.
    /// </summary>
    void GetOpponentAvailableGPU()
    {
        int count = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.GPUPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            count++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailableParts = new GameObject[count];
        double[] tempPrice = new double[count + 1];
        count = 0;

        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.GPUPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    AvailableParts[count] = ItemPref.GPUPrefabs[i];
                    tempPrice[count] = price;
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        AvailableParts[count] = ItemPref.GPUPrefabs[i];
                        tempPrice[count] = price;
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            AvailableParts[count] = ItemPref.GPUPrefabs[i];
                            tempPrice[count] = price;
                            count++;
                        }
                    }
                }
            }
        }

        for (int i = 0; i < AvailableParts.Length; i++)
        {
            for (int j = 0; j < AvailableParts.Length; j++)
            {
                if (tempPrice[i] < tempPrice[j])
                {
                    double temp = tempPrice[i];
                    tempPrice[i] = tempPrice[j];
                    tempPrice[j] = temp;

                    GameObject tempGameObject = AvailableParts[i];
                    AvailableParts[i] = AvailableParts[j];
                    AvailableParts[j] = tempGameObject;
                }
            }
        }

        AvailableGPUPrefs = AvailableParts;
        availablePartCountGPU = count;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentGPU(count, AvailableParts, i);
        }
    }
    /// <summary>
    /// Picks a random card from the pool, adds its price to Budget and records it as GPUPrice.
    /// </summary>
    void GetOpponentGPU(int availablePartCount, GameObject[] AvailableGPUPref, int OpponentID)
    {
        int random = UnityEngine.Random.Range(0, availablePartCount);
        Opponents[OpponentID].GPU = AvailableGPUPref[random].GetComponent<GraphicsCardInfo>();
        Opponents[OpponentID].Budget = Opponents[OpponentID].Budget + GetNewPrice(Opponents[OpponentID].GPU.gameObject);
        Opponents[OpponentID].GPUPrice = GetNewPrice(Opponents[OpponentID].GPU.gameObject);
    }

    /// <summary>
    /// Applies the same date and budget filter to CPUs but does not sort, so this pool stays in
    /// catalogue order.
    /// </summary>
    void GetOpponentAvailableCPU()
    {
        int count = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.CPUPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            count++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailableParts = new GameObject[count];
        count = 0;

        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.CPUPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    AvailableParts[count] = ItemPref.CPUPrefabs[i];
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        AvailableParts[count] = ItemPref.CPUPrefabs[i];
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            AvailableParts[count] = ItemPref.CPUPrefabs[i];
                            count++;
                        }
                    }
                }
            }
        }

        AvailableCPUPrefs = AvailableParts;
        availablePartCountCPU = count;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentCPU(count, AvailableParts, i);
        }
    }
    /// <summary>
    /// Picks a random CPU. Its Socket later restricts the boards GetOpponentMOBO will offer.
    /// </summary>
    void GetOpponentCPU(int availablePartCount, GameObject[] AvailableCPUPref, int OpponentID)
    {
        int random = UnityEngine.Random.Range(0, availablePartCount);
        Opponents[OpponentID].CPU = AvailableCPUPref[random].GetComponent<ProcessorInfo>();
        Opponents[OpponentID].Budget = Opponents[OpponentID].Budget + GetNewPrice(Opponents[OpponentID].CPU.gameObject);
        Opponents[OpponentID].CPUPrice = GetNewPrice(Opponents[OpponentID].CPU.gameObject);
    }

    /// <summary>
    /// Applies the same filter and price sort to RAM. The first pick made here is each opponent's
    /// primary module.
    /// </summary>
    void GetOpponentAvailableRAM()
    {
        int count = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.RAMPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            count++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailableParts = new GameObject[count];
        double[] tempPrice = new double[count + 1];
        count = 0;

        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.RAMPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    AvailableParts[count] = ItemPref.RAMPrefabs[i];
                    tempPrice[count] = price;
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        AvailableParts[count] = ItemPref.RAMPrefabs[i];
                        tempPrice[count] = price;
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            AvailableParts[count] = ItemPref.RAMPrefabs[i];
                            tempPrice[count] = price;
                            count++;
                        }
                    }
                }
            }
        }

        for (int i = 0; i < AvailableParts.Length; i++)
        {
            for (int j = 0; j < AvailableParts.Length; j++)
            {
                if (tempPrice[i] < tempPrice[j])
                {
                    double temp = tempPrice[i];
                    tempPrice[i] = tempPrice[j];
                    tempPrice[j] = temp;

                    GameObject tempGameObject = AvailableParts[i];
                    AvailableParts[i] = AvailableParts[j];
                    AvailableParts[j] = tempGameObject;
                }
            }
        }

        AvailableRAMPrefs = AvailableParts;
        availablePartCountRAM = count;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentRAM(count, AvailableParts, i, 0);
        }
    }
    /// <summary>
    /// Narrows the pool to modules whose Type equals the opponent's board DIMMType, so the board
    /// must be chosen first, then picks one at random. Slot 0 is the primary module and is added to
    /// Budget at once. Other slots only record the module and its price, and Start decides whether
    /// it fits.
    /// </summary>
    void GetOpponentRAM(int availablePartCount, GameObject[] AvailableRAMPref, int OpponentID, int slotID)
    {
        GameObject[] AvailableParts = new GameObject[availablePartCount];

        int count = 0;
        for (int i = 0; i < AvailableRAMPref.Length; i++)
        {
            if (Opponents[OpponentID].Motherboard.DIMMType == AvailableRAMPref[i].GetComponent<RAMInfo>().Type)
            {
                AvailableParts[count] = AvailableRAMPref[i];
                Debug.Log(AvailableParts[count].name);
                count++;
            }
        }

        int random = UnityEngine.Random.Range(0, count);
        Debug.Log(">>>>>>>" + random + ": " + count);

        if (slotID == 0)
        {
            Opponents[OpponentID].RAM = AvailableParts[random].GetComponent<RAMInfo>();
            Opponents[OpponentID].Budget = Opponents[OpponentID].Budget + GetNewPrice(Opponents[OpponentID].RAM.gameObject);
            Opponents[OpponentID].RAMPrice = GetNewPrice(Opponents[OpponentID].RAM.gameObject);
        }
        else
        {
            Opponents[OpponentID].AdditionalRAM[slotID] = AvailableParts[random].GetComponent<RAMInfo>();
            Opponents[OpponentID].AdditionalRAMPrice[slotID] = GetNewPrice(Opponents[OpponentID].AdditionalRAM[slotID].gameObject);
        }
    }

    /// <summary>
    /// Applies the same date and budget filter to drives, without sorting.
    /// </summary>
    void GetOpponentAvailableDATA()
    {
        int count = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.DATAPrefabs[i]);

            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            count++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailableParts = new GameObject[count];
        count = 0;

        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.DATAPrefabs[i]);
            bool withinBudget = false;
            if (BenchmarkInfo.BudgetLimit == 0)
            {
                withinBudget = true;
            }
            else
            {
                if (price <= BenchmarkInfo.BudgetLimit)
                {
                    withinBudget = true;
                }
            }
            if (withinBudget)
            {
                if (partDate.year < year)
                {
                    AvailableParts[count] = ItemPref.DATAPrefabs[i];
                    count++;
                }
                else if (partDate.year == year)
                {
                    if (partDate.month < month)
                    {
                        AvailableParts[count] = ItemPref.DATAPrefabs[i];
                        count++;
                    }
                    else if (partDate.month == month)
                    {
                        if (partDate.day <= day)
                        {
                            AvailableParts[count] = ItemPref.DATAPrefabs[i];
                            count++;
                        }
                    }
                }
            }
        }

        AvailableDATAPrefs = AvailableParts;
        availablePartCountDATA = count;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentDATA(count, AvailableParts, i);
        }
    }
    void GetOpponentDATA(int availablePartCount, GameObject[] AvailableDATAPref, int OpponentID)
    {
        int random = UnityEngine.Random.Range(0, availablePartCount);
        Opponents[OpponentID].DATA = AvailableDATAPref[random].GetComponent<DATAInfo>();
        Opponents[OpponentID].Budget = Opponents[OpponentID].Budget + GetNewPrice(Opponents[OpponentID].DATA.gameObject);
        Opponents[OpponentID].DATAPrice = GetNewPrice(Opponents[OpponentID].DATA.gameObject);
    }

    /// <summary>
    /// Boards are filtered by release date only, with no budget test. The reroll loop in Start
    /// keeps the total within the limit.
    /// </summary>
    void GetOpponentAvailableMOBO()
    {
        int count = 0;
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        double price = 0;
        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.MOBOPrefabs[i]);
            if (partDate.year < year)
            {
                count++;
            }
            else if (partDate.year == year)
            {
                if (partDate.month < month)
                {
                    count++;
                }
                else if (partDate.month == month)
                {
                    if (partDate.day <= day)
                    {
                        count++;
                    }
                }
            }
        }

        GameObject[] AvailableParts = new GameObject[count];
        count = 0;

        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate partDate = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            price = GetNewPrice(ItemPref.MOBOPrefabs[i]);
            if (partDate.year < year)
            {
                AvailableParts[count] = ItemPref.MOBOPrefabs[i];
                count++;
            }
            else if (partDate.year == year)
            {
                if (partDate.month < month)
                {
                    AvailableParts[count] = ItemPref.MOBOPrefabs[i];
                    count++;
                }
                else if (partDate.month == month)
                {
                    if (partDate.day <= day)
                    {
                        AvailableParts[count] = ItemPref.MOBOPrefabs[i];
                        count++;
                    }
                }
            }
        }

        AvailableMOBOPrefs = AvailableParts;
        availablePartCountMOBO = count;

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentMOBO(count, AvailableParts, i);
        }
    }
    /// <summary>
    /// Keeps boards whose socket suits the opponent's CPU, so the CPU must be chosen first. Besides
    /// exact matches it accepts AM3 CPUs on AM3+ or AM2+ boards, AM2+ CPUs on AM2 boards and AM2
    /// CPUs on AM2+ boards. It then picks one at random and adds its price to Budget.
    /// </summary>
    void GetOpponentMOBO(int availablePartCount, GameObject[] AvailableMOBOPref, int OpponentID)
    {
        GameObject[] AvailableParts = new GameObject[availablePartCount];
        int count = 0;
        for (int i = 0; i < AvailableMOBOPref.Length; i++)
        {
            bool CPUsocketCorrect = false;
            if(Opponents[OpponentID].CPU.Socket == AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket)
            {
                CPUsocketCorrect = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM3" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM3+")
            {
                CPUsocketCorrect = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM2+" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2")
            {
                CPUsocketCorrect = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM3" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2+")
            {
                CPUsocketCorrect = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM2" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2+")
            {
                CPUsocketCorrect = true;
            }
            Debug.Log(">>opponentCpuSocket>>" + Opponents[OpponentID].CPU.Socket+ "; MOBOCPUSocket>> "+ AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket);
            if (CPUsocketCorrect)
            {
                    AvailableParts[count] = AvailableMOBOPref[i];
                    Debug.Log(AvailableParts[count].name);
                    count++;
                
            }
        }

        int random = UnityEngine.Random.Range(0, count);
        Debug.Log(">>>>>>>" + random + ": " + count);
        Debug.Log("MOBORAND: " + random);
        Opponents[OpponentID].Motherboard = AvailableParts[random].GetComponent<MotherboardInfo>();
        Opponents[OpponentID].Budget = Opponents[OpponentID].Budget + GetNewPrice(Opponents[OpponentID].Motherboard.gameObject);
        Opponents[OpponentID].MOBOPrice = GetNewPrice(Opponents[OpponentID].Motherboard.gameObject);
    }

    /// <summary>
    /// Depreciates a part's list price by 15 percent for each full six months between its release
    /// month and the saved game month, at most four steps (60 percent). It then rounds the result
    /// to cents. A 200 part released 14 months earlier is two steps old and costs 200 − 60 = 140.
    /// The day of the month is ignored.
    /// </summary>
    double GetNewPrice(GameObject Part)
    {
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int dateYear = Part.GetComponent<ReleaseDate>().year;
        int dateMonth = Part.GetComponent<ReleaseDate>().month;
        double price = Part.GetComponent<Price>().price;
        double priceChange = 0.15;
        // Whole months between the two dates, divided by 6 with integer division, so 11 months is
        // one step and 12 is two.
        int gap = ((year * 12 + month) - (dateYear * 12 + dateMonth)) / 6;

        if (gap >= 4)
        {
            price = price - (price * (priceChange * 4));
        }
        else
        {
            price = price - (price * (priceChange * gap));
        }

        price = Mathf.Round((float)price * 100f) / 100f;
        return price;
    }

    /// <summary>
    /// Pays Reward[realPlace] a second time, on top of the payout in BenchmarkFinished, then labels
    /// the reward as doubled and saves the wallet. realPlace must already be set.
    /// </summary>
    public void RewardPlayer()
    {
        float money = PlayerPrefs.GetFloat("money");
        AllItems.instance.money += BenchmarkInfo.Reward[realPlace];
        RewardText2.text = "Reward: " + BenchmarkInfo.Reward[realPlace] * 2 + " $";
        AllItems.instance.SaveMoney();
    }
    #endregion
    /// <summary>
    /// Fixed description of one contest, chosen by event id: opponent count, budget limit (0 for
    /// none), texts, logo, and cash and bitcoin rewards indexed by finishing place, with 1 for
    /// first place.
    /// </summary>
    public class BenchInfo
    {
        public int EventID, Opponents, BudgetLimit;
        /// <summary>
        /// Seven entries so places can be indexed directly. Index 0 is unused, and index 6, last
        /// place with five opponents, stays 0.
        /// </summary>
        public float[] Reward = new float[7];
        public int[] RewardBitcoin = new int[7];
        public string InfoText, TitleText;
        public string[] OpponentName;
        public Sprite logo;
        /// <summary>
        /// Reads the static BenchLogo table, so Awake must have assigned it first. Ids without a
        /// case leave every field at its default.
        /// </summary>
        public BenchInfo(int eventid)
        {
            EventID = eventid;
            switch (EventID)
            {
                case 1:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 8; Reward[2] = 3; Reward[3] = 1; Reward[4] = 0; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "这是你每周的当地城镇基准。 它的预算非常紧张，因此它非常受开始基准生涯的人们的欢迎。 你不会在这里看到花哨的部分，只有旧的和便宜的PC。 不幸的是，你不会在这里找到很大的回报。  ";
                    TitleText = "初级基准";
                    logo = BenchLogo[1];
                    break;
                case 2:
                    Opponents = 5;
                    BudgetLimit = 350;
                    Reward[1] = 10; Reward[2] = 4; Reward[3] = 2; Reward[4] = 0; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "这个基准是很好的开始你的职业生涯，因为你不必与专业人士竞争。它预算紧张，因此非常受那些刚刚开始基准职业生涯的人的欢迎。你不会在这里看到花哨的零件，只是旧的和便宜的PC。不幸的是你在这里也找不到好的回报.  ";
                    TitleText = "台式线";
                    logo = BenchLogo[11];
                    break;
                case 3:
                    Opponents = 5;
                    BudgetLimit = 450;
                    Reward[1] = 13; Reward[2] = 6; Reward[3] = 4; Reward[4] = 0; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "非常适合有钱的人。 在这里赢得比新手替补更多的胜利。 你会在这里看到各种各样的零件和个人电脑。 奖励相当不错.";
                    TitleText = "测试最佳";
                    logo = BenchLogo[6];
                    break;

                case 4:
                    Opponents = 5;
                    // Event 4 is the one StartWindow maps to the per-dollar scoring mode.
                    BudgetLimit = 0;
                    Reward[1] = 17; Reward[2] = 8; Reward[3] = 5; Reward[4] = 2; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "在这里，您需要将硬件推向极限，并尽可能获得尽可能多的性能表现。 这意味着获胜者是从一美元获得最多表现的人。 这是一个不寻常的基准，你可以得到相当不错的奖励.";
                    TitleText = "每美元表现";
                    logo = BenchLogo[14];
                    break;

                case 5:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 17; Reward[2] = 8; Reward[3] = 5; Reward[4] = 2; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "正如标题所述，这里没有限制。 由于它没有任何预算限制，因此受到富有爱好者的欢迎。 你将需要很多才能赢得这场比赛";
                    TitleText = "没有限制";
                    logo = BenchLogo[5];
                    break;
                case 6:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 9; Reward[2] = 5; Reward[3] = 2; Reward[4] = 0; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "这是你每周的当地城镇基准。 它的预算非常紧张，因此它非常受开始基准生涯的人们的欢迎。 你不会在这里看到花哨的部分，只有旧的和便宜的PC。 不幸的是，你不会在这里找到很大的回报.";
                    TitleText = "对它进行基准测试";
                    logo = BenchLogo[7];
                    break;
                case 7:
                    Opponents = 5;
                    BudgetLimit = 400;
                    Reward[1] = 12; Reward[2] = 4; Reward[3] = 2; Reward[4] = 0; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "非常适合有钱的人。 在这里赢得比新手替补更多的胜利。 你会在这里看到各种零件和个人电脑。 奖励相当不错.";
                    TitleText = "99工作台";
                    logo = BenchLogo[9];
                    break;

                case 8:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 16; Reward[2] = 8; Reward[3] = 4; Reward[4] = 2; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "在这个基准中没有预算限制。赢家是能够在基准测试中得分最高的人，不管您的PC花费多少。竞争对手可能很难对付，但回报非常丰厚";
                    TitleText = "基准线基准";
                    logo = BenchLogo[11];
                    break;

                case 9:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 9; Reward[2] = 5; Reward[3] = 2; Reward[4] = 0; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "这是你每周的当地城镇基准。 它的预算非常紧张，因此它非常受开始基准生涯的人们的欢迎。 你不会在这里看到花哨的部分，只有旧的和便宜的PC。 不幸的是，你不会在这里找到很大的回报.";
                    TitleText = "长凳";
                    logo = BenchLogo[3];
                    break;
                case 10:
                    Opponents = 5;
                    BudgetLimit = 400;

                    Reward[1] = 12; Reward[2] = 4; Reward[3] = 2; Reward[4] = 0; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "对有钱的人来说很棒。在这里赢比在初学者板凳上赢要多。您将在此处看到各种部件和PC。报酬相当不错.";
                    TitleText = "BM 工作台";
                    logo = BenchLogo[2];
                    break;

                case 11:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 16; Reward[2] = 8; Reward[3] = 4; Reward[4] = 2; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "在这个基准中没有预算限制。赢家是能够在基准测试中得分最高的人，不管您的PC花费多少。你将与来自你的国家的专业人士竞争，所以这将是非常困难的，但回报是值得争取的.";
                    TitleText = "感受力凳";
                    logo = BenchLogo[10];
                    break;
                // Ids above 100 have no budget limit and larger rewards; 102 to 104 also pay
                // bitcoin.
                case 101:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 20; Reward[2] = 9; Reward[3] = 6; Reward[4] = 2; Reward[5] = 0;
                    RewardBitcoin[1] = 0; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "这是一件大事。最好的热心人士聚集在这里，证明他们的个人电脑是击败他们所有人。祝您好运";
                    TitleText = "城市长椅";
                    logo = BenchLogo[12];
                    break;

                case 102:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 40; Reward[2] = 12; Reward[3] = 8; Reward[4] = 5; Reward[5] = 0;
                    RewardBitcoin[1] = 1; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "国家法官不是开玩笑。赢得它需要很多，但回报是值得的";
                    TitleText = "国家法官";
                    logo = BenchLogo[4];
                    break;

                case 103:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 60; Reward[2] = 32; Reward[3] = 15; Reward[4] = 5; Reward[5] = 0;
                    RewardBitcoin[1] = 2; RewardBitcoin[2] = 0; RewardBitcoin[3] = 0; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "证明你是世界上最好的。这是每个爱好者的梦想。努力成为一个可以被官方称为世界上最好的人";
                    TitleText = "世界工作台";
                    logo = BenchLogo[13];
                    break;

                case 104:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 100; Reward[2] = 50; Reward[3] = 30; Reward[4] = 10; Reward[5] = 0;
                    RewardBitcoin[1] = 3; RewardBitcoin[2] = 2; RewardBitcoin[3] = 1; RewardBitcoin[4] = 0; RewardBitcoin[5] = 0;
                    InfoText = "好像世界范围的板凳还不够。成为世界上最好的人的下一步就是成为整个宇宙中最好的人。没有多少人听说过，但奖品本身就能说明问题";
                    TitleText = "空间工作台";
                    logo = BenchLogo[8];
                    break;
            }
        }
    }
    /// <summary>
    /// One AI contestant. It holds references to catalogue part components, the price of each part,
    /// the running Budget and the scores computed in BenchmarkOpponents.
    /// </summary>
    public class Opponent
    {
        public GraphicsCardInfo GPU;
        public MotherboardInfo Motherboard;
        public RAMInfo RAM;
        public RAMInfo[] AdditionalRAM;
        public DATAInfo DATA;
        public PSUInfo PSU;
        public ProcessorInfo CPU;
        public string name;
        public int ScoreRAM, ScoreCPU, ScoreGPU, ScoreDATA;
        public float Score;
        /// <summary>
        /// Budget is the sum of every picked part price. It serves as the budget test in Start and
        /// as the divisor in per-dollar scoring.
        /// </summary>
        public double Budget, GPUPrice, CPUPrice, RAMPrice, DATAPrice, MOBOPrice, PSUPrice;
        /// <summary>
        /// Number of RAM modules fitted, including the primary one.
        /// </summary>
        public int InsertedRAMCount;
        public double[] AdditionalRAMPrice;
        /// <summary>
        /// Ids 0 to 4 get names; any other id leaves name unset.
        /// </summary>
        public Opponent(int id)
        {
            switch (id)
            {
                case 0:
                    name = "LinusTechTips";
                    break;
                case 1:
                    name = "RandomBenchGuy";
                    break;
                case 2:
                    name = "UltraGamerHD4886";
                    break;
                case 3:
                    name = "MarkBench";
                    break;
                case 4:
                    name = "Senchro";
                    break;
            }
            // Seven entries so DIMM positions 1 to 6 can be indexed directly. Entry 0 is unused
            // because the primary module is held in RAM.
            AdditionalRAM = new RAMInfo[7];
            AdditionalRAMPrice = new double[7];
        }
    }
}
