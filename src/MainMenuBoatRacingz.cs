/*
 * Runs the main menu of a boat racing game as a set of panels that public click handlers switch on
 * and off. The flow goes menu, race mode, race rules, difficulty, then a level list for each
 * difficulty. Each step writes its choice to PlayerPrefs, which is how these choices leave this
 * scene: race type, lap count, AI racer count, difficulty, chosen boat and paint. A level button
 * then shows a loading panel and, five seconds later, loads a scene by build index. Start restores
 * sound, vibration, steering, cash and player name from PlayerPrefs, and the garage lets the
 * player browse three boats, buy locked ones with stored cash and pick one of four materials per
 * boat. Two static flags stop the splash screen from coming back when the scene is loaded again in
 * the same run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.Events;

/// <summary>
/// Holds the UI references set in the Inspector and the menu's in-memory choices. Nearly every
/// handler is public so UI buttons can call it, and most of them end by playing btn_click only when
/// the stored "Sound Status" string is exactly "True".
/// </summary>
public class MainMenuBoatRacingz : MonoBehaviour
{
    [Header("Cash Text")]
    public Text CashText;

    /// <summary>
    /// The navigation handlers set the flow panels active or inactive one by one rather than
    /// tracking which panel is open, so a newly added panel has to be added to each of those lists.
    /// </summary>
    [Header("UI Panels")]
    public GameObject MenuPanel;
    public GameObject RaceModesPanel;
    public GameObject RaceRulesPanel;
    public GameObject RaceDifficultyPanel;
    public GameObject EasyRaceSelectionPanel;
    public GameObject MediumRaceSelectionPanel;
    public GameObject HardRaceSelectionPanel;
    public GameObject BoatSelectionPanel;
    public GameObject PlayerNamePanel;
    public GameObject OptionPanel;
    public GameObject LoadingPanel;
    public GameObject AchievemntPanel;
    /// <summary>
    /// Set to 1, 2 or 3 by the three race mode handlers, one above the value each writes to
    /// "RaceTypeDb", and set back to 0 by RaceTypeBack_Click and Start.
    /// </summary>
    private int RaceTypeCounter;
    /// <summary>
    /// Lap count shown in LapText, starting at 3 and kept between 1 and 5 by LapPlus_Click and
    /// LapMinus_Click. It is written to PlayerPrefs only when RaceRulesNext_Click runs.
    /// </summary>
    int LapCounter = 3;
    /// <summary>
    /// Number of AI opponents, starting at 5 and kept between 1 and 5. Like the lap count, it
    /// reaches PlayerPrefs only through RaceRulesNext_Click.
    /// </summary>
    int AIRacerCounter = 5;

    [Header("Label Text")]
    public Text LapText;
    public Text AiRacerText;

    /// <summary>
    /// The select button and the buy button are swapped against each other by the garage handlers,
    /// so only one of them is visible for the boat on show. The price label of a locked boat is
    /// shown together with the buy button.
    /// </summary>
    [Header("BoatSelection")]
    public GameObject BoatSelectBtn;
    public GameObject BoatBuyBtn;
    public GameObject Boat2PriceText;
    public GameObject Boat3PriceText;
    public GameObject NotEnoughCash;
    public GameObject MenuCamera;
    public GameObject BoatSelectionCamera;
    public GameObject Boat_1;
    public GameObject Boat_2;
    public GameObject Boat_3;
    public GameObject BoatCustomizeBtns_1;
    public GameObject BoatCustomizeBtns_2;
    public GameObject BoatCustomizeBtns_3;
    /// <summary>
    /// Every object in each of the three material arrays must carry a Renderer. The matching paint
    /// handlers call GetComponent&lt;Renderer&gt;() on each entry and set its material without a
    /// null check.
    /// </summary>
    public GameObject[] SpeederBoat1Materials;
    public Material SpeederMatObj1;
    public Material SpeederMatObj2;
    public Material SpeederMatObj3;
    public Material SpeederMatObj4;
    public GameObject[] RocketBoat2Materials;
    public Material RocketMatObj1;
    public Material RocketMatObj2;
    public Material RocketMatObj3;
    public Material RocketMatObj4;
    public GameObject[] RacerBoat3Materials;
    public Material RacerMatObj1;
    public Material RacerMatObj2;
    public Material RacerMatObj3;
    public Material RacerMatObj4;
    /// <summary>
    /// Index of the boat shown in the garage, from 1 to 3, starting at 1. It decides which resource
    /// name and which paint counter BoatSelect_Click stores, and which price BoatBuyBtn_Click
    /// charges.
    /// </summary>
    int BoatSelCounter = 1;
    /// <summary>
    /// The three paint counters hold 1 to 4, one counter per boat, so each boat keeps its last
    /// chosen material while the player browses the others. Only the counter of the boat that is
    /// selected gets saved.
    /// </summary>
    int SpeederBoatMatSelCounter = 1;
    int RocketBoatMatSelCounter = 1;
    int RacerBoatMatSelCounter = 1;

    [Header("Boat Model Prefab Name")]
    public string ResourceName1;
    public string ResourceName2;
    public string ResourceName3;

    [Header("Player Name")]
    public InputField EnterPlyerName;

    /// <summary>
    /// Each setting has an Off object and an On object, and the handlers keep exactly one of the
    /// pair active to show the current state.
    /// </summary>
    [Header("Option")]
    public GameObject SondOffBtn;
    public GameObject SondONBtn;
    public GameObject BackgroundMusic;
    public GameObject VibrationOffBtn;
    public GameObject VibrationONBtn;
    public AudioClip btn_click;

    /// <summary>
    /// Build index of the scene to load. The level handlers set it to their level number, and
    /// DelayStartLevel reads it five seconds later.
    /// </summary>
    int LevelLoadCounter;
    /// <summary>
    /// Holds 1, 2 or 3 for easy, medium and hard, one above the "DifficultyDb" value, or 0 after
    /// going back. The handlers for levels 2 to 12 compare it to choose which set of unlock keys to
    /// check.
    /// </summary>
    public int DifficultyCounter;

    /// <summary>
    /// Static, so the language read in Awake can be read from other code without a reference to
    /// this menu.
    /// </summary>
    public static SystemLanguage SL;
    public GameObject ProfessionalAchiveLock;
    public GameObject ExpertAchiveLock;
    public GameObject LegendaryAchiveLock;
    /// <summary>
    /// ControlBtns[0] and ControlBtns[1] are the two steering choice buttons. Clr holds two colours
    /// that are swapped between them to show which choice is active. Both arrays need at least two
    /// entries.
    /// </summary>
    public Image[] ControlBtns;
    public Color[] Clr;

    public GameObject ExitScr, PrivacyPolicy,SplashScreen;
    /// <summary>
    /// Static fields outlive a scene reload within the same run. Because of that, Awake shows the
    /// splash screen and RemovingSplashScreen hides it only the first time the menu loads.
    /// </summary>
    public static bool showAdsbool, showSplash;
    /// <summary>
    /// Mirror the stored sound and vibration settings so the toggle handlers can flip them. Start
    /// sets them from PlayerPrefs before any button can be pressed.
    /// </summary>
    private bool vibration, Soundbool;

    private void Awake()
    {
        // FalseStartLoading stops this indicator seven seconds after Start, and
        // RemovingSplashScreen also stops it on the first load.
        Handheld.StartActivityIndicator();
        // Example: on the first menu load showSplash is false, so the splash panel appears and the
        // flag turns true. When a race later returns to this scene the flag is still true, and the
        // splash is skipped.
        if (!showSplash)
        {
            SplashScreen.SetActive(true);
            showSplash = true;
        }
        // "LanguageSet" is rewritten on every Awake: 1 for any of the three Chinese system
        // language values and 0 for all others. A change of device language therefore takes effect
        // on the next load.
        SL = Application.systemLanguage;
        if (SL == SystemLanguage.Chinese || SL == SystemLanguage.ChineseSimplified || SL == SystemLanguage.ChineseTraditional)
        {
            PlayerPrefs.SetInt("LanguageSet", 1);
        }
        else
        {
            PlayerPrefs.SetInt("LanguageSet", 0);
        }

        // Requests the ad banner as soon as the menu wakes, before Start runs.
        ConsoliAds.Instance.ShowBanner(0);
    }
    /// <summary>
    /// Called by Invoke seven seconds after Start. The static showAdsbool guard makes later loads
    /// of the scene do nothing here.
    /// </summary>
    void RemovingSplashScreen()
    {
        if (!showAdsbool)
        {
            SplashScreen.SetActive(false);
            showAdsbool = true;
            Handheld.StopActivityIndicator();
            // "UnityAd" is set to 1 here and again whenever Escape opens the exit screen.
            PlayerPrefs.SetInt("UnityAd", 1);
        }
    }
    void Start()
    {
        // Invoke counts in scaled time. Start sets Time.timeScale to 1 further down in this same
        // call, so a zero time scale left by an earlier scene does not stall this timer.
        Invoke("RemovingSplashScreen", 7f);
        // GetInt returns 0 for a missing key, so a first run shows the privacy policy once and
        // then marks it as shown. A stored value other than 0 or 1 leaves the panel as the scene
        // has it.
        if (PlayerPrefs.GetInt("PrivacyShow") == 1)
        {
            PrivacyPolicy.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("PrivacyShow") == 0)
        {
            PrivacyPolicy.SetActive(true);
            PlayerPrefs.SetInt("PrivacyShow", 1);
        }
        // Resets a time scale and an audio pause that another scene may have left behind, so
        // animations, Invoke timers and sounds in the menu run normally.
        Time.timeScale = 1;
        AudioListener.pause = false;
        // A stored "Next" of 1 opens the race mode panel instead of the main menu. The flag is
        // cleared right away, so only one load skips the menu.
        if (PlayerPrefs.GetInt("Next") == 1)
        {
            MenuPanel.SetActive(false);
            RaceModesPanel.SetActive(true);
            RaceRulesPanel.SetActive(false);
            RaceDifficultyPanel.SetActive(false);
            EasyRaceSelectionPanel.SetActive(false);
            MediumRaceSelectionPanel.SetActive(false);
            HardRaceSelectionPanel.SetActive(false);
            BoatSelectionPanel.SetActive(false);
            OptionPanel.SetActive(false);

            PlayerPrefs.SetInt("Next", 0);
        }
        else
        {
            MenuPanel.SetActive(true);
            RaceModesPanel.SetActive(false);
            RaceRulesPanel.SetActive(false);
            RaceDifficultyPanel.SetActive(false);
            EasyRaceSelectionPanel.SetActive(false);
            MediumRaceSelectionPanel.SetActive(false);
            HardRaceSelectionPanel.SetActive(false);
            BoatSelectionPanel.SetActive(false);
            OptionPanel.SetActive(false);
        }

        // Clears the level and race type choices so a reloaded menu starts a fresh selection. The
        // counter labels are refreshed from the field values, which start at 3 laps and 5 racers.
        LevelLoadCounter = 0;
        RaceTypeCounter = 0;
        LapText.text = LapCounter.ToString();
        AiRacerText.text = AIRacerCounter.ToString();

        Invoke("FalseStartLoading", 7f);

        // The name panel is hidden once a name has been entered in any earlier session, and that
        // name is kept. With the key at 0, the panel keeps its scene state and the name is "You".
        if (PlayerPrefs.GetInt("SetPlayerName") == 0)
        {
            PlayerPrefs.SetString("PlayerName", "You");
        }
        else
        {
            PlayerNamePanel.SetActive(false);
        }

        // Anything other than the exact string "False", including a missing key, counts as sound
        // on and is written back as "True". After Start the key therefore always holds one of the
        // two strings.
        if (PlayerPrefs.GetString("Sound Status") == "False")
        {
            SondOffBtn.SetActive(true);
            SondONBtn.SetActive(false);
            BackgroundMusic.SetActive(false);
            PlayerPrefs.SetString("Sound Status", "False");
            PlayerPrefs.Save();
            Soundbool = false;
        }
        else
        {
            SondOffBtn.SetActive(false);
            SondONBtn.SetActive(true);
            BackgroundMusic.SetActive(true);
            PlayerPrefs.SetString("Sound Status", "True");
            PlayerPrefs.Save();
            Soundbool = true;
        }

        // Same rule as for sound: only "False" turns vibration off. Any other stored value, or
        // none, is normalised to "True" and saved.
        if (PlayerPrefs.GetString("Vibration") == "False")
        {
            VibrationOffBtn.SetActive(true);
            VibrationONBtn.SetActive(false);
            PlayerPrefs.SetString("Vibration", "False");
            PlayerPrefs.Save();
            Debug.Log("Vibration" + PlayerPrefs.GetString("Vibration"));
            vibration = false;
        }
        else
        {
            VibrationOffBtn.SetActive(false);
            VibrationONBtn.SetActive(true);
            PlayerPrefs.SetString("Vibration", "True");
            PlayerPrefs.Save();
            Debug.Log("Vibration" + PlayerPrefs.GetString("Vibration"));
            vibration = true;
        }
        // The steering key uses lowercase "false", written by Controls(0), to mean the steering
        // wheel. "true", a missing key or any other value leaves both steering wheel and
        // accelerometer steering off. These branches repeat what Controls does, so the button
        // colours and RCC_Settings match the saved choice on load.
        if (PlayerPrefs.GetString("Steering") == "false")
        {
            ControlBtns[1].color = Clr[0];
            ControlBtns[0].color = Clr[1];
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
        }
        else
        {
            ControlBtns[1].color = Clr[1];
            ControlBtns[0].color = Clr[0];
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
        }
        // Shows the stored cash, which reads as 0 when no cash has been stored.
        CashText.text = PlayerPrefs.GetInt("CashDB").ToString();

        // When the stored vehicle name is empty, boat one's resource name is stored so that a
        // vehicle name is present from then on.
        if (PlayerPrefs.GetString("PlayerVehicle").Length == 0)
        {
            PlayerPrefs.SetString("PlayerVehicle", ResourceName1);
        }
        PlayerPrefs.SetInt("BoatTwoPurcahsed", 1);
    }
    /// <summary>
    /// On Android, Escape is raised by the back button, so pressing back opens the exit screen
    /// rather than quitting. Yes() does the quit.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PlayerPrefs.SetInt("UnityAd", 1);
            ExitScr.SetActive(true);
        }
    }
    public void Yes()
    {
        Application.Quit();
    }
    /// <summary>
    /// Invoked seven seconds after Start on every load, unlike RemovingSplashScreen, so the
    /// indicator started in Awake also stops when the splash is skipped.
    /// </summary>
    void FalseStartLoading()
    {
        Handheld.StopActivityIndicator();
    }
    /// <summary>
    /// An empty field stores "Player"; otherwise the typed text is stored as it is. Setting
    /// "SetPlayerName" to 1 is what makes Start hide the name panel on later loads.
    /// </summary>
    public void StartBtn_Click()
    {
        if (EnterPlyerName.text == string.Empty)
        {
            PlayerPrefs.SetString("PlayerName", "Player");
        }
        else
        {
            PlayerPrefs.SetString("PlayerName", EnterPlyerName.text);
        }
        PlayerNamePanel.SetActive(false);
        PlayerPrefs.SetInt("SetPlayerName", 1);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Moves one boat forward, clamps at 3, then redraws the garage for the resulting boat. At boat
    /// 3 a press keeps the counter at 3 and redraws the same view.
    /// </summary>
    public void BoatSelectPlus_Click()
    {
        if (BoatSelCounter >= 3)
        {
            BoatSelCounter = 3;
        }
        else
        {
            BoatSelCounter++;
        }
        // For boat 1 both price labels are hidden and Select is shown without reading any key, so
        // boat 1 never needs buying.
        if (BoatSelCounter == 1)
        {
            Boat_1.SetActive(true);
            Boat_2.SetActive(false);
            Boat_3.SetActive(false);
            BoatCustomizeBtns_1.SetActive(true);
            BoatCustomizeBtns_2.SetActive(false);
            BoatCustomizeBtns_3.SetActive(false);
            BoatSelectBtn.SetActive(true);
            BoatBuyBtn.SetActive(false);
            Boat2PriceText.SetActive(false);
            Boat3PriceText.SetActive(false);
        }
        else if (BoatSelCounter == 2)
        {
            // A boat counts as owned only when its purchase key is exactly 1. Otherwise the buy
            // button and the price label replace the select button.
            if (PlayerPrefs.GetInt("BoatTwoPurcahsed") == 1)
            {
                BoatSelectBtn.SetActive(true);
                BoatBuyBtn.SetActive(false);
                Boat2PriceText.SetActive(false);
            }
            else
            {
                BoatSelectBtn.SetActive(false);
                BoatBuyBtn.SetActive(true);
                Boat2PriceText.SetActive(true);
            }
            Boat_1.SetActive(false);
            Boat_2.SetActive(true);
            Boat_3.SetActive(false);
            BoatCustomizeBtns_1.SetActive(false);
            BoatCustomizeBtns_2.SetActive(true);
            BoatCustomizeBtns_3.SetActive(false);
        }
        else if (BoatSelCounter == 3)
        {
            if (PlayerPrefs.GetInt("BoatThreePurcahsed") == 1)
            {
                BoatSelectBtn.SetActive(true);
                BoatBuyBtn.SetActive(false);
                Boat3PriceText.SetActive(false);
            }
            else
            {
                BoatSelectBtn.SetActive(false);
                BoatBuyBtn.SetActive(true);
                Boat3PriceText.SetActive(true);
            }
            Boat_1.SetActive(false);
            Boat_2.SetActive(false);
            Boat_3.SetActive(true);
            BoatCustomizeBtns_1.SetActive(false);
            BoatCustomizeBtns_2.SetActive(false);
            BoatCustomizeBtns_3.SetActive(true);
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Mirror of BoatSelectPlus_Click that steps back and clamps at 1, with the same redraw for
    /// each boat. A change to one redraw block needs the same change in the other.
    /// </summary>
    public void BoatSelectMinus_Click()
    {
        if (BoatSelCounter <= 1)
        {
            BoatSelCounter = 1;
        }
        else
        {
            BoatSelCounter--;
        }

        if (BoatSelCounter == 1)
        {
            Boat_1.SetActive(true);
            Boat_2.SetActive(false);
            Boat_3.SetActive(false);
            BoatCustomizeBtns_1.SetActive(true);
            BoatCustomizeBtns_2.SetActive(false);
            BoatCustomizeBtns_3.SetActive(false);
            BoatSelectBtn.SetActive(true);
            BoatBuyBtn.SetActive(false);
            Boat2PriceText.SetActive(false);
            Boat3PriceText.SetActive(false);
        }
        else if (BoatSelCounter == 2)
        {
            if (PlayerPrefs.GetInt("BoatTwoPurcahsed") == 1)
            {
                BoatSelectBtn.SetActive(true);
                BoatBuyBtn.SetActive(false);
                Boat2PriceText.SetActive(false);
            }
            else
            {
                BoatSelectBtn.SetActive(false);
                BoatBuyBtn.SetActive(true);
                Boat2PriceText.SetActive(true);
            }
            Boat_1.SetActive(false);
            Boat_2.SetActive(true);
            Boat_3.SetActive(false);
            BoatCustomizeBtns_1.SetActive(false);
            BoatCustomizeBtns_2.SetActive(true);
            BoatCustomizeBtns_3.SetActive(false);
        }
        else if (BoatSelCounter == 3)
        {
            if (PlayerPrefs.GetInt("BoatThreePurcahsed") == 1)
            {
                BoatSelectBtn.SetActive(true);
                BoatBuyBtn.SetActive(false);
                Boat3PriceText.SetActive(false);
            }
            else
            {
                BoatSelectBtn.SetActive(false);
                BoatBuyBtn.SetActive(true);
                Boat3PriceText.SetActive(true);
            }
            Boat_1.SetActive(false);
            Boat_2.SetActive(false);
            Boat_3.SetActive(true);
            BoatCustomizeBtns_1.SetActive(false);
            BoatCustomizeBtns_2.SetActive(false);
            BoatCustomizeBtns_3.SetActive(true);
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Returns to the main menu, swaps the cameras back, then stores the boat on show and its paint
    /// counter. Example: with boat 2 shown and RocketMat3 chosen, "PlayerVehicle" becomes
    /// ResourceName2 and "PlyerMatSelDB" becomes 3.
    /// </summary>
    public void BoatSelect_Click()
    {
        MenuPanel.SetActive(true);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        BoatSelectionPanel.SetActive(false);

        MenuCamera.SetActive(true);
        BoatSelectionCamera.SetActive(false);
        if (BoatSelCounter == 1)
        {
            PlayerPrefs.SetString("PlayerVehicle", ResourceName1);
            PlayerPrefs.SetInt("PlyerMatSelDB", SpeederBoatMatSelCounter);
        }
        else if (BoatSelCounter == 2)
        {
            PlayerPrefs.SetString("PlayerVehicle", ResourceName2);
            PlayerPrefs.SetInt("PlyerMatSelDB", RocketBoatMatSelCounter);
        }
        else if (BoatSelCounter == 3)
        {
            PlayerPrefs.SetString("PlayerVehicle", ResourceName3);
            PlayerPrefs.SetInt("PlyerMatSelDB", RacerBoatMatSelCounter);
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Boat 2 costs 15000 and boat 3 costs 30000 of stored cash. The check uses &gt;=, so an exact
    /// balance buys the boat and leaves 0. Example: 20000 cash buys boat 2 and leaves 5000, but on
    /// boat 3 it shows the not-enough-cash object and leaves the cash unchanged.
    /// </summary>
    public void BoatBuyBtn_Click()
    {
        if (BoatSelCounter == 2 && PlayerPrefs.GetInt("CashDB") >= 15000)
        {
            PlayerPrefs.SetInt("BoatTwoPurcahsed", 1);
            PlayerPrefs.SetInt("CashDB", PlayerPrefs.GetInt("CashDB") - 15000);
            BoatSelectBtn.SetActive(true);
            BoatBuyBtn.SetActive(false);
            Boat2PriceText.SetActive(false);
        }
        else if (BoatSelCounter == 3 && PlayerPrefs.GetInt("CashDB") >= 30000)
        {
            PlayerPrefs.SetInt("BoatThreePurcahsed", 1);
            PlayerPrefs.SetInt("CashDB", PlayerPrefs.GetInt("CashDB") - 30000);
            BoatSelectBtn.SetActive(true);
            BoatBuyBtn.SetActive(false);
            Boat3PriceText.SetActive(false);
        }
        else
        {
            NotEnoughCash.SetActive(true);
        }
        // The cash label is refreshed on every branch, including the failure case where the stored
        // value has not changed.
        CashText.text = PlayerPrefs.GetInt("CashDB").ToString();
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Applies material 1 to every renderer in the speeder boat preview and records 1 for that
    /// boat. The paint is saved only when BoatSelect_Click runs with this boat on show. The other
    /// eleven paint handlers follow the same pattern for their own boat and number.
    /// </summary>
    public void SpeederMat1_Click()
    {
        foreach (GameObject MaterialObj in SpeederBoat1Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = SpeederMatObj1;
        }
        SpeederBoatMatSelCounter = 1;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void SpeederMat2_Click()
    {
        foreach (GameObject MaterialObj in SpeederBoat1Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = SpeederMatObj2;
        }
        SpeederBoatMatSelCounter = 2;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void SpeederMat3_Click()
    {
        foreach (GameObject MaterialObj in SpeederBoat1Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = SpeederMatObj3;
        }
        SpeederBoatMatSelCounter = 3;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void SpeederMat4_Click()
    {
        foreach (GameObject MaterialObj in SpeederBoat1Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = SpeederMatObj4;
        }
        SpeederBoatMatSelCounter = 4;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// The rocket boat handlers write RocketBoatMatSelCounter, which BoatSelect_Click saves only
    /// when boat 2 is on show.
    /// </summary>
    public void RocketMat1_Click()
    {
        foreach (GameObject MaterialObj in RocketBoat2Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RocketMatObj1;
        }
        RocketBoatMatSelCounter = 1;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void RocketMat2_Click()
    {
        foreach (GameObject MaterialObj in RocketBoat2Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RocketMatObj2;
        }
        RocketBoatMatSelCounter = 2;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void RocketMat3_Click()
    {
        foreach (GameObject MaterialObj in RocketBoat2Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RocketMatObj3;
        }
        RocketBoatMatSelCounter = 3;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void RocketMat4_Click()
    {
        foreach (GameObject MaterialObj in RocketBoat2Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RocketMatObj4;
        }
        RocketBoatMatSelCounter = 4;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// The racer boat handlers write RacerBoatMatSelCounter, which BoatSelect_Click saves only when
    /// boat 3 is on show.
    /// </summary>
    public void RacerMat1_Click()
    {
        foreach (GameObject MaterialObj in RacerBoat3Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RacerMatObj1;
        }
        RacerBoatMatSelCounter = 1;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void RacerMat2_Click()
    {
        foreach (GameObject MaterialObj in RacerBoat3Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RacerMatObj2;
        }
        RacerBoatMatSelCounter = 2;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void RacerMat3_Click()
    {
        foreach (GameObject MaterialObj in RacerBoat3Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RacerMatObj3;
        }
        RacerBoatMatSelCounter = 3;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void RacerMat4_Click()
    {
        foreach (GameObject MaterialObj in RacerBoat3Materials)
        {
            MaterialObj.GetComponent<Renderer>().material = RacerMatObj4;
        }
        RacerBoatMatSelCounter = 4;
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Opens the race mode panel without a click sound. The option and garage panels are not
    /// touched here.
    /// </summary>
    public void Play_Click()
    {
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(true);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
    }
    /// <summary>
    /// Shows the garage panel and switches from the menu camera to the boat selection camera.
    /// BoatSelect_Click switches them back.
    /// </summary>
    public void Garage_Click()
    {
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        BoatSelectionPanel.SetActive(true);

        MenuCamera.SetActive(false);
        BoatSelectionCamera.SetActive(true);
    }
    /// <summary>
    /// Opens the options panel; OptionBack_Click reverses it.
    /// </summary>
    public void Option_Click()
    {
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        OptionPanel.SetActive(true);
    }
    /// <summary>
    /// Only sets a stored flag to 1. Nothing in this class shows a reward or adds cash.
    /// </summary>
    public void FreeCashBtn_Click()
    {
        PlayerPrefs.SetInt("RewardAdCallDB", 1);
    }
    /// <summary>
    /// Flips the in-memory flag first and then writes the matching string, so the saved value
    /// follows Soundbool. The click check runs after the write, so turning sound on plays the click
    /// and turning it off stays silent.
    /// </summary>
    public void SoundBtn_Click()
    {
        Soundbool = !Soundbool;
        if (!Soundbool)
        {
            SondOffBtn.SetActive(true);
            SondONBtn.SetActive(false);
            BackgroundMusic.SetActive(false);
            PlayerPrefs.SetString("Sound Status", "False");
            PlayerPrefs.Save();
        }
        else if (Soundbool)
        {
            SondOffBtn.SetActive(false);
            SondONBtn.SetActive(true);
            BackgroundMusic.SetActive(true);
            PlayerPrefs.SetString("Sound Status", "True");
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Any value of i other than 0 picks the second steering mode, which turns off both steering
    /// wheel and accelerometer steering in RCC_Settings. A value of 0 turns the steering wheel on.
    /// The colours swap so the chosen button gets Clr[1] and the other gets Clr[0]. No click sound
    /// is played.
    /// </summary>
    public void Controls(int i)
    {
        if (i == 0)
        {
            PlayerPrefs.SetString("Steering", "false");
            ControlBtns[1].color = Clr[0];
            ControlBtns[0].color = Clr[1];
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
        }
        else
        {
            PlayerPrefs.SetString("Steering", "true");
            ControlBtns[1].color = Clr[1];
            ControlBtns[0].color = Clr[0];

            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
        }

    }
    /// <summary>
    /// Works like SoundBtn_Click: the flag flips, the string "True" or "False" is saved at once,
    /// and the result is logged.
    /// </summary>
    public void VibrationBtn_Click()
    {
        vibration = !vibration;

        if (!vibration)
        {
            VibrationOffBtn.SetActive(true);
            VibrationONBtn.SetActive(false);
            PlayerPrefs.SetString("Vibration", "False");
            PlayerPrefs.Save();
            Debug.Log("Vibration" + PlayerPrefs.GetString("Vibration"));
        }
        else if (vibration)
        {
            VibrationOffBtn.SetActive(false);
            VibrationONBtn.SetActive(true);
            PlayerPrefs.SetString("Vibration", "True");
            PlayerPrefs.Save();
            Debug.Log("Vibration" + PlayerPrefs.GetString("Vibration"));
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Returns from options to the main menu. The achievement panel is not touched here.
    /// </summary>
    public void OptionBack_Click()
    {
        MenuPanel.SetActive(true);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        OptionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// The three race mode handlers store 0, 1 and 2 in "RaceTypeDb" and then open the race rules
    /// panel.
    /// </summary>
    public void CircuitRace_Click()
    {
        PlayerPrefs.SetInt("RaceTypeDb", 0);
        RaceTypeCounter = 1;
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(true);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void CheckPointRace_Click()
    {
        PlayerPrefs.SetInt("RaceTypeDb", 1);
        RaceTypeCounter = 2;
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(true);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void LapKockoutRace_Click()
    {
        PlayerPrefs.SetInt("RaceTypeDb", 2);
        RaceTypeCounter = 3;
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(true);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Going back resets the stored race type to 0, the same value the circuit race stores.
    /// </summary>
    public void RaceTypeBack_Click()
    {
        PlayerPrefs.SetInt("RaceTypeDb", 0);
        RaceTypeCounter = 0;
        MenuPanel.SetActive(true);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Adds one AI racer up to a maximum of 5 and refreshes the label. At 5 the value stays 5.
    /// </summary>
    public void AiRacerPlus_Click()
    {
        if (AIRacerCounter >= 5)
        {
            AIRacerCounter = 5;
        }
        else
        {
            AIRacerCounter++;
        }
        AiRacerText.text = AIRacerCounter.ToString();
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Removes one AI racer, down to a minimum of 1.
    /// </summary>
    public void AiRacerMinus_Click()
    {
        if (AIRacerCounter <= 1)
        {
            AIRacerCounter = 1;
        }
        else
        {
            AIRacerCounter--;
        }
        AiRacerText.text = AIRacerCounter.ToString();
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Adds one lap up to 5. From the starting value of 3, two presses reach the cap.
    /// </summary>
    public void LapPlus_Click()
    {
        if (LapCounter >= 5)
        {
            LapCounter = 5;
        }
        else
        {
            LapCounter++;
        }
        LapText.text = LapCounter.ToString();
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Removes one lap, down to a minimum of 1.
    /// </summary>
    public void LapMinus_Click()
    {
        if (LapCounter <= 1)
        {
            LapCounter = 1;
        }
        else
        {
            LapCounter--;
        }
        LapText.text = LapCounter.ToString();
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// The only place the lap and racer counts are saved. Values changed on the rules panel and
    /// then left with Back stay in memory but do not change the stored values.
    /// </summary>
    public void RaceRulesNext_Click()
    {
        PlayerPrefs.SetInt("LapNoDb", LapCounter);
        PlayerPrefs.SetInt("AiRacerNoDb", AIRacerCounter);
        LapText.text = LapCounter.ToString();
        AiRacerText.text = AIRacerCounter.ToString();
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(true);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Back keeps the current counts on screen and in memory but does not save them.
    /// </summary>
    public void RaceRulesBack_Click()
    {
        LapText.text = LapCounter.ToString();
        AiRacerText.text = AIRacerCounter.ToString();
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(true);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Each difficulty handler sets DifficultyCounter to 1, 2 or 3 and "DifficultyDb" to one less,
    /// then opens that difficulty's own level panel.
    /// </summary>
    public void EasyDifficulty_Click()
    {
        DifficultyCounter = 1;
        PlayerPrefs.SetInt("DifficultyDb", 0);
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(true);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void MediumDifficulty_Click()
    {
        DifficultyCounter = 2;
        PlayerPrefs.SetInt("DifficultyDb", 1);
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(true);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    public void HardDifficulty_Click()
    {
        DifficultyCounter = 3;
        PlayerPrefs.SetInt("DifficultyDb", 2);
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(true);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Clears DifficultyCounter to 0, which makes every level handler except Level_1_Click do
    /// nothing until a difficulty is chosen again. It also stores 0 in "DifficultyDb".
    /// </summary>
    public void RaceDifficultyBack_Click()
    {
        DifficultyCounter = 0;
        PlayerPrefs.SetInt("DifficultyDb", 0);
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(true);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Level 1 is never locked and does not check the difficulty. It shows the loading panel and
    /// loads build index 1 after five seconds.
    /// </summary>
    public void Level_1_Click()
    {
        LevelLoadCounter = 1;
        LoadingPanel.SetActive(true);
        Invoke("DelayStartLevel", 5f);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Levels 2 to 12 share one rule: the level loads only when the unlock key for the current
    /// difficulty, with prefix E, M or H, is 1. Example: Level_4_Click with DifficultyCounter 2
    /// needs "MUnlockedLevel4" equal to 1; otherwise nothing happens, not even the click sound.
    /// </summary>
    public void Level_2_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel2") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 2;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel2") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 2;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel2") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 2;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    /// <summary>
    /// Same rule as Level_2_Click, loading build index 3 when unlocked.
    /// </summary>
    public void Level_3_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel3") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 3;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel3") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 3;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel3") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 3;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    /// <summary>
    /// Same rule, loading build index 4. A missing unlock key reads as 0, so a level never unlocked
    /// on the chosen difficulty ignores the press.
    /// </summary>
    public void Level_4_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel4") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 4;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel4") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 4;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel4") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 4;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    public void Level_5_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel5") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 5;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel5") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 5;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel5") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 5;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    /// <summary>
    /// Same rule, loading build index 6. The scene order in the build settings must match these
    /// level numbers.
    /// </summary>
    public void Level_6_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel6") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 6;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel6") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 6;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel6") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 6;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    public void Level_7_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel7") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 7;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel7") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 7;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel7") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 7;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    public void Level_8_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel8") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 8;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel8") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 8;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel8") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 8;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    /// <summary>
    /// Same rule, loading build index 9.
    /// </summary>
    public void Level_9_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel9") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 9;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel9") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 9;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel9") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 9;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    public void Level_10_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel10") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 10;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel10") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 10;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel10") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 10;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    public void Level_11_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel11") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 11;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel11") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 11;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel11") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 11;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    /// <summary>
    /// Same rule for the last level, loading build index 12.
    /// </summary>
    public void Level_12_Click()
    {
        if (PlayerPrefs.GetInt("EUnlockedLevel12") == 1 && DifficultyCounter == 1)
        {
            LevelLoadCounter = 12;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("MUnlockedLevel12") == 1 && DifficultyCounter == 2)
        {
            LevelLoadCounter = 12;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
        else if (PlayerPrefs.GetInt("HUnlockedLevel12") == 1 && DifficultyCounter == 3)
        {
            LevelLoadCounter = 12;
            LoadingPanel.SetActive(true);
            Invoke("DelayStartLevel", 5f);
            if (PlayerPrefs.GetString("Sound Status") == "True")
            {
                GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
            }
        }
    }
    /// <summary>
    /// Returns from a level list to the difficulty panel, clearing the level choice and storing 0
    /// as the difficulty.
    /// </summary>
    public void CircuitRaceBack_Click()
    {
        LevelLoadCounter = 0;
        PlayerPrefs.SetInt("DifficultyDb", 0);
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(true);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Loads the scene whose build index equals the stored level number. If several level buttons
    /// are pressed within five seconds, each queued call reads the counter when it runs, so all of
    /// them load the last level chosen.
    /// </summary>
    void DelayStartLevel()
    {
        Application.LoadLevel(LevelLoadCounter);
    }
    /// <summary>
    /// On Android this opens a share page that links to the store listing, and on iPhone the link
    /// carries no store page. Other platforms open nothing but still play the click.
    /// </summary>
    public void FBBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.boat.racing");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=");
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Same platform split as FBBtn_Click, using a different share service.
    /// </summary>
    public void g_plusBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.example.boat.racing");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("https://plus.google.com/share?url=");
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Same platform split, with share text added to the link.
    /// </summary>
    public void TwitterBtn_Click()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("http://twitter.com/share?text=Super hero boat game&url=https://play.google.com/store/apps/details?id=com.example.boat.racing");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("http://twitter.com/share?text=Super hero boat game &url=");
        }
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Shows the leaderboard UI of the active social platform. No click sound is played here.
    /// </summary>
    public void ShowLeaderBoardBtn_Click()
    {
        Social.ShowLeaderboardUI();
    }
    /// <summary>
    /// Opens the achievement panel, then hides an achievement's lock only when every unlock key in
    /// its condition is 1. This method only ever hides locks, so a lock hidden once stays hidden
    /// until the scene reloads.
    /// </summary>
    public void ShowAchivementBtn_Click()
    {
        AchievemntPanel.SetActive(true);
        MenuPanel.SetActive(false);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        OptionPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }

        // Each of the three conditions reads the unlock keys of one difficulty. A missing key
        // reads as 0, so any single listed key not yet set keeps that lock visible.
        if (PlayerPrefs.GetInt("EUnlockedLevel2") == 1 && PlayerPrefs.GetInt("EUnlockedLevel3") == 1 &&
            PlayerPrefs.GetInt("EUnlockedLevel4") == 1 && PlayerPrefs.GetInt("EUnlockedLevel5") == 1 &&
            PlayerPrefs.GetInt("EUnlockedLevel6") == 1 && PlayerPrefs.GetInt("EUnlockedLevel7") == 1 &&
            PlayerPrefs.GetInt("EUnlockedLevel9") == 1 && PlayerPrefs.GetInt("EUnlockedLevel10") == 1 &&
            PlayerPrefs.GetInt("EUnlockedLevel11") == 1 && PlayerPrefs.GetInt("EUnlockedLevel12") == 1)
        {
            ProfessionalAchiveLock.SetActive(false);
        }

        if (PlayerPrefs.GetInt("MUnlockedLevel2") == 1 && PlayerPrefs.GetInt("MUnlockedLevel3") == 1 &&
            PlayerPrefs.GetInt("MUnlockedLevel4") == 1 && PlayerPrefs.GetInt("MUnlockedLevel5") == 1 &&
            PlayerPrefs.GetInt("MUnlockedLevel6") == 1 && PlayerPrefs.GetInt("MUnlockedLevel7") == 1 &&
            PlayerPrefs.GetInt("MUnlockedLevel9") == 1 && PlayerPrefs.GetInt("MUnlockedLevel10") == 1 &&
            PlayerPrefs.GetInt("MUnlockedLevel11") == 1 && PlayerPrefs.GetInt("MUnlockedLevel12") == 1)
        {
            ExpertAchiveLock.SetActive(false);
        }

        if (PlayerPrefs.GetInt("HUnlockedLevel2") == 1 && PlayerPrefs.GetInt("HUnlockedLevel3") == 1 &&
            PlayerPrefs.GetInt("HUnlockedLevel4") == 1 && PlayerPrefs.GetInt("HUnlockedLevel5") == 1 &&
            PlayerPrefs.GetInt("HUnlockedLevel6") == 1 && PlayerPrefs.GetInt("HUnlockedLevel7") == 1 &&
            PlayerPrefs.GetInt("HUnlockedLevel9") == 1 && PlayerPrefs.GetInt("HUnlockedLevel10") == 1 &&
            PlayerPrefs.GetInt("HUnlockedLevel11") == 1 && PlayerPrefs.GetInt("HUnlockedLevel12") == 1)
        {
            LegendaryAchiveLock.SetActive(false);
        }
    }
    /// <summary>
    /// Returns to the main menu and hides the achievement panel along with the other flow panels.
    /// </summary>
    public void AchivementBackBtn_Click()
    {
        MenuPanel.SetActive(true);
        RaceModesPanel.SetActive(false);
        RaceRulesPanel.SetActive(false);
        RaceDifficultyPanel.SetActive(false);
        EasyRaceSelectionPanel.SetActive(false);
        MediumRaceSelectionPanel.SetActive(false);
        HardRaceSelectionPanel.SetActive(false);
        OptionPanel.SetActive(false);
        AchievemntPanel.SetActive(false);
        if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            GetComponent<AudioSource>().PlayOneShot(btn_click, 1);
        }
    }
    /// <summary>
    /// Opens the privacy policy page through the system's URL handler.
    /// </summary>
    public void ShowPrivacyPolicy()
    {
        Application.OpenURL("https://policy.example/home");
    }

    /// <summary>
    /// OpenURL is wrapped so that an exception while opening the store page is logged as a warning
    /// instead of reaching the button's caller.
    /// </summary>
    public void RateUs()
    {
        try
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.water.surfing.race."
    + "beach.driving.simulator.games");
        }
        catch
        {
            Debug.LogWarning("Can not open link");
        }
    }
}
