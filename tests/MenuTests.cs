// One short test a job of the menu (../shared/JOBS.md), then the rules that the jobs rest on. Each
// goes through the host's scene: built, Awake and Start, then the player's commands and frames.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share PlayerPrefs, the menu's static flags and the console: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the menu through the console host, one clean scene per test, and checks what each player
/// action leaves behind: which scene objects are active, what PlayerPrefs holds, what the menu's
/// texts read, and which lines the engine calls print. The constructor points PlayerPrefs at a
/// temporary file, deletes it and reloads, so each test starts with no saved values. Open builds a
/// MenuScene and runs commands through it. Active and Printed read its objects and the captured
/// console output. Relaunch stands for closing and reopening the game between two scenes within one
/// test.
/// </summary>
public class MenuTests : IDisposable
{
    /// <summary>
    /// Collects every line the engine calls and the host print once the constructor redirects
    /// Console; Printed and the share test read it back.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Taken before Console.SetOut so Dispose can put the real console back for the next test.
    /// </summary>
    readonly TextWriter console = Console.Out;

    // A clean start: no saved PlayerPrefs, a new process's static flags, an English phone on Android.
    public MenuTests()
    {
        // A fixed file in the temp folder, shared by all tests; the serial test setting keeps two
        // tests from writing it at once.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "MenuTests.PlayerPrefs.txt"));
        // The menu reads Application.systemLanguage from LANG, so en_US makes every test start as
        // an English phone unless it sets LANG itself.
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        // Deleting before Relaunch matters: Load clears both dictionaries and then returns early
        // when the file is missing, which leaves PlayerPrefs empty.
        File.Delete(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
        Application.platform = RuntimePlatform.Android;
        // Job19 sets this flag, and nothing else resets it between tests.
        Application.quitRequested = false;
        Relaunch();
        // Redirected only after Relaunch, so output holds only what the test's own scenes print.
        Console.SetOut(output);
    }
    public void Dispose()
    {
        Console.SetOut(console);
    }
    // A new process: PlayerPrefs read again from the file, and the menu's static flags cleared.
    static void Relaunch()
    {
        // Reads only what the last PlayerPrefs.Save wrote. Values set in memory since then are
        // dropped, as on a real relaunch.
        PlayerPrefs.Load();
        // These statics outlive a scene, as they would within one process; clearing them makes the
        // next Open behave like a first launch.
        MainMenuBoatRacingz.showSplash = false;
        MainMenuBoatRacingz.showAdsbool = false;
    }
    static MenuScene Open(params string[] commands)
    {
        MenuScene scene = new MenuScene();
        foreach (string command in commands)
        {
            // Run returns Status, which starts with "active: ", only when the command ran; an
            // unknown name or a bad argument returns other text and fails the test here.
            Assert.StartsWith("active: ", scene.Run(command));
        }
        return scene;
    }
    static bool Active(MenuScene scene, string name)
    {
        // Single throws when no field object, or more than one, has the name. Boat parts are never
        // added to Objects, so they cannot be looked up this way.
        return scene.Objects.Single(o => o.name == name).activeSelf;
    }
    int Printed(string line)
    {
        // Counts whole lines that match exactly, so a line printed twice counts as 2.
        return output.ToString().Split(Environment.NewLine).Count(printed => printed == line);
    }
    /// <summary>
    /// The line AudioSource.PlayOneShot prints for the clip that MenuScene named after the menu's
    /// btn_click field, at volume 1.
    /// </summary>
    const string Click = "AudioSource.PlayOneShot: btn_click, volume 1";

    [Fact]
    public void Job01_OpenTheMenu()
    {
        PlayerPrefs.SetInt("CashDB", 1200);
        PlayerPrefs.SetString("PlayerName", "Ann");
        // Set to 0 and true before the scene opens, so the asserts below show that Awake or Start
        // sets them back. With timeScale 0, the host's frames would not move Time.time and no wait
        // could fire an Invoke.
        Time.timeScale = 0;
        AudioListener.pause = true;
        MenuScene scene = Open();
        Assert.True(Active(scene, "SplashScreen") && Active(scene, "PrivacyPolicy") && Active(scene, "MenuPanel"));
        Assert.False(Active(scene, "RaceModesPanel"));
        Assert.Equal(1, Printed("Handheld: activity indicator started"));
        Assert.Equal(1, Printed("ConsoliAds.ShowBanner: banner 0"));
        Assert.Equal(0, PlayerPrefs.GetInt("LanguageSet"));
        Assert.Equal(1, PlayerPrefs.GetInt("PrivacyShow"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Equal(("3", "5", "1200"), (scene.Menu.LapText.text, scene.Menu.AiRacerText.text, scene.Menu.CashText.text));
        Assert.True(Active(scene, "SondONBtn") && Active(scene, "BackgroundMusic") && Active(scene, "VibrationONBtn"));
        // Clr holds white and then green, as MenuScene fills any Color[] field.
        Assert.Equal(scene.Menu.Clr[1], scene.Menu.ControlBtns[1].color);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.Equal("SpeederBoat", PlayerPrefs.GetString("PlayerVehicle"));
        Assert.Equal(1, PlayerPrefs.GetInt("BoatTwoPurcahsed"));
        Assert.Equal("You", PlayerPrefs.GetString("PlayerName"));

        // 7 seconds of 1/64 s frames is 448 frames, which moves Time.time by exactly 7 at
        // timeScale 1, so every Invoke due within 7 s of Start fires.
        scene.Run("wait 7");
        Assert.False(Active(scene, "SplashScreen"));
        Assert.Equal(2, Printed("Handheld: activity indicator stopped"));
    }

    [Fact]
    public void OpeningRules_SplashAndPrivacyOnceNextOpensRaceModesChineseSetsLanguage()
    {
        // The first scene uses up the splash and the privacy notice; because PlayerPrefs is not
        // reloaded, the second Open sees what the first one stored.
        Open("wait 7");
        PlayerPrefs.SetInt("Next", 1);
        // zh_TW maps to ChineseTraditional in Application.systemLanguage.
        Environment.SetEnvironmentVariable("LANG", "zh_TW.UTF-8");
        MenuScene again = Open();
        Assert.False(Active(again, "SplashScreen") || Active(again, "PrivacyPolicy") || Active(again, "MenuPanel"));
        Assert.True(Active(again, "RaceModesPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("Next"));
        Assert.Equal(1, PlayerPrefs.GetInt("LanguageSet"));
    }

    [Fact]
    public void Job02_EnterTheName()
    {
        MenuScene scene = Open("type Ann", "StartBtn_Click");
        Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
        Assert.False(Active(scene, "PlayerNamePanel"));
        // Save and then Relaunch send the name through the file, so the assert after reopening
        // shows it survives a relaunch rather than staying in memory.
        PlayerPrefs.Save();
        Relaunch();
        Assert.False(Active(Open(), "PlayerNamePanel"));
        Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
    }

    [Fact]
    public void EmptyNameStoresPlayer()
    {
        // "type" with no text sets the field to the empty argument.
        Open("type", "StartBtn_Click");
        Assert.Equal("Player", PlayerPrefs.GetString("PlayerName"));
    }

    [Fact]
    public void Job03_Garage()
    {
        MenuScene scene = Open("Garage_Click");
        Assert.True(Active(scene, "BoatSelectionPanel") && Active(scene, "BoatSelectionCamera"));
        Assert.False(Active(scene, "MenuCamera") || Active(scene, "MenuPanel"));
        scene.Run("BoatSelectPlus_Click");
        Assert.True(Active(scene, "Boat_2") && Active(scene, "BoatCustomizeBtns_2") && Active(scene, "BoatSelectBtn"));
        scene.Run("BoatSelectPlus_Click");
        Assert.True(Active(scene, "Boat_3") && Active(scene, "BoatBuyBtn") && Active(scene, "Boat3PriceText"));
        Assert.False(Active(scene, "Boat_2") || Active(scene, "BoatSelectBtn"));
        scene.Run("BoatSelectMinus_Click");
        scene.Run("BoatSelectMinus_Click");
        Assert.True(Active(scene, "Boat_1") && Active(scene, "BoatSelectBtn"));
    }

    [Fact]
    public void Clamps_BoatsOneToThreeLapsAndRivalsOneToFive()
    {
        // The first Minus at boat 1 and the third Plus at boat 3 must both leave the index where
        // it is, so Boat_3 ends active after three Plus clicks.
        MenuScene scene = Open("BoatSelectMinus_Click", "BoatSelectPlus_Click", "BoatSelectPlus_Click", "BoatSelectPlus_Click");
        Assert.True(Active(scene, "Boat_3"));
        scene.Run("BoatSelectMinus_Click");
        Assert.True(Active(scene, "Boat_2"));
        // Laps start at 3 and rivals at 5, so three LapPlus clicks reach 5 with one to spare, and
        // AiRacerPlus tries to pass 5 at once.
        foreach (string command in new[] { "LapPlus_Click", "LapPlus_Click", "LapPlus_Click", "AiRacerPlus_Click" })
        {
            scene.Run(command);
        }
        Assert.Equal(("5", "5"), (scene.Menu.LapText.text, scene.Menu.AiRacerText.text));
        // Five Minus clicks from 5 reach 1 after four; the fifth checks the floor.
        for (int i = 0; i < 5; i++)
        {
            scene.Run("LapMinus_Click");
            scene.Run("AiRacerMinus_Click");
        }
        Assert.Equal(("1", "1"), (scene.Menu.LapText.text, scene.Menu.AiRacerText.text));
    }

    [Fact]
    public void Job04_BuyBoats()
    {
        // The expected cash gives the prices: 45000 less 30000 for boat three leaves 15000, and
        // boat two then costs 15000 and leaves 0.
        PlayerPrefs.SetInt("CashDB", 45000);
        MenuScene scene = Open("Garage_Click", "BoatSelectPlus_Click", "BoatSelectPlus_Click", "BoatBuyBtn_Click");
        Assert.Equal((15000, 1), (PlayerPrefs.GetInt("CashDB"), PlayerPrefs.GetInt("BoatThreePurcahsed")));
        Assert.True(Active(scene, "BoatSelectBtn"));
        Assert.False(Active(scene, "BoatBuyBtn") || Active(scene, "Boat3PriceText"));
        scene.Run("BoatSelectMinus_Click");
        scene.Run("BoatBuyBtn_Click");
        Assert.Equal(0, PlayerPrefs.GetInt("CashDB"));
        Assert.Equal("0", scene.Menu.CashText.text);
        Assert.False(Active(scene, "NotEnoughCash"));
    }

    [Fact]
    public void TooLittleCashShowsThePanelAndKeepsTheCash()
    {
        // One below the 30000 that boat three costs, so the purchase must be refused and nothing
        // changed.
        PlayerPrefs.SetInt("CashDB", 29999);
        MenuScene scene = Open("Garage_Click", "BoatSelectPlus_Click", "BoatSelectPlus_Click", "BoatBuyBtn_Click");
        Assert.True(Active(scene, "NotEnoughCash") && Active(scene, "BoatBuyBtn"));
        Assert.Equal((29999, 0), (PlayerPrefs.GetInt("CashDB"), PlayerPrefs.GetInt("BoatThreePurcahsed")));
    }

    [Fact]
    public void Job05_PaintEachBoat()
    {
        MenuScene scene = Open("Garage_Click");
        string[] boats = { "Speeder", "Rocket", "Racer" };
        // Each GameObject[] field holds three parts, each with its own Renderer, so the Assert.All
        // below checks all three.
        GameObject[][] parts = { scene.Menu.SpeederBoat1Materials, scene.Menu.RocketBoat2Materials, scene.Menu.RacerBoat3Materials };
        for (int boat = 0; boat < 3; boat++)
        {
            for (int colour = 1; colour <= 4; colour++)
            {
                scene.Run(boats[boat] + "Mat" + colour + "_Click");
                // MenuScene names each Material after its field, so this name shows which material
                // field was assigned to every part.
                Assert.All(parts[boat], part => Assert.Equal(boats[boat] + "MatObj" + colour, part.GetComponent<Renderer>().material.name));
                scene.Run("BoatSelect_Click");
                Assert.Equal(colour, PlayerPrefs.GetInt("PlyerMatSelDB"));
            }
            // Moves the garage to the next boat for the next pass of the outer loop.
            scene.Run("BoatSelectPlus_Click");
        }
    }

    [Fact]
    public void Job06_ChooseTheBoat()
    {
        MenuScene scene = Open("Garage_Click", "BoatSelectPlus_Click", "RocketMat3_Click", "BoatSelect_Click");
        Assert.Equal("RocketBoat", PlayerPrefs.GetString("PlayerVehicle"));
        Assert.Equal(3, PlayerPrefs.GetInt("PlyerMatSelDB"));
        Assert.True(Active(scene, "MenuPanel") && Active(scene, "MenuCamera"));
        Assert.False(Active(scene, "BoatSelectionPanel") || Active(scene, "BoatSelectionCamera"));
    }

    [Fact]
    public void Job07_RaceMode()
    {
        MenuScene scene = Open("Play_Click");
        Assert.True(Active(scene, "RaceModesPanel"));
        string[] modes = { "CircuitRace_Click", "CheckPointRace_Click", "LapKockoutRace_Click" };
        for (int mode = 0; mode < 3; mode++)
        {
            // 9 is not a mode index, so finding the expected index afterwards shows the click
            // wrote it instead of leaving an old value.
            PlayerPrefs.SetInt("RaceTypeDb", 9);
            scene.Run(modes[mode]);
            Assert.Equal(mode, PlayerPrefs.GetInt("RaceTypeDb"));
            Assert.True(Active(scene, "RaceRulesPanel"));
            scene.Run("RaceRulesBack_Click");
            Assert.True(Active(scene, "RaceModesPanel"));
        }
        scene.Run("RaceTypeBack_Click");
        Assert.Equal(0, PlayerPrefs.GetInt("RaceTypeDb"));
        Assert.True(Active(scene, "MenuPanel"));
        Assert.False(Active(scene, "RaceModesPanel"));
    }

    [Fact]
    public void Job08_RaceRules()
    {
        MenuScene scene = Open("Play_Click", "CircuitRace_Click", "LapPlus_Click", "AiRacerMinus_Click");
        // Laps and rivals are not stored while they are being chosen, only on Next.
        Assert.Equal(0, PlayerPrefs.GetInt("LapNoDb"));
        scene.Run("RaceRulesNext_Click");
        // Laps 3 + 1 = 4 and rivals 5 - 1 = 4.
        Assert.Equal((4, 4), (PlayerPrefs.GetInt("LapNoDb"), PlayerPrefs.GetInt("AiRacerNoDb")));
        Assert.True(Active(scene, "RaceDifficultyPanel"));
        Assert.False(Active(scene, "RaceRulesPanel"));
    }

    [Fact]
    public void Job09_Difficulty()
    {
        MenuScene scene = Open("Play_Click", "CircuitRace_Click", "RaceRulesNext_Click");
        string[] difficulties = { "Easy", "Medium", "Hard" };
        for (int difficulty = 0; difficulty < 3; difficulty++)
        {
            // As with RaceTypeDb, 9 marks the value so the click's own write can be seen.
            PlayerPrefs.SetInt("DifficultyDb", 9);
            scene.Run(difficulties[difficulty] + "Difficulty_Click");
            Assert.Equal(difficulty, PlayerPrefs.GetInt("DifficultyDb"));
            Assert.True(Active(scene, difficulties[difficulty] + "RaceSelectionPanel"));
            Assert.False(Active(scene, "RaceDifficultyPanel"));
            scene.Run("CircuitRaceBack_Click");
            Assert.True(Active(scene, "RaceDifficultyPanel"));
        }
        scene.Run("RaceDifficultyBack_Click");
        Assert.True(Active(scene, "RaceRulesPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("DifficultyDb"));
    }

    [Fact]
    public void Job10_StartLevelOne()
    {
        MenuScene scene = Open("Level_1_Click");
        Assert.True(Active(scene, "LoadingPanel"));
        // 5 seconds is 320 frames, and 320/64 is exactly 5.0, so Time.time equals Due on the last
        // frame; the host fires calls with Due <= Time.time, so the load prints within this wait.
        scene.Run("wait 5");
        Assert.Equal(1, Printed("Application.LoadLevel: scene 1 would load"));
    }

    [Fact]
    public void LevelGates_LockedOrWrongDifficultyDoNothingUnlockedLoadsFiveSecondsLater()
    {
        PlayerPrefs.SetInt("MUnlockedLevel7", 1);
        // Level 7 is clicked first with no difficulty chosen, then after Easy, with only
        // MUnlockedLevel7 set. The 6 s wait (384 frames) would fire any load queued by either
        // click.
        MenuScene scene = Open("Level_7_Click", "EasyDifficulty_Click", "Level_7_Click", "wait 6");
        Assert.False(Active(scene, "LoadingPanel"));
        scene.Run("MediumDifficulty_Click");
        scene.Run("Level_7_Click");
        Assert.True(Active(scene, "LoadingPanel"));
        // 4.9 s rounds up to 314 frames, 4.90625 s after the click, just short of its 5 s Due.
        scene.Run("wait 4.9");
        Assert.DoesNotContain("LoadLevel", output.ToString());
        // 13 more frames make 327, 5.109375 s after the click, past Due, so the load fires once.
        scene.Run("wait 0.2");
        Assert.Equal(1, Printed("Application.LoadLevel: scene 7 would load"));
    }

    [Fact]
    public void Job11_OptionsAndSound()
    {
        MenuScene scene = Open("Option_Click");
        Assert.True(Active(scene, "OptionPanel"));
        scene.Run("SoundBtn_Click");
        Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
        Assert.True(Active(scene, "SondOffBtn"));
        Assert.False(Active(scene, "SondONBtn") || Active(scene, "BackgroundMusic"));
        scene.Run("SoundBtn_Click");
        Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
        Assert.True(Active(scene, "SondONBtn") && Active(scene, "BackgroundMusic"));
        scene.Run("OptionBack_Click");
        Assert.True(Active(scene, "MenuPanel"));
        Assert.False(Active(scene, "OptionPanel"));
    }

    [Fact]
    public void SoundOffSilencesTheClickAndSurvivesARelaunch()
    {
        // The first scene turns sound off. The second opens after a relaunch and must play no
        // click for any of the three actions.
        Open("SoundBtn_Click");
        Relaunch();
        MenuScene scene = Open("LapPlus_Click", "CircuitRace_Click", "SpeederMat2_Click");
        Assert.False(Active(scene, "BackgroundMusic") || Active(scene, "SondONBtn"));
        Assert.Equal(0, Printed(Click));
    }

    [Fact]
    public void Job12_Vibration()
    {
        MenuScene scene = Open("VibrationBtn_Click");
        Assert.Equal("False", PlayerPrefs.GetString("Vibration"));
        Assert.True(Active(scene, "VibrationOffBtn"));
        Assert.False(Active(scene, "VibrationONBtn"));
        // Debug.Log prints with this prefix, so the message the menu logs is "VibrationFalse".
        Assert.Equal(1, Printed("Debug.Log: VibrationFalse"));
    }

    [Fact]
    public void Job13_Steering()
    {
        // The argument is parsed as a whole number and passed as the method's one parameter.
        MenuScene scene = Open("Controls 0");
        Assert.Equal("false", PlayerPrefs.GetString("Steering"));
        Assert.Equal((scene.Menu.Clr[1], scene.Menu.Clr[0]), (scene.Menu.ControlBtns[0].color, scene.Menu.ControlBtns[1].color));
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        // Set by hand so that the next assert shows Controls 1 clears this flag as well as the
        // steering wheel flag.
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        scene.Run("Controls 1");
        Assert.Equal("true", PlayerPrefs.GetString("Steering"));
        Assert.Equal((scene.Menu.Clr[0], scene.Menu.Clr[1]), (scene.Menu.ControlBtns[0].color, scene.Menu.ControlBtns[1].color));
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering || RCC_Settings.Instance.useAccelerometerForSteering);
    }

    [Fact]
    public void Job14_Achievements_ALockClearsOnlyWhenAllItsKeysAreSet()
    {
        // Levels 1 and 8 are left out, and MUnlockedLevel12 alone is 0. The test expects the
        // Professional and Legendary locks to clear and the Expert lock to stay active.
        foreach (int level in new[] { 2, 3, 4, 5, 6, 7, 9, 10, 11, 12 })
        {
            PlayerPrefs.SetInt("EUnlockedLevel" + level, 1);
            PlayerPrefs.SetInt("HUnlockedLevel" + level, 1);
            PlayerPrefs.SetInt("MUnlockedLevel" + level, level == 12 ? 0 : 1);
        }
        MenuScene scene = Open("ShowAchivementBtn_Click");
        Assert.True(Active(scene, "AchievemntPanel") && Active(scene, "ExpertAchiveLock"));
        Assert.False(Active(scene, "MenuPanel") || Active(scene, "ProfessionalAchiveLock") || Active(scene, "LegendaryAchiveLock"));
        scene.Run("AchivementBackBtn_Click");
        Assert.True(Active(scene, "MenuPanel"));
        Assert.False(Active(scene, "AchievemntPanel"));
    }

    [Fact]
    public void Job15_Leaderboard()
    {
        Open("ShowLeaderBoardBtn_Click");
        Assert.Equal(1, Printed("Social.ShowLeaderboardUI: leaderboard shown"));
    }

    [Fact]
    public void Job16_ShareOnAndroidAndIPhone()
    {
        const string store = "https://play.google.com/store/apps/details?id=com.example.boat.racing";
        string[] shares = { "FBBtn_Click", "g_plusBtn_Click", "TwitterBtn_Click" };
        // The same three shares run on Android and then on IPhonePlayer; the links are compared in
        // the order they opened.
        Open(shares);
        Application.platform = RuntimePlatform.IPhonePlayer;
        Open(shares);
        string[] opened = output.ToString().Split(Environment.NewLine).Where(line => line.StartsWith("Application.OpenURL: "))
            .Select(line => line.Substring("Application.OpenURL: ".Length)).ToArray();
        Assert.Equal(new[] { "http://www.facebook.com/sharer/sharer.php?u=" + store, "https://plus.google.com/share?url=" + store,
            "http://twitter.com/share?text=Super hero boat game&url=" + store, "http://www.facebook.com/sharer/sharer.php?u=",
            "https://plus.google.com/share?url=", "http://twitter.com/share?text=Super hero boat game &url=" }, opened);
    }

    [Fact]
    public void Job17_PrivacyPolicyAndRating()
    {
        Open("ShowPrivacyPolicy", "RateUs");
        Assert.Equal(1, Printed("Application.OpenURL: https://policy.example/home"));
        Assert.Equal(1, Printed("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.water.surfing.race.beach.driving.simulator.games"));
    }

    [Fact]
    public void Job18_FreeCash()
    {
        Open("FreeCashBtn_Click");
        Assert.Equal(1, PlayerPrefs.GetInt("RewardAdCallDB"));
    }

    [Fact]
    public void Job19_Exit()
    {
        // "back" holds Escape down for one frame, so the menu's Update sees GetKeyDown(Escape)
        // once.
        MenuScene scene = Open("back");
        Assert.True(Active(scene, "ExitScr"));
        Assert.False(Application.quitRequested);
        scene.Run("Yes");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void Job20_ClickSound()
    {
        // Three different actions, each expected to print the click line once.
        Open("LapPlus_Click", "StartBtn_Click", "BoatSelectPlus_Click");
        Assert.Equal(3, Printed(Click));
    }
}
