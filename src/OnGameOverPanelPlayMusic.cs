/*
 * Calls ShowInter on ShowAds.instance, then plays the button-press sound.
 */
using UnityEngine;

public class OnGameOverPanelPlayMusic : MonoBehaviour
{
    public void OnGameOverAnimationPlay()
    {
        ShowAds.instance.ShowInter();
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);
    }
}
