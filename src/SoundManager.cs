/*
 * Plays sound effects through one instance that persists across scenes. Awake keeps the first copy
 * and destroys any later ones, and every playback method works on efxSource only. Callers can
 * interrupt the current clip, play only when the source is idle, or play for a set time, and they
 * control looping and volume separately.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance = null;
    public float lowPitchRange = .95f;
    public float highPitchRange = 1.05f;

    public AudioClip ButtonPressMusic;
    public AudioClip PopupMusic;
    public AudioClip InjectionMusic;
    public AudioClip BackGroundMusic;
    public AudioClip PerfumeMusic;
    public AudioClip ReliefMusicMen;
    public AudioClip ReliefMusicWomen;
    public AudioClip WaterShowerMusic;
    public AudioClip WaterSuckerMusic;
    public AudioClip PasteComingOutMusic;
    public AudioClip PlunkMusic;
    public AudioClip SandSctrechMusic;
    public AudioClip AhhhhhhMusic;
    public AudioClip AhhhhhhMusicFemale;
    public AudioClip FlashLightMusic;
    public AudioClip ClockMusic;

    public AudioSource efxSource;
    public AudioSource musicSource;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Interrupts whatever is playing and sets the volume back to 1, which undoes
    /// StopPlayingMusicWithVolume.
    /// </summary>
    public void PlaySingle(AudioClip clip)
    {
        efxSource.volume = 1.0f;
        efxSource.clip = clip;
        efxSource.Play();
    }

    /// <summary>
    /// If a clip is already playing, the request is dropped rather than queued, and the loop flag
    /// stays as it was.
    /// </summary>
    public void PlaySingleAtEnd(AudioClip clip)
    {
        if (!efxSource.isPlaying)
        {
            efxSource.volume = 1.0f;
            efxSource.clip = clip;
            efxSource.Play();
        }
    }

    public void PlaySingleAtEndAndStop(AudioClip clip)
    {
        if (!efxSource.isPlaying)
        {
            efxSource.volume = 1.0f;
            efxSource.clip = clip;
            // Clears any loop set by PlayMusicInLoop, so this clip and later ones play once until
            // looping is turned on again.
            efxSource.loop = false;
            efxSource.Play();
        }
    }

    public void StopPlaySingle()
    {
        efxSource.Stop();
    }

    public void RandomizeSfx(params AudioClip[] clips)
    {

    }

    public void PlaySingleForSec(AudioClip clip, float t)
    {
        // The volume is not changed, so after StopPlayingMusicWithVolume this clip plays at volume
        // 0.
        efxSource.clip = clip;
        // The stop timer stops only this clip, so another clip started before t seconds pass plays on.
        StartCoroutine(StopClip(clip, t));
        efxSource.Play();
    }
    IEnumerator StopClip(AudioClip clip, float t)
    {
        yield return new WaitForSeconds(t);
        // The stop is matched by clip, not by call. If PlaySingleForSec(a, 2) runs and then runs
        // again one second later, the first timer stops the second play at second 2, only one
        // second after it began.
        if (efxSource.clip == clip)
            StopPlaySingle();
    }

    public void StopPlayingMusicWithVolume()
    {
        efxSource.volume = 0;
        efxSource.Stop();
    }

    public void PlayMusicInLoop(bool Loop)
    {
        efxSource.loop = Loop;
    }
}
