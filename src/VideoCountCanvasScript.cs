using UnityEngine;
using UnityEngine.UI;
using Heyzap;

public class VideoCountCanvasScript : MonoBehaviour {

	public Text txtVideos;

	public void HideVideoCountCanvas(){
		gameObject.SetActive(false);    
	}
   
	private void OnEnable(){
		// Shows progress like "2 / 3 Video" from the saved count.
		txtVideos.text = PlayerPrefs.GetInt("VideoCount") + " / 3 Video";
		txtVideos.color = Color.white;
	}
    public void OnClickLoadRewardedVideo()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
            // Show the Rewarded Video
            // For details about rewarding the user, see server-side callbacks below or see the reward callback in HZIncentivizedAd.AdDisplayListener
            HZIncentivizedAd.Show();

            txtVideos.color = Color.white;

            // The listener is set after Show, and Fetch at the end loads the next ad whatever the
            // outcome.
            HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {

                if (adState.Equals("incentivized_result_complete")) {

                    // Only a complete view adds to the saved count, one per finished video.
                    int currentCountVideo = PlayerPrefs.GetInt("VideoCount");
                    currentCountVideo++;
                    PlayerPrefs.SetInt("VideoCount", currentCountVideo);
                    txtVideos.text = PlayerPrefs.GetInt("VideoCount") + " / 3 Video";

					// Unlocks when the count equals the target exactly; the label always shows 3
					// as the total.
					if (currentCountVideo == GameManager.Instance.AdsToWatchCountToUnlockLevel){
						gameObject.SetActive(false);
						Destroy(GameObject.Find("btnTaniaLock"));
					} 


                    // The user has watched the entire video and should be given a reward.
                }
                if (adState.Equals("incentivized_result_incomplete"))
                {
                    // The user did not watch the entire video and should not be given a reward.
					txtVideos.text = "Ad Not Completed";
                }
                if(adState.Equals("failed")){
                txtVideos.color = Color.red;
                    txtVideos.text = "Unfortunately, video is not available at the moment try again, later.";
                }
                if (adState.Equals("fetch_failed"))
                {
                    // Ad failed to load
                }

            };
            HZIncentivizedAd.SetDisplayListener(listener);
        }

        else {
            txtVideos.color = Color.red;
            txtVideos.text = "Unfortunately, video is not available at the moment try again, later.";
        }


        HZIncentivizedAd.Fetch();
    }
}
