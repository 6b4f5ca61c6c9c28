using UnityEngine;
using Heyzap;

/// <summary>
/// Persistent ad player, kept across scenes like SoundManager: fetches a rewarded video at start
/// and shows interstitials when asked.
/// </summary>
public class ShowAds : MonoBehaviour
{
    public static ShowAds instance = null;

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

    void Start()
    {
        // Ready before the first tap on the video button.
        HZIncentivizedAd.Fetch();
    }

    public void ShowInter()
    {
        HZInterstitialAd.Show();
    }
}
