/*
 * Plays the demigod loop through the Game harness: a summon pays the demigod's bonus, restarts the
 * colony and moves on to the next moon, whose index the tests read and set with Field and
 * SetField. A summon needs enough total robots, which the tests supply with UnassignAll or Summon.
 * The map and collection popups then show the moons and demigods reached so far.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Demigods, the navigation map and the demigod collection.
/// </summary>
public class DemigodTests
{
    [Fact]
    public void Demigods()
    {
        using Game oPlay = new Game();
        GameManager oGame = oPlay.oGame;
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "GetAIPopup");
        Assert.Equal("Text tNextAITier: Next Tier at 100 Total Robots", oPlay.Line("tNextAITier"));
        Assert.EndsWith("not clickable", oPlay.Line("bSummonAI"));
        oPlay.Do("CloseAIPopup");

        // All 600 robots unassigned: tier 2, and the unassigned robots' demigod.
        oPlay.UnassignAll(600);
        oPlay.Do("GetAIPopup");
        Assert.Equal("Text tNextAITier: Next Tier at 1,000 Total Robots", oPlay.Line("tNextAITier"));
        Assert.Equal("Image imgDGTier: none, fill 0.78", oPlay.Line("imgDGTier"));
        oPlay.Do("SummonAIGod");
        Assert.Equal("Text cDGPopup/tDGResults: You've summoned DG-R-2000 /  / Starting Money bonus of 2,000,000 /  / "
            + "You blast off to activate the colony on the next moon of Saturn, S/2009 S 1", oPlay.Line("cDGPopup/tDGResults"));
        // The bonus is kept as a line of this text ending in CRLF.
        Assert.Equal("DG-R-2000: Starting Money bonus of 2,000,000\r\n", oGame.tAIBonuses.text);
        // After the summon the colony is back at its start, with 15 unassigned and 5 in the
        // factory, but it has the bonus as its money.
        Assert.Equal(2000000, oGame.iMoney);
        Assert.Equal(15, oGame.iUnassignedRobots);
        Assert.Equal(5, oGame.oRobotFactory.iRobotsAssigned);
        Assert.Equal(1, oPlay.Field<int>("iMoon"));
        oPlay.Do("CloseAIPopup");
        Assert.Equal("Text tMapName: 1 of 5 /  / Icy Moons", oPlay.Line("tMapName"));
        oPlay.Do("CloseMap");

        // Sixty-one more summons make 62, one for each moon up to Moon62 on the fifth map, so the
        // last one returns iMoon to 0.
        for (int i = 1; i < 62; i++)
        {
            oPlay.Summon(600);
        }
        Assert.StartsWith("You've summoned the Demigod of the last moon, DG-R-2000", oGame.tDGResults.text);
        Assert.Contains("they left you a gift, 124 Coins.", oGame.tDGResults.text);
        Assert.EndsWith("back to the first moon of Saturn, Calypso to start the again.", oGame.tDGResults.text);
        Assert.Equal(0, oPlay.Field<int>("iMoon"));
    }

    [Fact]
    public void NavigationMap()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup");
        oPlay.Summon(600);
        oPlay.Do("OpenMap", "BackMap");
        Assert.Equal("Text tMapName: 1 of 5 /  / Icy Moons", oPlay.Line("tMapName"));
        // Moon objects count from 1, so Moon1 is iMoon 0, Calypso, which holds the demigod; Moon2,
        // the current moon, is drawn as current and named in green.
        Assert.Equal("Text oMap1/Moon1/tMoonName: Calypso", oPlay.Line("oMap1/Moon1/tMoonName"));
        Assert.Equal("Image oMap1/Moon1/DGImage: DG-R icon, fill 1", oPlay.Line("oMap1/Moon1/DGImage"));
        Assert.Equal("Image oMap1/Moon2/MoonBackground: Moons/IcyCurrent, fill 1", oPlay.Line("oMap1/Moon2/MoonBackground"));
        Assert.Equal("Text oMap1/Moon2/tMoonName: S/2009 S 1, in green", oPlay.Line("oMap1/Moon2/tMoonName"));
        // Moons not yet reached show no demigod image.
        Assert.Null(oPlay.Line("oMap1/Moon3/DGImage"));

        // Five presses from page 1 end on page 5 rather than back on page 1, so paging stops at
        // the last map.
        oPlay.Do("NextMap", "NextMap", "NextMap", "NextMap", "NextMap");
        Assert.Equal("Text tMapName: 5 of 5 /  / Large Icy Moons", oPlay.Line("tMapName"));
        Assert.Equal("Text oMap5/Moon62/tMoonName: Titan", oPlay.Line("oMap5/Moon62/tMoonName"));
        // Only the moons of the page shown are printed.
        Assert.Null(oPlay.Line("oMap1/Moon1/tMoonName"));

        // The map opens on the page of the current moon, index 30.
        oPlay.SetField("iMoon", 30);
        oPlay.Do("CloseMap", "OpenMap");
        Assert.Equal("Text tMapName: 3 of 5 /  / Norse Group", oPlay.Line("tMapName"));
        Assert.Equal("Image oMap3/Moon31/MoonBackground: Moons/NorseCurrent, fill 1", oPlay.Line("oMap3/Moon31/MoonBackground"));
    }

    [Fact]
    public void DemigodCollection()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "OpenDGCollection");
        Assert.Null(oPlay.Line("DGPlate18"));
        oPlay.Do("CloseDGCollection");
        oPlay.Summon(600);
        oPlay.Do("OpenDGCollection");
        // The first summon fills plate 18 with DG-R; the plates of demigods not yet summoned stay
        // hidden.
        Assert.Equal("Image DGPlate18: DG-R, fill 1", oPlay.Line("DGPlate18"));
        Assert.Null(oPlay.Line("DGPlate1"));
        Assert.Null(oPlay.Line("DGPlate19"));
    }
}
