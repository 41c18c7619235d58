/*
 * Holds only a public Text and Image reference, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class SingleMoonScript : MonoBehaviour {
	public Text tMoonName;
	public Image imgDG;
}
