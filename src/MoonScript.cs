/*
 * Replaces the public aMoons array with a new 62-slot array of fixed moon names when Start runs,
 * then assigns every index from 0 through 61 once. Code that reads aMoons before this component's
 * Start has run sees whatever the field held before, not this list.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoonScript : MonoBehaviour {
	
	/// <summary>
	/// Start allocates a fresh array, so any values serialized into this public field are discarded
	/// at startup.
	/// </summary>
	public string[] aMoons;
	
	// Use this for initialization
	void Start () {
		//fill name arraw with moon names (2)
		aMoons = new string[62];
		// Each index is written exactly once, so no element is left null after Start.
		aMoons[0] = "Calypso";
		aMoons[1] = "S/2009 S 1";
		aMoons[2] = "Pan";
		aMoons[3] = "Daphnis";
		aMoons[4] = "Atlas";
		aMoons[5] = "Prometheus";
		aMoons[6] = "Pandora";
		aMoons[7] = "Epimetheus";
		aMoons[8] = "Janus";
		aMoons[9] = "Aegaeon";
		
		aMoons[10] = "Methone";
		aMoons[11] = "Anthe";
		aMoons[12] = "Pallene";
		aMoons[13] = "Telesto";
		aMoons[14] = "Helene";
		aMoons[15] = "Polydeuces";
		aMoons[16] = "Iapetus";
		aMoons[17] = "Kiviuq";
		aMoons[18] = "Ijiraq";
		aMoons[19] = "Paaliaq";
		
		aMoons[20] = "Siarnaq";
		aMoons[21] = "Tarqeq";
		aMoons[22] = "Phoebe";
		aMoons[23] = "Skathi";
		aMoons[24] = "S/2007 S 2";
		aMoons[25] = "Skoll";
		aMoons[26] = "S/2004 S 13";
		aMoons[27] = "Greip";
		aMoons[28] = "Hyrrokkin";
		aMoons[29] = "Jarnsaxa";
		
		aMoons[30] = "Mundilfari";
		aMoons[31] = "S/2006 S 1";
		aMoons[32] = "S/2004 S 17";
		aMoons[33] = "Bergelmir";
		aMoons[34] = "Narvi";
		aMoons[35] = "Suttungr";
		aMoons[36] = "Hati";
		aMoons[37] = "S/2004 S 12";
		aMoons[38] = "Farbauti";
		aMoons[39] = "Thrymr";
		
		aMoons[40] = "Aegir";
		aMoons[41] = "S/2007 S 3";
		aMoons[42] = "Bestla";
		aMoons[43] = "S/2004 S 7";
		aMoons[44] = "S/2006 S 3";
		aMoons[45] = "Fenrir";
		aMoons[46] = "Surtur";
		aMoons[47] = "Kari";
		aMoons[48] = "Ymir";
		aMoons[49] = "Loge";
		
		aMoons[50] = "Fornjot";
		aMoons[51] = "Albiorix";
		aMoons[52] = "Bebhionn";
		aMoons[53] = "Erriapus";
		aMoons[54] = "Tarvos";
		aMoons[55] = "Mimas";
		aMoons[56] = "Enceladus";
		aMoons[57] = "Tethys";
		aMoons[58] = "Dione";
		aMoons[59] = "Rhea";
		
		aMoons[60] = "Hyperion";
		// This is the last slot, index 61, which is one less than the allocated length of 62.
		// Adding a name therefore also means raising that size.
		aMoons[61] = "Titan";
		
		
	}
}
