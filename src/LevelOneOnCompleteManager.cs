/*
 * Finishes each level-one tool step and starts the next one. The water shower gives way to the
 * water sucker, the sucker gives way to the flashlight, and the flashlight ends the chain by
 * showing the germs and playing the game over panel. Each finishing step removes the tool's
 * DragLevelOne, destroys its hints, adds 10 saved points and refreshes the score text. The next
 * tool then gets a fresh DragLevelOne and its hints are shown. DestroyMouthOpener instead resets
 * the mouth opener so its button can be clicked.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelOneOnCompleteManager : MonoBehaviour
{
    public void DestroyDrag()
    {
        // Hints are destroyed rather than hidden, so these references cannot be shown again later
        // in the scene.
        Destroy(ExampleManager.sharedManager.WaterShower.GetComponent<DragLevelOne>());
        Destroy(ExampleManager.sharedManager.WaterShowerHint);
        Destroy(ExampleManager.sharedManager.WaterShowerTextHint);
        Destroy(ExampleManager.sharedManager.WaterShowerMouthHint);

        ExampleManager.sharedManager.WaterShower.transform.DOMove(GameManager.Instance.oldPosWaterShower, 0.5f);
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
        ExampleManager.sharedManager.WaterSucker.AddComponent<DragLevelOne>();
        ExampleManager.sharedManager.WaterSuckerHint.SetActive(true);
        ExampleManager.sharedManager.WaterSuckerTextHint.SetActive(true);
    }
    public void DestroyDragWaterSucker()
    {
        Destroy(ExampleManager.sharedManager.WaterSucker.GetComponent<DragLevelOne>());
        Destroy(ExampleManager.sharedManager.WaterSuckerHint);
        Destroy(ExampleManager.sharedManager.WaterSuckerMouthHint);
        Destroy(ExampleManager.sharedManager.WaterSuckerTextHint);

        ExampleManager.sharedManager.WaterSucker.transform.DOMove(GameManager.Instance.oldPosWaterSucker, 0.5f);
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
        ExampleManager.sharedManager.FlashLight.AddComponent<DragLevelOne>();
        ExampleManager.sharedManager.FlashLightHint.SetActive(true);
        ExampleManager.sharedManager.FlashLightTextHint.SetActive(true);
    }
    public void DestroyMouthOpener()
    {
        Destroy(ExampleManager.sharedManager.MouthOpener.GetComponent<DragLevelOne>());
        // Position and scale change with zero duration, so the opener snaps into place;
        // re-enabling tk2dButton lets OnClickMouthOpener receive clicks again.
        ExampleManager.sharedManager.MouthOpener.transform.DOMove(new Vector3(-1.7f, -2.5f), 0);
        ExampleManager.sharedManager.MouthOpener.transform.DOScale(new Vector3(0.8072884f, 0.8072884f, 0.8072884f), 0);
        ExampleManager.sharedManager.MouthOpener.GetComponent<tk2dButton>().enabled = true;
    }
    public void DestroyFlashLight()
    {
        Destroy(ExampleManager.sharedManager.FlashLight.GetComponent<DragLevelOne>());
        Destroy(ExampleManager.sharedManager.FlashLightHint);
        Destroy(ExampleManager.sharedManager.FlashLightMouthHint);
        Destroy(ExampleManager.sharedManager.FlashLightTextHint);

        // No tool gets DragLevelOne here, so this is the last step of the chain.
        ExampleManager.sharedManager.germsAll.SetActive(true);
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
    }
}
