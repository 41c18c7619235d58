using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void NewGame()
    {
        using Game oPlay = new Game();
        Assert.NotNull(oPlay.Line("CloseWelcomePopup"));
        oPlay.Do("wait 2");
        Assert.Equal("Text tDisplayRobots: 15", oPlay.Line("tDisplayRobots"));
        Assert.Equal("Text tDisplayPower: 1,000", oPlay.Line("tDisplayPower"));
        Assert.Equal("Text tDisplayMoney: 15", oPlay.Line("tDisplayMoney"));
        oPlay.Do("CloseWelcomePopup");
        Assert.Null(oPlay.Line("CloseWelcomePopup"));
        Assert.NotNull(oPlay.Line("CloseTipsPopup"));
        oPlay.Do("CloseTipsPopup");
        Assert.Null(oPlay.Line("CloseTipsPopup"));
    }
}

public class SaveAndLoadTests
{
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
