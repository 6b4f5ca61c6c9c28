/*
 * Starts an interstitial ad from the unlock panel: it shows loading text, hides the ads panel,
 * destroys the MagicCube object and calls ShowAds.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class OnClickLUnock : MonoBehaviour
{
	public Text txtAfterClickPlay;

	private bool isClicked;

	public GameObject txtLoading;

    public void OnClickPlayButton()
    {
        // isClicked makes this run once per component instance, so later taps do nothing.
        if (!isClicked)
        {
            txtLoading.SetActive(true);
            txtAfterClickPlay.text = "Your Ad is loading !";
            DOTweenAnimation panelAds = gameObject.transform.GetChild(0).GetComponent<DOTweenAnimation>();
			panelAds.DOPlayById("HideAdsPanelAnim");
            Destroy(GameObject.Find("MagicCube").gameObject);
			ShowAds.instance.ShowInter();
            isClicked = true;
            Debug.Log("Call Ads");
        }
    }
}
