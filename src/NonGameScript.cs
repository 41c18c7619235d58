/*
 * UI handlers that open or close popup canvases by activating or deactivating their GameObjects.
 * Each handler then plays the same button sound through the shared AudioManager.
 */
using UnityEngine;

public class NonGameScript : MonoBehaviour {
    /// <summary>
    /// Deactivating the GameObject, rather than the Canvas component, also disables every child
    /// component under it.
    /// </summary>
    public Canvas cOptionsPopup;
    public Canvas cTipsPopup;
    public Canvas cFAQPopup;
    public Canvas cCredits;

    public AudioManager oAudioManager;

    public void ClickOptions()
    {
        // The canvas is toggled before the sound plays, so an unassigned canvas throws here and no
        // sound plays.
        cOptionsPopup.gameObject.SetActive(true);
        oAudioManager.playButton1();
    }

    public void ClickCloseOptions()
    {
        cOptionsPopup.gameObject.SetActive(false);
        oAudioManager.playButton1();
    }

    public void ClickTips()
    {
        cTipsPopup.gameObject.SetActive(true);
        oAudioManager.playButton1();
    }

    public void ClickCredits()
    {
        cCredits.gameObject.SetActive(true);
        oAudioManager.playButton1();
    }

    public void ClickCloseCredits()
    {
        cCredits.gameObject.SetActive(false);
        oAudioManager.playButton1();
    }

    public void ClickFAQ()
    {
        cFAQPopup.gameObject.SetActive(true);
        oAudioManager.playButton1();
    }

    public void ClickCloseFAQ()
    {
        cFAQPopup.gameObject.SetActive(false);
        oAudioManager.playButton1();
    }
}
