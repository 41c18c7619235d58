/*
 * Each test plays and saves, then calls Restart, which writes the prefs file and builds a new
 * scene from it, and checks what came back.
 */
using UnityEngine;
using Xunit;

public class SaveAndLoadTests
{
    [Fact]
    public void SaveAndLoad()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup");
        oPlay.Summon(600);
        oPlay.Do("GetFactory", "PurchaseBuildingTier", "AddRobots", "ClosePopup", "SaveGame");
        oPlay.Restart();

        Assert.StartsWith("Text tOfflineResults: The Robot Factory made ", oPlay.Line("tOfflineResults"));
        GameManager oGame = oPlay.oGame;
        Assert.Equal(2000000 - 10, oGame.iMoney);
        // These values are read from the reloaded scene, so they show that the save kept money,
        // robots and the building tier.
        Assert.Equal(14, oGame.iUnassignedRobots);
        Assert.Equal(6, oGame.oRobotFactory.iRobotsAssigned);
        Assert.Equal(2, oGame.oRobotFactory.iBuildingTier);
        // iMoon is private, so it is read by reflection.
        Assert.Equal(1, oPlay.Field<int>("iMoon"));
        oPlay.Do("CloseWelcomeBackPopup", "OpenDGCollection");
        Assert.NotNull(oPlay.Line("DGPlate18"));
    }

    [Fact]
    public void ClearSavedGame()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "SaveGame", "ClickOptions", "ClearSavedGame");
        oPlay.Restart();
        // After clearing, a restart shows the first-visit welcome and not the welcome-back popup.
        Assert.NotNull(oPlay.Line("CloseWelcomePopup"));
        Assert.Null(oPlay.Line("CloseWelcomeBackPopup"));
    }

    [Fact]
    public void OfflineEarningsUseEachBuildingsOwnCycle()
    {
        using Game oPlay = new Game();
        // Enough spare robots for the factory's larger robot increment after nine raises.
        oPlay.oGame.iUnassignedRobots = 3000000;
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "GetFactory");
        for (int i = 0; i < 9; i++)
        {
            oPlay.Do("IncreaseRobotIncrement");
        }
        oPlay.oGame.o3DPrinting.iRobotsAssigned = 10;
        oPlay.oGame.iPowerSupply = 10000000;
        oPlay.Do("AddRobots", "ClosePopup", "SaveGame");
        // Tier 10 gives the 2-second cycle that the offline count below relies on.
        Assert.Equal(10, oPlay.oGame.oRobotFactory.iProductivityTier);

        // 70 minutes back, across the hour.
        System.DateTime dtSave = System.DateTime.Now.AddMinutes(-70);
        // These are written after SaveGame to backdate the save; Restart's PlayerPrefs.Save puts
        // them in the file before the new scene reads them.
        PlayerPrefs.SetInt("iMonth", dtSave.Month);
        PlayerPrefs.SetInt("iDay", dtSave.Day);
        PlayerPrefs.SetInt("iHour", dtSave.Hour);
        PlayerPrefs.SetInt("iMinute", dtSave.Minute);
        oPlay.Restart();

        // 4,201 seconds at the tier-10 cycle of 2 seconds is 2,100 cycles of 20 robots; 3D
        // Printing's 14 cycles of 300 seconds leave 164 native robots each.
        Assert.StartsWith("Text tOfflineResults: The Robot Factory made 42,000 robots!", oPlay.Line("tOfflineResults"));
        Assert.Equal(14 * 164, oPlay.oGame.iGoneNativeRobots);
    }
}
