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
        Assert.Equal(14, oGame.iUnassignedRobots);
        Assert.Equal(6, oGame.oRobotFactory.iRobotsAssigned);
        Assert.Equal(2, oGame.oRobotFactory.iBuildingTier);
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
        Assert.NotNull(oPlay.Line("CloseWelcomePopup"));
        Assert.Null(oPlay.Line("CloseWelcomeBackPopup"));
    }

    [Fact]
    public void OfflineEarningsUseEachBuildingsOwnCycle()
    {
        using Game oPlay = new Game();
        oPlay.oGame.iUnassignedRobots = 3000000;
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "GetFactory");
        for (int i = 0; i < 9; i++)
        {
            oPlay.Do("IncreaseRobotIncrement");
        }
        oPlay.Do("AddRobots", "ClosePopup", "SaveGame");
        Assert.Equal(10, oPlay.oGame.oRobotFactory.iProductivityTier);

        // Two minutes back within the same hour, as the method counts them.
        System.DateTime dtNow = System.DateTime.Now;
        PlayerPrefs.SetInt("iMonth", dtNow.Month);
        PlayerPrefs.SetInt("iDay", dtNow.Day);
        PlayerPrefs.SetInt("iHour", dtNow.Hour);
        PlayerPrefs.SetInt("iMinute", dtNow.Minute - 2);
        oPlay.Restart();

        // 2 minutes and 1 second at the tier-10 cycle of 2 seconds is 60 cycles of 20 robots.
        Assert.StartsWith("Text tOfflineResults: The Robot Factory made 1,200 robots!", oPlay.Line("tOfflineResults"));
    }
}
