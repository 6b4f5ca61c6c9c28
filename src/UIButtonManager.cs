/*
 * Toggles music volume and returns to the first scene. It treats the second AudioSource on the
 * SoundManager object as music, caches its volume in currentVolume, and keeps the volume button
 * sprite matching that value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class UIButtonManager : MonoBehaviour
{
    AudioSource[] soundSources;
    
    float currentVolume;
    public Sprite muteSprite;
    public Sprite noMuteSprite;
    private void OnEnable()
    {
        soundSources = GameObject.Find("SoundManager").GetComponents<AudioSource>();
        currentVolume = soundSources[1].volume;


        // Only exact volumes 1 and 0 are handled; any other value keeps the scene's sprite and
        // makes OnClickMusic do nothing.
        if (currentVolume == 1)
        {
            gameObject.transform.Find("Panel/BtnVolume").gameObject.GetComponent<Image>().sprite = noMuteSprite;
        }

        else if(currentVolume == 0)
        {
            gameObject.transform.Find("Panel/BtnVolume").gameObject.GetComponent<Image>().sprite = muteSprite;
        }

        Debug.Log(currentVolume);
    }
    

   

    public void OnClickMusic()
    {
      
        if (currentVolume == 1)
        {

            gameObject.transform.Find("Panel/BtnVolume").gameObject.GetComponent<Image>().sprite = muteSprite;
            // Sources are fetched again here, so the click acts on the SoundManager object present
            // now, and currentVolume is then read back to stay in step with it.
            soundSources = GameObject.Find("SoundManager").GetComponents<AudioSource>();
            soundSources[1].volume = 0;
            currentVolume = soundSources[1].volume;
            

        }

        else if (currentVolume == 0)
        {
            gameObject.transform.Find("Panel/BtnVolume").gameObject.GetComponent<Image>().sprite = noMuteSprite;
            soundSources = GameObject.Find("SoundManager").GetComponents<AudioSource>();
            soundSources[1].volume = 1;
            currentVolume = soundSources[1].volume;
           

        }

    }










	public void OnClickGoTOHome()
	{
		SceneManager.LoadScene(0);
	}
}
