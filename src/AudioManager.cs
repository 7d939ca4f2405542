/*
 * Plays the game's five sound effects through one shared AudioSource: each public method loads its
 * clip and starts playback, but only while that source is enabled.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioSource audiosource;

    public AudioClip popClip;
    public AudioClip powerUpClip;
    public AudioClip correctClip;
    public AudioClip wrongClip;
    public AudioClip levelCompleteClip;
    /// <summary>
    /// Every play method sets the same source's clip before calling Play, so starting one sound
    /// cuts off any clip still playing. Turning the source's enabled flag off makes every call do
    /// nothing.
    /// </summary>
    public void f_playPopSound()
    {
        if (audiosource.enabled)
        {
            audiosource.clip = popClip;
            audiosource.Play();
        }
    }
    public void f_playPowerUpSound()
    {
        if (audiosource.enabled)
        {
            audiosource.clip = powerUpClip;
            audiosource.Play();
        }
    }

    public void f_playCorrectSound()
    {
        if (audiosource.enabled)
        {
            audiosource.clip = correctClip;
            audiosource.Play();
        }
    }

    public void f_playWrongSound()
    {
        if (audiosource.enabled)
        {
            audiosource.clip = wrongClip;
            audiosource.Play();
        }
    }

    public void f_playLevelCompleteSound()
    {
        if (audiosource.enabled)
        {
            audiosource.clip = levelCompleteClip;
            audiosource.Play();
        }
    }
}
