using UnityEngine;

public class ToolTipScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Runs several times per frame, so the log line repeats each time.
	/// </summary>
	void OnGUI () {
		UnityEngine.Debug.Log ("hello, tooltip script");
		// Make a button. We pass in a string and a Tooltip separated by a comma.
		GUI.Button (new Rect (10, 10, 100, 20), new GUIContent("Click me", "This is the tooltip"));
		// Display the tooltip.
		GUI.Label (new Rect (10, 40, 100, 40), GUI.tooltip);
	}
}
