/*
 * Plays button-click and ambient clips through the AudioSource on this GameObject, and toggles
 * global mute from a button whose label names what the next click will do. Every play method swaps
 * the clip on that single source, so playing a click stops whatever was playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour {

    public AudioClip acButtonClick1;
    public AudioClip acButtonClick2;

    public AudioClip acAmbient;

    /// <summary>
    /// This field is static, so all AudioManager instances share it; each play method reassigns it
    /// before use.
    /// </summary>
    static AudioSource myAudioSource;

    public Button buttMute;
    public bool bMute;

    public void MuteMe()
    {
        Text tMuteText = buttMute.GetComponentInChildren<Text>();
        if (bMute == false)
        {
            // AudioListener.volume is global, so this silences every source in the scene.
            AudioListener.volume = 0f;
            bMute = true;
            UnityEngine.Debug.Log("Mute! and bMute = " + bMute);
            tMuteText.text = "Sound On";
        } 
        else
        {
            AudioListener.volume = 1f;
            bMute = false;
            UnityEngine.Debug.Log("Sound on! and bMute = " + bMute);
            // Unmuting restarts the ambient clip from its beginning.
            playAmbient();
            tMuteText.text = "Sound Off";
        }

    }

    /// <summary>
    /// Only the label changes here; bMute and the volume are left as they are.
    /// </summary>
    public void SetMuteButtonOff()
    {
        Text tMuteText = buttMute.GetComponentInChildren<Text>();
        tMuteText.text = "Sound On";
    }

    public void playAmbient()
    {
        myAudioSource = GetComponent<AudioSource>();
        myAudioSource.clip = acAmbient;
        myAudioSource.Play();
    }

    public void playButton1()
    {
        
        myAudioSource = GetComponent<AudioSource>();
        myAudioSource.clip = acButtonClick1;
        myAudioSource.Play();
    }

    public void playButton2()
    {
        myAudioSource = GetComponent<AudioSource>();
        myAudioSource.clip = acButtonClick2;
        myAudioSource.Play();
    }
}
