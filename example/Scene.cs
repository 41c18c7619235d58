/*
 * Builds the whole game scene in code. Build clears the engine, then makes the manager objects,
 * the main screen with its nine buildings, the building, AI and result popups, the moon map pages,
 * the demigod collection and the small option and info popups, wiring each piece into the manager
 * fields that will use it. Every visible piece is a GameObject with a Text, Image or Button added
 * to it. Each Button's click is bound by method name to a manager, and the button is filed in
 * aButtons under that name so the terminal host can click it by typing the name. Only the Main and
 * cDGPopup canvases are created active; the rest start hidden, so their buttons ignore clicks
 * until the game shows them. BuildManagers must run before the other builders, which write into
 * and read from the components it creates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code where Unity would load it from a scene file: the objects, their
/// wiring and the values the Inspector would hold. Objects are named after the field they fill; art
/// and sound clips are blank placeholders.
/// </summary>
public class Scene
{
    /// <summary>
    /// These are set by BuildManagers and used by every later builder, which writes text, image and
    /// canvas references into these components.
    /// </summary>
    public GameManager oGameManager;
    public AudioManager oAudioManager;
    public KongregateAPIcalls oKongregateAPI;
    public AIGod oAIGod;
    public MoonScript oMoon;
    public NonGameScript oNonGame;

    // The buttons by the name of the method their click calls, as the host's player types them.
    public Dictionary<string, Button> aButtons = new Dictionary<string, Button>();

    /// <summary>
    /// Empties the engine, reads PlayerPrefs and builds the scene; Engine.Begin starts it.
    /// </summary>
    public static Scene Build()
    {
        // Reset must come first: it empties Engine.aObjects and reloads PlayerPrefs, so a second
        // Build starts without the previous scene's objects.
        Engine.Reset();
        Scene oScene = new Scene();
        // Managers come first because each later step assigns into oGameManager, oNonGame,
        // oAudioManager or oKongregateAPI, and BuildMaps reads oAIGod's sprites; any builder
        // called earlier would dereference a null field.
        oScene.BuildManagers();
        oScene.BuildMainScreen();
        oScene.BuildBuildingPopup();
        oScene.BuildAIPopup();
        oScene.BuildMaps();
        oScene.BuildSmallPopups();
        return oScene;
    }

    private void BuildManagers()
    {
        oGameManager = new GameObject("GameManager").AddComponent<GameManager>();
        oGameManager.fGameCheckTime = 1;
        oGameManager.iEnergyCheckTime = 30;
        oGameManager.sprIconRobot = Art("IconRobot");
        oGameManager.sprIconNative = Art("IconNative");
        oGameManager.sprIconMoney = Art("IconMoney");
        oGameManager.sprIconPower = Art("IconPower");

        GameObject oAudio = new GameObject("oAudioManager");
        oAudio.AddComponent<AudioSource>();
        oAudioManager = oAudio.AddComponent<AudioManager>();
        oAudioManager.acButtonClick1 = new AudioClip { name = "ButtonClick1" };
        oAudioManager.acButtonClick2 = new AudioClip { name = "ButtonClick2" };
        oAudioManager.acAmbient = new AudioClip { name = "Ambient" };
        // GameManager and, below, NonGameScript share this one AudioManager instance, whose
        // AudioSource sits on the same object.
        oGameManager.oAudioManager = oAudioManager;

        oAIGod = new GameObject("oAIGod").AddComponent<AIGod>();
        // There are ten tiers, 0 to 9, each paired by index with a cost in aAITierCosts, so tier 3
        // costs 1000.
        oAIGod.aAITiers = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        oAIGod.aAITierCosts = new int[] { 0, 100, 500, 1000, 5000, 10000, 50000, 100000, 500000, 1000000 };
        // Demigods run from 1 to 20, "DG-A-" to "DG-T-"; entry 0 is never summoned.
        oAIGod.aAINames = new string[21];
        oAIGod.aAISprites = new Sprite[21];
        oAIGod.aAIIconSprites = new Sprite[21];
        // Worked through: i = 0 gives letter "0", an empty name and art "DG-0" and "DG-0 icon"; i
        // = 1 gives 'A' + 0, so the name "DG-A-" and art "DG-A"; i = 20 gives 'A' + 19 = 'T'.
        // Index 0 still gets art, so no sprite entry is null.
        for (int i = 0; i < 21; i++)
        {
            string sLetter = i == 0 ? "0" : ((char)('A' + i - 1)).ToString();
            oAIGod.aAINames[i] = i == 0 ? string.Empty : "DG-" + sLetter + "-";
            oAIGod.aAISprites[i] = Art("DG-" + sLetter);
            oAIGod.aAIIconSprites[i] = Art("DG-" + sLetter + " icon");
        }
        oAIGod.sprDefaultImage = Art("DG default");
        oGameManager.oAIGod = oAIGod;

        oMoon = new GameObject("oMoon").AddComponent<MoonScript>();
        oGameManager.oMoon = oMoon;

        // The host's send command finds an object by name, taking the first match in
        // Engine.aObjects, so this name is what a player types to reach the API component.
        oKongregateAPI = new GameObject("KongregateAPI").AddComponent<KongregateAPIcalls>();
        oGameManager.oKongregateAPI = oKongregateAPI;

        oNonGame = new GameObject("NonGameScript").AddComponent<NonGameScript>();
        oNonGame.oAudioManager = oAudioManager;

        // No field keeps this object; only the engine's by-name Awake, Start, Update and OnGUI
        // calls reach its behaviour. It must exist before Engine.Begin collects behaviours, or
        // Awake and Start never run on it.
        new GameObject("ToolTip").AddComponent<ToolTipScript>();
    }

    private void BuildMainScreen()
    {
        // Created active, this is the screen seen at start. Canvas returns the component, and its
        // gameObject is the parent for every child below.
        GameObject oMain = Canvas("Main", true).gameObject;
        oGameManager.tDisplayRobots = Text(oMain, "tDisplayRobots");
        oGameManager.tDisplayPower = Text(oMain, "tDisplayPower");
        oGameManager.tDisplayPowerReq = Text(oMain, "tDisplayPowerReq");
        oGameManager.tDisplayMoney = Text(oMain, "tDisplayMoney");
        oGameManager.tDisplayNativeRobots = Text(oMain, "tDisplayNativeRobots");
        oGameManager.imgGDProgress = Image(oMain, "imgGDProgress");
        oGameManager.tDGTier = Text(oMain, "tDGTier");
        oGameManager.imgMapProgress = Image(oMain, "imgMapProgress");
        oGameManager.tMap = Text(oMain, "tMap");
        oGameManager.tTestUser = Text(oMain, "tTestUser");
        // The debug text belongs to the API component but sits on the main canvas, so it shows
        // with the main screen.
        oKongregateAPI.tDebugK = Text(oMain, "tDebugK");

        // In the order that SummonAIGod and SaveGame assume.
        oGameManager.oRobotFactory = Building(oMain, "oRobotFactory", "GetFactory", "Robot Factory",
            "Builds new robots for the colony.", "Robots", 1f, "0", 0f,
            new double[] { 1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000 },
            new float[] { 20, 30, 40, 50, 60, 70, 80, 90, 100, 110 },
            new float[] { 1, 10, 25, 50, 100, 500, 1000, 10000, 100000, 1000000 },
            new float[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 });
        // Like the robot factory above, each Building call makes a button on the main canvas whose
        // click calls the named GameManager method, and hands it ten-entry tier tables. Costs are
        // doubles, which hold every cost here exactly up to 100000000000, a value a float cannot
        // store exactly.
        oGameManager.oPowerPlant = Building(oMain, "oPowerPlant", "GetPowerPlant", "Power Plant",
            "Stores the power that keeps every robot running.", "Power", 1f, "0", 0f,
            new double[] { 1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000 },
            new float[] { 100, 250, 500, 1000, 5000, 10000, 50000, 100000, 1000000, 10000000 },
            new float[] { 1, 10, 25, 50, 100, 1000, 10000, 100000, 1000000, 10000000 },
            new float[] { 22, 20, 17, 15, 12, 10, 8, 7, 6, 5 });
        oGameManager.oManufacturing = Building(oMain, "oManufacturing", "GetManufacturing", "Manufacturing",
            "Makes goods to sell for money.", "Money", 1f, "0", 0f,
            new double[] { 1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000 },
            new float[] { 50, 100, 150, 200, 300, 400, 500, 600, 800, 1000 },
            new float[] { 1, 10, 25, 50, 100, 500, 1000, 10000, 100000, 1000000 },
            new float[] { 30, 27, 25, 22, 20, 17, 15, 12, 10, 7 });
        oGameManager.oCallCenter = Building(oMain, "oCallCenter", "GetCallCenter", "Call Center",
            "Robots answer the phones for money.", "Money", 1f, "0", 0f,
            new double[] { 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000, 10000000000 },
            new float[] { 300, 593, 840, 1091, 1500, 1882, 2000, 2500, 3200, 4286 },
            new float[] { 1, 25, 50, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000 },
            new float[] { 90, 80, 70, 60, 50, 40, 30, 25, 20, 15 });
        oGameManager.oInterWebs = Building(oMain, "oInterWebs", "GetInterWebs", "InterWebs",
            "Sells online and recruits robots on the side.", "Money", 1f, "Robots", 0.1f,
            new double[] { 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000, 10000000000 },
            new float[] { 300, 622, 945, 1323, 2025, 2895, 3750, 5250, 7800, 12857 },
            new float[] { 1, 10, 50, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000 },
            new float[] { 120, 112, 105, 97, 90, 82, 75, 70, 65, 60 });
        // OutSourcing and AI Research pass a primary factor of 0.01 where the others pass 1.
        // RobotFactory, PowerPlant and Manufacturing pass "0" with factor 0 as their secondary
        // resource.
        oGameManager.oOutSourcing = Building(oMain, "oOutSourcing", "GetOutSourcing", "OutSourcing",
            "Hires robots out for money, though some go native.", "Money", 0.01f, "Native", 0.1f,
            new double[] { 1, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000, 10000000000 },
            new float[] { 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900 },
            new float[] { 1, 10, 50, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000 },
            new float[] { 150, 140, 130, 120, 105, 90, 75, 60, 45, 30 });
        oGameManager.o3DPrinting = Building(oMain, "o3DPrinting", "Get3DPrinting", "3D Printing",
            "Prints robots, and some of them go native.", "Robots", 1f, "Native", 0.1f,
            new double[] { 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000, 10000000000, 100000000000 },
            new float[] { 1636, 2538, 3533, 4631, 5914, 7420, 9360, 12150, 16500, 24750 },
            new float[] { 1, 50, 500, 1000, 10000, 50000, 500000, 5000000, 50000000, 500000000 },
            new float[] { 300, 282, 265, 247, 230, 212, 195, 180, 165, 150 });
        oGameManager.oAltEnergy = Building(oMain, "oAltEnergy", "GetAltEnergy", "Alt Energy",
            "Native robots make power and money.", "Power", 1f, "Money", 0.1f,
            new double[] { 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000, 10000000000, 100000000000 },
            new float[] { 6136, 15563, 32647, 67000, 375000, 810000, 4500000, 9000000, 90000000, 900000000 },
            new float[] { 1, 50, 500, 1000, 10000, 50000, 500000, 5000000, 50000000, 500000000 },
            new float[] { 450, 415, 370, 335, 300, 270, 240, 210, 180, 150 });
        oGameManager.oAIResearch = Building(oMain, "oAIResearch", "GetAIResearch", "AI Research",
            "Researches AI for money; some robots go native.", "Money", 0.01f, "Native", 0.1f,
            new double[] { 100, 1000, 10000, 100000, 1000000, 10000000, 100000000, 1000000000, 10000000000, 100000000000 },
            new float[] { 410, 420, 430, 440, 450, 460, 470, 480, 490, 500 },
            new float[] { 1, 50, 500, 1000, 10000, 50000, 500000, 5000000, 50000000, 500000000 },
            new float[] { 450, 415, 370, 335, 300, 270, 240, 210, 180, 150 });
        // These are the same nine objects in the order they were built: index 0 is the robot
        // factory and index 8 is AI research. Reordering this array changes which building sits at
        // each index.
        oGameManager.aBuildings = new Building[]
        {
            oGameManager.oRobotFactory, oGameManager.oPowerPlant, oGameManager.oManufacturing,
            oGameManager.oCallCenter, oGameManager.oInterWebs, oGameManager.oOutSourcing,
            oGameManager.o3DPrinting, oGameManager.oAltEnergy, oGameManager.oAIResearch
        };

        // Each button's object name and dictionary key are both the method name, so typing
        // SaveGame clicks that button.
        foreach (string sMethod in new string[] { "GetAIPopup", "OpenMap", "OpenDGCollection", "SaveGame" })
        {
            Button(oMain, sMethod, oGameManager, sMethod);
        }
        // These four call NonGameScript, not GameManager.
        foreach (string sMethod in new string[] { "ClickOptions", "ClickTips", "ClickFAQ", "ClickCredits" })
        {
            Button(oMain, sMethod, oNonGame, sMethod);
        }
    }

    private void BuildBuildingPopup()
    {
        // Hidden at start, so Engine.Click refuses this canvas's buttons, whose objects are
        // inactive in the hierarchy, until the game activates it.
        oGameManager.cBuildingPopup = Canvas("cBuildingPopup", false);
        GameObject oPopup = oGameManager.cBuildingPopup.gameObject;
        oGameManager.tDisplayBuildingName = Text(oPopup, "tDisplayBuildingName");
        oGameManager.tDisplayBuildingDescription = Text(oPopup, "tDisplayBuildingDescription");
        oGameManager.tDisplayTierDescription = Text(oPopup, "tDisplayTierDescription");
        oGameManager.tDisplayNextTierDescription = Text(oPopup, "tDisplayNextTierDescription");
        oGameManager.tDisplayNextTierRequirement = Text(oPopup, "tDisplayNextTierRequirement");
        oGameManager.tDisplayNextTierBonus = Text(oPopup, "tDisplayNextTierBonus");
        oGameManager.tDisplayAssignedRobots = Text(oPopup, "tDisplayAssignedRobots");
        oGameManager.tDisplayRate = Text(oPopup, "tDisplayRate");
        oGameManager.tDisplayTime = Text(oPopup, "tDisplayTime");
        oGameManager.imgRate = Image(oPopup, "imgRate");
        oGameManager.imgRate1Icon = Image(oPopup, "imgRate1Icon");
        oGameManager.tSecondaryRate = Text(oPopup, "tSecondaryRate");
        oGameManager.tSecondaryTime = Text(oPopup, "tSecondaryTime");
        oGameManager.imgSecondaryRate = Image(oPopup, "imgSecondaryRate");
        oGameManager.imgRate2Icon = Image(oPopup, "imgRate2Icon");
        oGameManager.imageBuilding = Image(oPopup, "imageBuilding");
        oGameManager.imgGauge = Image(oPopup, "imgGauge");
        oGameManager.imgNeedle = Image(oPopup, "imgNeedle");
        // These three have labels that the game rewrites.
        oGameManager.bPopupAddRobots = Button(oPopup, "bPopupAddRobots", oGameManager, "AddRobots");
        // This is a Text child named Label under the button; once the popup shows, the screen
        // lists it as bPopupAddRobots/Label.
        Text(oGameManager.bPopupAddRobots.gameObject, "Label");
        oGameManager.bPopupAddMaxRobots = Button(oPopup, "bPopupAddMaxRobots", oGameManager, "AddMaxRobots");
        Text(oGameManager.bPopupAddMaxRobots.gameObject, "Label");
        // The player types this button's method name, PurchaseBuildingTier, not its object name
        // bPopupAddMoney.
        oGameManager.bPopupAddMoney = Button(oPopup, "bPopupAddMoney", oGameManager, "PurchaseBuildingTier");
        Text(oGameManager.bPopupAddMoney.gameObject, "Label");
        oGameManager.bAddIncrement = Button(oPopup, "bAddIncrement", oGameManager, "IncreaseRobotIncrement");
        oGameManager.bAddDecrement = Button(oPopup, "bAddDecrement", oGameManager, "DecreaseRobotIncrement");
        Button(oPopup, "ClosePopup", oGameManager, "ClosePopup");
    }

    private void BuildAIPopup()
    {
        oGameManager.cAIPopup = Canvas("cAIPopup", false);
        GameObject oPopup = oGameManager.cAIPopup.gameObject;
        oGameManager.bSummonAI = Button(oPopup, "bSummonAI", oGameManager, "SummonAIGod");
        Button(oPopup, "CloseAIPopup", oGameManager, "CloseAIPopup");
        oGameManager.tNextAITier = Text(oPopup, "tNextAITier");
        oGameManager.tAIBonuses = Text(oPopup, "tAIBonuses");
        oGameManager.tAIResultsText = Text(oPopup, "tAIResultsText");
        oGameManager.imgAI = Image(oPopup, "imgAI");
        oGameManager.imgDGTier = Image(oPopup, "imgDGTier");
        oGameManager.imgDGProgress = Image(oPopup, "imgDGProgress");

        // Created active but moved under the hidden AI popup below, so it is inactive in the
        // hierarchy, and on screen, only while cAIPopup is active.
        oGameManager.cDGPopup = Canvas("cDGPopup", true);

        GameObject oResults = oGameManager.cDGPopup.gameObject;
        // Once parented, this canvas is no longer a root, so Program.Screen reaches it only as a
        // child of cAIPopup.
        oResults.transform.parent = oPopup.transform;
        oGameManager.tDGResults = Text(oResults, "tDGResults");
        Button(oResults, "CloseDGPopup", oGameManager, "CloseDGPopup");
    }

    private void BuildMaps()
    {
        oGameManager.cNavigationMap = Canvas("cNavigationMap", false);
        GameObject oMap = oGameManager.cNavigationMap.gameObject;
        oGameManager.tMapName = Text(oMap, "tMapName");
        Button(oMap, "NextMap", oGameManager, "NextMap");
        Button(oMap, "BackMap", oGameManager, "BackMap");
        Button(oMap, "CloseMap", oGameManager, "CloseMap");
        // The pages start at the moons that OpenMap and UpdateMap count from: 0, 17, 29, 43 and 55.
        int[] aPageSizes = new int[] { 17, 12, 14, 12, 7 };
        // The five page sizes sum to 62 moons.
        GameObject[] aPages = new GameObject[aPageSizes.Length];
        int iMoonNumber = 0;
        for (int i = 0; i < aPageSizes.Length; i++)
        {
            aPages[i] = Child(oMap, "oMap" + (i + 1));
            for (int j = 0; j < aPageSizes[i]; j++)
            {
                // The counter is raised before naming, so moons run Moon1 to Moon62 and page two
                // starts at Moon18, one past page one's 17.
                iMoonNumber++;
                GameObject oMoonEntry = Child(aPages[i], "Moon" + iMoonNumber);
                // Each moon is tagged Moon and carries a SingleMoonScript holding its name text
                // and DG image. No field keeps the MoonBackground image; it only appears on
                // screen.
                oMoonEntry.tag = "Moon";
                SingleMoonScript oSingleMoon = oMoonEntry.AddComponent<SingleMoonScript>();
                oSingleMoon.tMoonName = Text(oMoonEntry, "tMoonName");
                Image(oMoonEntry, "MoonBackground");
                oSingleMoon.imgDG = Image(oMoonEntry, "DGImage");
            }
        }
        oGameManager.oMap1 = aPages[0];
        oGameManager.oMap2 = aPages[1];
        oGameManager.oMap3 = aPages[2];
        oGameManager.oMap4 = aPages[3];
        oGameManager.oMap5 = aPages[4];

        oGameManager.cDGCollection = Canvas("cDGCollection", false);

        GameObject oCollection = oGameManager.cDGCollection.gameObject;
        Button(oCollection, "CloseDGCollection", oGameManager, "CloseDGCollection");
        // One plate a demigod, 1 to 20, in the order OpenDGCollection counts them.
        for (int i = 1; i <= 20; i++)
        {
            // Plate i shows aAISprites[i], so plate 1 shows DG-A and plate 20 shows DG-T; index 0
            // is skipped. This relies on BuildManagers having filled aAISprites.
            Image imgPlate = Image(oCollection, "DGPlate" + i);
            imgPlate.gameObject.tag = "DGPlate";
            imgPlate.sprite = oAIGod.aAISprites[i];
        }
    }

    private void BuildSmallPopups()
    {
        oGameManager.cWelcome = Canvas("cWelcome", false);
        GameObject oWelcome = oGameManager.cWelcome.gameObject;
        Button(oWelcome, "CloseWelcomePopup", oGameManager, "CloseWelcomePopup");

        oGameManager.cTips = Canvas("cTips", false);

        GameObject oTips = oGameManager.cTips.gameObject;
        Button(oTips, "CloseTipsPopup", oGameManager, "CloseTipsPopup");

        oGameManager.cWelcomeBack = Canvas("cWelcomeBack", false);

        GameObject oWelcomeBack = oGameManager.cWelcomeBack.gameObject;
        oGameManager.tOfflineResults = Text(oWelcomeBack, "tOfflineResults");
        Button(oWelcomeBack, "CloseWelcomeBackPopup", oGameManager, "CloseWelcomeBackPopup");

        // This is one canvas with two holders: GameManager and NonGameScript both refer to the
        // same tips object.
        oNonGame.cTipsPopup = oGameManager.cTips;

        oNonGame.cOptionsPopup = Canvas("cOptionsPopup", false);

        GameObject oOptions = oNonGame.cOptionsPopup.gameObject;
        // Only the label's starting text is set here; Program.Screen prints it as buttMute/Label
        // under the options canvas when that canvas shows.
        oAudioManager.buttMute = Button(oOptions, "buttMute", oAudioManager, "MuteMe");
        Text(oAudioManager.buttMute.gameObject, "Label").text = "Sound Off";
        Button(oOptions, "ClearSavedGame", oGameManager, "ClearSavedGame");
        Button(oOptions, "ClickCloseOptions", oNonGame, "ClickCloseOptions");

        oNonGame.cCredits = Canvas("cCredits", false);

        GameObject oCredits = oNonGame.cCredits.gameObject;
        Button(oCredits, "ClickCloseCredits", oNonGame, "ClickCloseCredits");
        // ClickClose uses the second Button overload: the object already exists, and the click
        // goes to a ClosePopup component on that same object instead of to a manager.
        GameObject oClose = Child(oCredits, "ClickClose");
        Button(oClose, oClose.AddComponent<ClosePopup>(), "ClickClose");

        oNonGame.cFAQPopup = Canvas("cFAQPopup", false);

        GameObject oFAQ = oNonGame.cFAQPopup.gameObject;
        Button(oFAQ, "ClickCloseFAQ", oNonGame, "ClickCloseFAQ");
    }

    /// <summary>
    /// Builds one building: the button made first supplies the object, whose click calls sMethod on
    /// GameManager. The Building component is then added beside that Button and its Image, and its
    /// ten tier names match the ten entries of each table.
    /// </summary>
    private Building Building(GameObject oParent, string sName, string sMethod, string sBuildingName, string sDescription,
        string sPrimaryResource, float fPrimaryFactor, string sSecondaryResource, float fSecondaryFactor,
        double[] aTierCosts, float[] aTierBonuses, float[] aProductivityTiers, float[] aProductivityBonuses)
    {
        Button buttBuilding = Button(oParent, sName, oGameManager, sMethod);
        Building oBuilding = buttBuilding.gameObject.AddComponent<Building>();
        oBuilding.sBuildingName = sBuildingName;
        oBuilding.sBuildingDescription = sDescription;
        oBuilding.sPrimaryResource = sPrimaryResource;
        oBuilding.fProduction1Factor = fPrimaryFactor;
        oBuilding.sSecondaryResource = sSecondaryResource;
        oBuilding.fProduction2Factor = fSecondaryFactor;
        oBuilding.aTierCosts = aTierCosts;
        oBuilding.aTierBonuses = aTierBonuses;
        oBuilding.aProductivityTiers = aProductivityTiers;
        oBuilding.aProductivityBonuses = aProductivityBonuses;
        oBuilding.aTierNames = new string[10];
        for (int i = 0; i < 10; i++)
        {
            // For example, i = 0 gives "Level 1" and i = 9 gives "Level 10".
            oBuilding.aTierNames[i] = "Level " + (i + 1);
        }
        // Both are children of the button object, so the screen shows them with paths such as
        // oRobotFactory/imgBuildingRate.
        oBuilding.imgBuildingRate = Image(buttBuilding.gameObject, "imgBuildingRate");
        oBuilding.tUnlockReq = Text(buttBuilding.gameObject, "tUnlockReq");
        return oBuilding;
    }

    private static Sprite Art(string sName)
    {
        // Only the name is set; Program.Screen prints it on the line of any image or button
        // holding this sprite.
        return new Sprite { name = sName };
    }

    private static GameObject Child(GameObject oParent, string sName)
    {
        GameObject oChild = new GameObject(sName);
        // Without a parent the object would be a root, and Program.Screen never lists a root's own
        // Text or Image, since it walks only a root's children.
        oChild.transform.parent = oParent.transform;
        return oChild;
    }

    private static Canvas Canvas(string sName, bool bActive)
    {
        GameObject oCanvas = new GameObject(sName);
        // Activeness is set on the root, so false hides the canvas together with everything later
        // placed under it.
        oCanvas.SetActive(bActive);
        return oCanvas.AddComponent<Canvas>();
    }

    private static Text Text(GameObject oParent, string sName)
    {
        return Child(oParent, sName).AddComponent<Text>();
    }

    private static Image Image(GameObject oParent, string sName)
    {
        return Child(oParent, sName).AddComponent<Image>();
    }

    /// <summary>
    /// A button whose click calls the target's public method of that name, as a click wired in the
    /// Inspector does.
    /// </summary>
    private Button Button(GameObject oParent, string sName, MonoBehaviour oTarget, string sMethod)
    {
        return Button(Child(oParent, sName), oTarget, sMethod);
    }

    private Button Button(GameObject oButton, MonoBehaviour oTarget, string sMethod)
    {
        // Every button gets an Image first, because Program.Screen reads a button's Image sprite
        // without a null check.
        oButton.AddComponent<Image>();
        Button buttNew = oButton.AddComponent<Button>();
        // The method is bound now, so a name with no matching parameterless void method on the
        // target fails while the scene is built, not at the click.
        buttNew.onClick.AddListener((Action)Delegate.CreateDelegate(typeof(Action), oTarget, sMethod));
        // Buttons are keyed by method name, so a second button with the same method would replace
        // the first here. Program.Screen's First lookup would then throw when it reaches the
        // replaced button.
        aButtons[sMethod] = buttNew;
        return buttNew;
    }
}
