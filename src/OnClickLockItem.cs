using UnityEngine;
using DG.Tweening;

/// <summary>
/// This class Is For OnClick Event On Lock Item
/// </summary>
public class OnClickLockItem : MonoBehaviour {


    /// <summary>
    /// When On Click Lock Then Show Ads Panel
    /// </summary>
    public void OnClickShowAdsPanel()
    {
        // Looked up by path each tap, so the popup must keep the name AdsPopupCanvas/Panel.
        DOTweenAnimation panelAds = GameObject.Find("AdsPopupCanvas/Panel").GetComponent<DOTweenAnimation>();
        panelAds.DOPlayById("ShowAdsPanelAnim");
    }

}
