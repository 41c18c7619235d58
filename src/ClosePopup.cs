/*
 * Gives a close button a click handler that only logs a message.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClosePopup : MonoBehaviour {

    public void ClickClose()
    {
        Debug.Log("close popup");
    }
}
