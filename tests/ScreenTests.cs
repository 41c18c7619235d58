/*
 * Each test starts a fresh Game and reads its two captured streams: swOut for page and sound
 * lines, and swLog for the game's logs. Clearing swOut's builder before an action limits a check
 * to what that action writes. The tests cover muting and its save, the small popups, the portal
 * connection, the tooltip and the building pointer messages.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Sound, the small popups, the portal's API, the tooltip and the pointer.
/// </summary>
public class ScreenTests
{
    [Fact]
    public void Sound()
    {
        using Game oPlay = new Game();
        // The mute label names what the button would do next, so when muted it shows Sound On.
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "ClickOptions", "MuteMe");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("Text buttMute/Label: Sound On", oPlay.Line("buttMute/Label"));
        // Nothing is heard while muted.
        oPlay.swOut.GetStringBuilder().Clear();
        oPlay.Do("ClickCloseOptions", "ClickOptions");
        Assert.DoesNotContain("sound:", oPlay.swOut.ToString());
        oPlay.Do("MuteMe");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("Text buttMute/Label: Sound Off", oPlay.Line("buttMute/Label"));
        // Unmuting starts the ambient track, and it is the last thing written.
        Assert.EndsWith("sound: Ambient" + System.Environment.NewLine, oPlay.swOut.ToString());

        oPlay.Do("MuteMe", "SaveGame");
        oPlay.swOut.GetStringBuilder().Clear();
        // The muted setting comes back from the save, and the start plays nothing.
        oPlay.Restart();
        Assert.DoesNotContain("sound:", oPlay.swOut.ToString());
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(oPlay.oScene.oAudioManager.bMute);
        Assert.Equal("Sound On", oPlay.oScene.oAudioManager.buttMute.GetComponentInChildren<UnityEngine.UI.Text>().text);
    }

    [Theory]
    [InlineData("ClickOptions", "ClickCloseOptions")]
    [InlineData("ClickTips", "CloseTipsPopup")]
    [InlineData("ClickFAQ", "ClickCloseFAQ")]
    [InlineData("ClickCredits", "ClickCloseCredits")]
    public void OptionsTipsFAQAndCreditsPopups(string sOpen, string sClose)
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup");
        oPlay.swOut.GetStringBuilder().Clear();
        oPlay.Do(sOpen);
        Assert.NotNull(oPlay.Line(sClose));
        oPlay.Do(sClose);
        Assert.Null(oPlay.Line(sClose));
        string sClick = "sound: ButtonClick1" + System.Environment.NewLine;
        // One click sound is written for each command, the open and the close, and nothing else.
        Assert.Equal(sClick + sClick, oPlay.swOut.ToString());
    }

    [Fact]
    public void PortalAPI()
    {
        using Game oPlay = new Game();
        Assert.Contains("page eval: if(typeof(kongregateUnitySupport) != 'undefined') {kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');}", oPlay.swOut.ToString());
        // Before the portal answers, a submit is refused and reported on screen without any page
        // call.
        Assert.StartsWith("Text tDebugK: You are attempting to submit a statistic without being connected", oPlay.Line("tDebugK"));
        Assert.DoesNotContain("page call:", oPlay.swOut.ToString());

        // The send command delivers the message to the named object's method; its argument is an
        // id, a name and a token split by bars.
        oPlay.Do("send KongregateAPI OnKongregateAPILoaded 42|tester|token");
        // Game.Start cleared these statics, so their values can only come from this message.
        Assert.Equal(42, KongregateAPIcalls.iUserId);
        Assert.Equal("tester", oPlay.oScene.oKongregateAPI.sUsername);
        Assert.Equal("token", KongregateAPIcalls.sGameAuthToken);
        oPlay.oScene.oKongregateAPI.Submit("Test", 1);
        Assert.Contains("page call: kongregate.stats.submit(Test, 1)", oPlay.swOut.ToString());
    }

    [Fact]
    public void ClosePopupClickClose()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "ClickCredits", "ClickClose");
        Assert.Contains("close popup", oPlay.swLog.ToString());
        // ClickClose writes its log message, yet the credits popup stays open.
        Assert.NotNull(oPlay.Line("ClickCloseCredits"));
    }

    [Fact]
    public void Tooltip()
    {
        using Game oPlay = new Game();
        Assert.Contains("Button (10, 10, 100, 20): Click me", GUI.aControls);
        Assert.Contains("Label (10, 40, 100, 40): ", GUI.aControls);
        // The point lies inside the button's rectangle, 10 to 110 across and 10 to 30 down, so its
        // tooltip fills the label.
        oPlay.Do("point 20 15");
        Assert.Contains("Label (10, 40, 100, 40): This is the tooltip", oPlay.Screen);
        oPlay.Do("point 20 50", "wait 1");
        // Once the pointer is outside the button and a one-second wait has passed, the label is
        // empty again.
        Assert.Contains("Label (10, 40, 100, 40): ", GUI.aControls);
    }

    [Fact]
    public void BuildingPointer()
    {
        using Game oPlay = new Game();
        oPlay.Do("send oRobotFactory OnMouseOver", "send oRobotFactory OnMouseExit");
        // The two messages are logged in order on adjacent lines.
        Assert.Contains("Howdy!" + System.Environment.NewLine + "Bye!", oPlay.swLog.ToString());
    }
}
