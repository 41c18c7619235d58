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
