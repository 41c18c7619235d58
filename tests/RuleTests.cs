/*
 * Each test starts a fresh Game, sets GameManager fields or types commands, and checks one rule at
 * its edge: the productivity tier, the resource cap, the demigod tier bounds and how outsourcing
 * losses spread over the buildings.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void ProductivityTierNeedsStrictlyMoreRobotsThanTheThreshold()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup", "GetFactory");
        // Each press adds two robots, so five presses give exactly 10 and tier 1, and the sixth
        // gives 12 and tier 2.
        for (int i = 0; i < 5; i++)
        {
            oPlay.Do("AddRobots");
        }
        Assert.Equal(10, oPlay.oGame.oRobotFactory.iRobotsAssigned);
        Assert.Equal(1, oPlay.oGame.oRobotFactory.iProductivityTier);
        oPlay.Do("AddRobots");
        Assert.Equal(2, oPlay.oGame.oRobotFactory.iProductivityTier);
    }

    [Fact]
    public void ResourcesAreCapped()
    {
        using Game oPlay = new Game();
        GameManager oGame = oPlay.oGame;
        // A negative amount is taken as an overflow, and goes to the cap.
        oGame.iMoney = -1;
        oGame.iPowerSupply = -1;
        // Twice the cap, so the cap clamps large values as well as negative ones.
        oGame.iUnassignedRobots = 200000000000000;
        oPlay.Do("wait 2");
        Assert.Equal(100000000000000, oGame.iMoney);
        Assert.Equal(100000000000000, oGame.iPowerSupply);
        Assert.Equal(100000000000000, oGame.iUnassignedRobots);
    }

    [Fact]
    public void DemigodTierAtItsCostBoundaries()
    {
        using Game oPlay = new Game();
        oPlay.Do("CloseWelcomePopup", "CloseTipsPopup");
        // The 15 robots in the buildings count too.
        long[] aRobots = new long[] { 99, 101, 500, 501, 1000000, 1000001 };
        // Paired by index with aRobots: 99 gives tier 0, 101 and 500 give tier 1, and 501 gives
        // tier 2.
        int[] aTiers = new int[] { 0, 1, 1, 2, 8, 9 };
        for (int i = 0; i < aRobots.Length; i++)
        {
            oPlay.oGame.iUnassignedRobots = aRobots[i] - 15;
            // The popup is opened again each round without being closed, and the tier follows the
            // current robot count.
            oPlay.Do("GetAIPopup");
            Assert.Equal(aTiers[i], oPlay.oGame.oAIGod.iAITier);
        }
        Assert.Equal("Text tNextAITier: Max Demigod Tier Achieved!", oPlay.Line("tNextAITier"));
    }

    [Fact]
    public void OutSourcingKeepsTenAssignedRobots()
    {
        using Game oPlay = new Game();
        GameManager oGame = oPlay.oGame;
        // A loss larger than all assigned robots: 20 x 5 = 100 against 35.
        oGame.oOutSourcing.fProduction2Factor = 5f;
        oPlay.Do("wait 152");
        oGame.oRobotFactory.iRobotsAssigned = 5;
        oGame.oPowerPlant.iRobotsAssigned = 5;
        oGame.oManufacturing.iRobotsAssigned = 5;
        oGame.oOutSourcing.iRobotsAssigned = 20;
        // Read after the long wait so that only the next second's loss is counted.
        long lNative = oGame.iGoneNativeRobots;
        oPlay.Do("wait 1");
        // The 35 assigned robots less the 25 lost leave 10: outsourcing drops from 20 to 1, the
        // factory from 5 to 1 and manufacturing from 5 to 3, while the power plant keeps its 5.
        Assert.Equal(lNative + 25, oGame.iGoneNativeRobots);
        Assert.Equal(1, oGame.oOutSourcing.iRobotsAssigned);
        Assert.Equal(1, oGame.oRobotFactory.iRobotsAssigned);
        Assert.Equal(3, oGame.oManufacturing.iRobotsAssigned);
        Assert.Equal(5, oGame.oPowerPlant.iRobotsAssigned);
    }
}
