/*
 * Plays whole games of the colony through the Game harness. Each test makes one in a using block,
 * moves time and presses controls with Do, reads the printed controls with Line, and checks
 * GameManager's fields directly. Between waits, the tests set fields to reach states such as a
 * power shortage or a large native pool that would take long to reach by play. They expect null
 * from Line for a control that is no longer shown, and that is how closed popups are checked.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The colony: buildings, robots, power and money. The game ticks once a second, at n.1 s; the
/// factory cycles every 11 s, the power plant every 22 s, manufacturing and the power check every
/// 30 s.
/// </summary>
public class ColonyTests
{
    [Fact]
    public void NewGame()
    {
        using Game oPlay = new Game();
        Assert.NotNull(oPlay.Line("CloseWelcomePopup"));
        // Two seconds take in the first tick at 1.1 s, which fills the displays with the starting
        // 15 robots, 1,000 power and $15.
        oPlay.Do("wait 2");
        Assert.Equal("Text tDisplayRobots: 15", oPlay.Line("tDisplayRobots"));
        Assert.Equal("Text tDisplayPower: 1,000", oPlay.Line("tDisplayPower"));
        Assert.Equal("Text tDisplayMoney: 15", oPlay.Line("tDisplayMoney"));
        oPlay.Do("CloseWelcomePopup");
        Assert.Null(oPlay.Line("CloseWelcomePopup"));
        // Closing the welcome popup brings up the tips popup in its place.
        Assert.NotNull(oPlay.Line("CloseTipsPopup"));
        oPlay.Do("CloseTipsPopup");
        Assert.Null(oPlay.Line("CloseTipsPopup"));
    }

    [Fact]
    public void Production()
    {
        using Game oPlay = new Game();
        // The factory's first cycle, at the 11 s tick, adds 20 robots to the starting 15.
        oPlay.Do("wait 12");
        Assert.Equal(15 + 20, oPlay.oGame.iUnassignedRobots);
        // By 23 s the power plant's first cycle has added 100, and the factory's second cycle at
        // 22 s has also run, but money waits for manufacturing at 30 s.
        oPlay.Do("wait 11");
        Assert.Equal(1000 + 100, oPlay.oGame.iPowerSupply);
        Assert.Equal(15, oPlay.oGame.iMoney);
        oPlay.Do("wait 9");
        Assert.Equal(15 + 50, oPlay.oGame.iMoney);
        Assert.Equal("Text tDisplayMoney: 65", oPlay.Line("tDisplayMoney"));
        // Two seconds before the factory's third cycle, its gauge is 1 - 2/11 full.
        Assert.Equal("Image oRobotFactory/imgBuildingRate: none, fill 0.82", oPlay.Line("oRobotFactory/imgBuildingRate"));
        // Nine ticks into its 22 s cycle, the power plant's gauge is 9/22, about 0.41; the call
        // center, still locked as in Unlocks, shows 0.
        Assert.Equal("Image oPowerPlant/imgBuildingRate: none, fill 0.41", oPlay.Line("oPowerPlant/imgBuildingRate"));
        Assert.Equal("Image oCallCenter/imgBuildingRate: none, fill 0", oPlay.Line("oCallCenter/imgBuildingRate"));
    }

    [Fact]
    public void PowerDrain()
    {
        using Game oPlay = new Game();
        GameManager oGame = oPlay.oGame;
        oPlay.Do("wait 31");
        // 15 assigned and 55 unassigned robots drain 70 of 1,100.
        Assert.Equal(1030, oGame.iPowerSupply);
        // By 31 s the game has been saved through PlayerPrefs under GameSaveState.
        Assert.Equal("SavedGame", PlayerPrefs.GetString("GameSaveState"));

        // Short by 10: the unassigned robots go native first.
        oPlay.Do("wait 29");
        // These are set just before the 60 s check, with no power plant cycle in between: 15
        // assigned and 30 unassigned robots drain 45 against 35 of supply.
        oGame.iUnassignedRobots = 30;
        oGame.iPowerSupply = 35;
        oPlay.Do("wait 1");
        Assert.Equal(20, oGame.iUnassignedRobots);
        Assert.Equal(10, oGame.iGoneNativeRobots);
        Assert.Equal(0, oGame.iPowerSupply);

        // Short by 8 with 3 unassigned: 5 more go native from the factory, then manufacturing,
        // each keeping one.
        oPlay.Do("wait 29");
        // These are set after the 88 s cycles. The 15 assigned and 3 unassigned drain 18 against
        // 10; the 3 unassigned leave first, then the factory gives 4 of its 5 and manufacturing
        // gives 1. That makes 10 + 8 = 18 gone native, and the power plant keeps its 5.
        oGame.iUnassignedRobots = 3;
        oGame.iPowerSupply = 10;
        oPlay.Do("wait 1");
        Assert.Equal(0, oGame.iUnassignedRobots);
        Assert.Equal(18, oGame.iGoneNativeRobots);
        Assert.Equal(1, oGame.oRobotFactory.iRobotsAssigned);
        Assert.Equal(4, oGame.oManufacturing.iRobotsAssigned);
        Assert.Equal(5, oGame.oPowerPlant.iRobotsAssigned);
    }

    [Fact]
    public void BuildingPopup()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "GetFactory");
        // Each text prints as "Text name: value", so the checks read the popup's fields as the
        // player would see them.
        Assert.Equal("Text tDisplayBuildingName: Robot Factory", oPlay.Line("tDisplayBuildingName"));
        Assert.Equal("Text tDisplayBuildingDescription: Builds new robots for the colony.", oPlay.Line("tDisplayBuildingDescription"));
        Assert.Equal("Text tDisplayTierDescription: Level 1", oPlay.Line("tDisplayTierDescription"));
        Assert.Equal("Text tDisplayNextTierDescription: Next: Level 2", oPlay.Line("tDisplayNextTierDescription"));
        Assert.Equal("Text tDisplayNextTierRequirement: Requires: 10", oPlay.Line("tDisplayNextTierRequirement"));
        Assert.Equal("Text tDisplayNextTierBonus: Bonus: 50% increase", oPlay.Line("tDisplayNextTierBonus"));
        Assert.Equal("Image imgGauge: none, fill 0.1", oPlay.Line("imgGauge"));
        Assert.Equal("Image imgNeedle: none, fill 1, angle 75", oPlay.Line("imgNeedle"));
        oPlay.Do("ClosePopup");
        // Once the popup is closed its controls no longer print, and Line gives null.
        Assert.Null(oPlay.Line("tDisplayBuildingName"));
    }

    [Fact]
    public void Robots()
    {
        using Game oPlay = new Game();
        GameManager oGame = oPlay.oGame;
        Building oFactory = oGame.oRobotFactory;
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "GetFactory");
        Assert.Equal("Text bPopupAddRobots/Label: Add 1 Robot", oPlay.Line("bPopupAddRobots/Label"));
        oPlay.Do("IncreaseRobotIncrement", "IncreaseRobotIncrement");
        Assert.Equal(25, oFactory.iRobotIncrement);
        // Two steps up give 25 and one step down gives 10, so AddRobots moves 10: the factory goes
        // from 5 to 15 and the unassigned from 15 to 5.
        oPlay.Do("DecreaseRobotIncrement", "AddRobots");
        Assert.Equal(15, oFactory.iRobotsAssigned);
        Assert.Equal(5, oGame.iUnassignedRobots);
        // 5 left cannot make the next 10.
        Assert.EndsWith("not clickable", oPlay.Line("bPopupAddRobots"));

        // The label follows at the next tick, the first of which is at 1.1 s.
        oPlay.Do("DecreaseRobotIncrement", "DecreaseRobotIncrement", "DecreaseRobotIncrement", "wait 2");
        Assert.Equal(-10, oFactory.iRobotIncrement);
        Assert.Equal("Text bPopupAddRobots/Label: Remove -10 Robots", oPlay.Line("bPopupAddRobots/Label"));
        // A negative increment takes robots back: the factory's 15 less 10 is 5, and the
        // unassigned 5 plus 10 is 15.
        oPlay.Do("AddRobots");
        Assert.Equal(5, oFactory.iRobotsAssigned);
        Assert.Equal(15, oGame.iUnassignedRobots);

        // Six more pass the first threshold of 10: the second tier cycles in 10 s, not 11, and
        // keeps that past the power drain at 30 s.
        Assert.Equal("Text bPopupAddMaxRobots/Label: Add 6 Robots for next productivity boost", oPlay.Line("bPopupAddMaxRobots/Label"));
        oPlay.Do("AddMaxRobots", "wait 31");
        Assert.Equal(11, oFactory.iRobotsAssigned);
        Assert.Equal(2, oFactory.iProductivityTier);
        Assert.Equal("Text tDisplayTime: 10", oPlay.Line("tDisplayTime"));
        oPlay.Do("ClosePopup");

        // Alt Energy is staffed from native robots, not unassigned ones; the increment is shared,
        // so it is set back to adding one.
        oGame.oPowerPlant.iBuildingTier = 3;
        oGame.oOutSourcing.iBuildingTier = 3;
        // The waits let ticks refresh the building and the label after the tier and increment
        // changes.
        oPlay.Do("wait 1", "GetAltEnergy", "IncreaseRobotIncrement", "IncreaseRobotIncrement", "wait 1");
        Assert.Equal("Text bPopupAddRobots/Label: Add 1 Native Robots", oPlay.Line("bPopupAddRobots/Label"));
        Assert.EndsWith("not clickable", oPlay.Line("bPopupAddRobots"));
        Assert.EndsWith("not clickable", oPlay.Line("bPopupAddMaxRobots"));
        oGame.iGoneNativeRobots = 1;
        long lRobots = oGame.iUnassignedRobots;
        // A tick after the pool becomes one, AddRobots takes that robot from the native pool and
        // leaves the unassigned count as it was.
        oPlay.Do("wait 1", "AddRobots");
        Assert.Equal(1, oGame.oAltEnergy.iRobotsAssigned);
        Assert.Equal(0, oGame.iGoneNativeRobots);
        Assert.Equal(lRobots, oGame.iUnassignedRobots);

        // A pool past the range of an int.
        oGame.iGoneNativeRobots = 3000000000;
        // The pool of 3,000,000,000 is past int's 2,147,483,647; AddMaxRobots takes 50 from it and
        // the rest is kept exactly.
        oPlay.Do("wait 1", "AddMaxRobots");
        Assert.Equal(3000000000 - 50, oGame.iGoneNativeRobots);
    }

    [Fact]
    public void Upgrade()
    {
        using Game oPlay = new Game();
        GameManager oGame = oPlay.oGame;
        // The first upgrade costs 10 of the starting $15 and leaves 5, too little for the next one
        // at $100.
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "GetFactory", "PurchaseBuildingTier");
        Assert.Equal(5, oGame.iMoney);
        Assert.Equal(2, oGame.oRobotFactory.iBuildingTier);
        Assert.Equal("Text bPopupAddMoney/Label: Upgrade for $100", oPlay.Line("bPopupAddMoney/Label"));
        Assert.EndsWith("not clickable", oPlay.Line("bPopupAddMoney"));

        oGame.iMoney = 2000000000;
        oPlay.Do("GetFactory");
        // The art steps every two tiers: tiers 3 and 4 use -02, on up to tiers 9 and 10 with -05.
        string[] aArt = new string[] { "-02", "-02", "-03", "-03", "-04", "-04", "-05", "-05" };
        for (int iTier = 3; iTier <= 10; iTier++)
        {
            oPlay.Do("PurchaseBuildingTier");
            Assert.Equal(iTier, oGame.oRobotFactory.iBuildingTier);
            Assert.EndsWith("Buildings/Robot Factory" + aArt[iTier - 3], oPlay.Line("oRobotFactory"));
        }
        // Tiers 3 to 10 cost 100, 1,000, and so on up to 1,000,000,000, ten times the last each
        // time, which sum to 1,111,111,100.
        Assert.Equal(2000000000 - 1111111100, oGame.iMoney);
        Assert.EndsWith("not clickable", oPlay.Line("bPopupAddMoney"));
    }

    [Fact]
    public void Unlocks()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "wait 2");
        Assert.EndsWith("not clickable, Buildings/Call Center-01", oPlay.Line("oCallCenter"));
        Assert.Equal("Text oCallCenter/tUnlockReq: Requires Level 3 Manufacturing and Power Plant", oPlay.Line("oCallCenter/tUnlockReq"));
        // Command gives this message instead of pressing a control that cannot be clicked.
        Assert.Equal("GetCallCenter is not clickable now.", oPlay.Command("GetCallCenter"));

        oPlay.oGame.iMoney = 1000;
        oPlay.Do("GetManufacturing", "PurchaseBuildingTier", "PurchaseBuildingTier", "ClosePopup");
        // Two purchases each for manufacturing and the power plant meet the requirement; the last
        // wait gives a tick that makes the call center clickable and clears its requirement text.
        oPlay.Do("GetPowerPlant", "PurchaseBuildingTier", "PurchaseBuildingTier", "ClosePopup", "wait 1");
        Assert.EndsWith(": clickable, Buildings/Call Center-01", oPlay.Line("oCallCenter"));
        Assert.Equal("Text oCallCenter/tUnlockReq: ", oPlay.Line("oCallCenter/tUnlockReq"));
        oPlay.Do("GetCallCenter");
    }

    [Fact]
    public void OptionalBuildingsOnceStaffed()
    {
        using Game oPlay = new Game();
        GameManager oGame = oPlay.oGame;
        // Past every optional building's cycle, unstaffed; each then runs its first cycle on the
        // next tick, one building a second, at seconds when no other building cycles.
        oPlay.Do("wait 452");

        // From 452 s to 458 s no required building cycles: the factory and power plant next cycle
        // at 462 s, and manufacturing last cycled at 450 s.
        long lMoney = oGame.iMoney;
        oGame.oCallCenter.iRobotsAssigned = 1;
        oPlay.Do("wait 1");
        Assert.Equal(lMoney + 300, oGame.iMoney);

        lMoney = oGame.iMoney;
        long lRobots = oGame.iUnassignedRobots;
        // The InterWebs pays 300 and adds 30 unassigned robots in the same cycle.
        oGame.oInterWebs.iRobotsAssigned = 1;
        oPlay.Do("wait 1");
        Assert.Equal(lMoney + 300, oGame.iMoney);
        Assert.Equal(lRobots + 30, oGame.iUnassignedRobots);

        // 20 robots earn 20 x 0.01 x 1,000; a tenth of them go native.
        lMoney = oGame.iMoney;
        long lNative = oGame.iGoneNativeRobots;
        oGame.oOutSourcing.iRobotsAssigned = 20;
        oPlay.Do("wait 1");
        Assert.Equal(lMoney + 200, oGame.iMoney);
        Assert.Equal(18, oGame.oOutSourcing.iRobotsAssigned);
        Assert.Equal(lNative + 2, oGame.iGoneNativeRobots);

        lRobots = oGame.iUnassignedRobots;
        lNative = oGame.iGoneNativeRobots;
        // With one robot, 3D printing makes 1,800 robots in all: 1,636 unassigned and 164 native.
        oGame.o3DPrinting.iRobotsAssigned = 1;
        oPlay.Do("wait 1");
        Assert.Equal(lRobots + 1636, oGame.iUnassignedRobots);
        Assert.Equal(lNative + 164, oGame.iGoneNativeRobots);

        lMoney = oGame.iMoney;
        long lPower = oGame.iPowerSupply;
        // With one robot, Alt Energy adds 6,136 power and $614 in a single cycle.
        oGame.oAltEnergy.iRobotsAssigned = 1;
        oPlay.Do("wait 1");
        Assert.Equal(lPower + 6136, oGame.iPowerSupply);
        Assert.Equal(lMoney + 614, oGame.iMoney);

        // 100 robots earn 100 x 0.01 x 410; a tenth of them go native.
        lMoney = oGame.iMoney;
        lNative = oGame.iGoneNativeRobots;
        oGame.oAIResearch.iRobotsAssigned = 100;
        oPlay.Do("wait 1");
        Assert.Equal(lMoney + 410, oGame.iMoney);
        Assert.Equal(90, oGame.oAIResearch.iRobotsAssigned);
        Assert.Equal(lNative + 10, oGame.iGoneNativeRobots);
    }
}
