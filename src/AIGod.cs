/*
 * Holds per-colony demigod data in parallel public arrays filled in the Unity inspector, along
 * with a default description and image. Start only sets the default description text.
 */
using UnityEngine;

public class AIGod : MonoBehaviour {

    //one per colony
    public int[] aAITiers;
    public int[] aAITierCosts;
    public string[] aAIColonies;
    public string[] aAINames;
    public Sprite[] aAISprites;
    public Sprite[] aAIIconSprites;
    public string sDefaultDescription;
    public Sprite sprDefaultImage;

    public int iAITier;


	// Use this for initialization
	void Start () {
        // This runs in Start, so it replaces any description set in the inspector.
        sDefaultDescription = "Only enough robots will awaken the slumbering demigod. The more robots, the more powerful the awoken demigod.\r\n\nAnd power means bonuses! Awaken the demigod to take over this colony so you can move on to the next moon and robot colony. Each moon's demigod will give you a bonus to help you at the next colony.\r\n\nWhat could possibly go wrong?";
    }
	

}
