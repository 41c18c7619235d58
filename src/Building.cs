using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Holds one robot building's data; the tier and productivity arrays are parallel and read by the
/// tier fields below.
/// </summary>
public class Building : MonoBehaviour {
    //this is the building class for every robot piece of a colony

    public string sBuildingName;
    public Sprite sprBuilding;
    public Sprite sprLargeBuilding;
    public Image imgBuildingRate;
    public Image imgIcon1;
    public Image imgIcon2;
    public Text tUnlockReq;

    //increasing tier is about building count, e.g. next copy is more production
    public double[] aTierCosts;
    public float[] aTierBonuses;
    public string[] aTierNames;

    //productivity is about boosting resource production
    public float[] aProductivityTiers;
    public float[] aProductivityBonuses;

    public int iBuildingTime;

    public int iRobotIncrement;
    public string sBuildingDescription;

    public string sCountDownText;
    public int iCountDown;

    public float fProduction1Factor;
    public string sPrimaryResource;
    public float fProduction2Factor;
    public string sSecondaryResource;

    public float[] aDGBuildingCost;
    public float[] aDGBuildingRate;
    public float[] aDGProductionCost;
    public float[] aDGProductionRate;

    public double fTierCostBonus;
    public float fTierBonus;

    public float fProductivityCostBonus;
    public float fProductivityBonus;

    /// <summary>
    /// Kept as long so large robot counts do not overflow an int.
    /// </summary>
    public long iRobotsAssigned;

    public int iBuildingTier;
    public int iProductivityTier;

    /// <summary>
    /// OnMouseOver needs a Collider on this object and runs every frame the pointer stays over it.
    /// </summary>
    void OnMouseOver()
    {
        Debug.Log("Howdy!");
    }

    void OnMouseExit()
    {
        Debug.Log("Bye!");
    }

}
