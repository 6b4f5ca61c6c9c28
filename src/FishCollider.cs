/*
 * Drives the fish stage of the third level through trigger contacts. Touching the fish germ marks
 * the fish as picked. Touching the tray afterwards drops the fish, returns the clip and, after a
 * one-second delay, hides the tray, shows the game-over panel and awards points. The isFishPicked
 * flag enforces that order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class FishCollider : MonoBehaviour
{
    bool isKanteeOnePicked;
    bool isFishPicked;
    bool isKanteeTwoPicked;
    int clipTaskCompleted = 0;
    private void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log(other.name);
        // Objects are matched by exact name, so renaming FishGerm or TrayForFish in the scene
        // stops these branches from running.
        if (other.name == "FishGerm")
        {
            Destroy(ExampleManagerLevel3.sharedManager.FishSkeletonGerm);
            ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker2"));
            SoundManager.instance.PlaySingle(SoundManager.instance.PlunkMusic);
            Destroy(ExampleManagerLevel3.sharedManager.FishMouthHint);
            isFishPicked = true;
        }

        else if (other.name == "TrayForFish" && isFishPicked)
        {
            ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker"));
            // Removing DragLevelThree stops further dragging of the clip while it tweens back over
            // 0.5 seconds.
            Destroy(ExampleManagerLevel3.sharedManager.ClipForFish.GetComponent<DragLevelThree>());
            ExampleManagerLevel3.sharedManager.FishSkelTray.GetComponent<MeshRenderer>().enabled = true;
            ExampleManagerLevel3.sharedManager.ClipForFish.transform.DOMove(GameManager.Instance.oldPosClipFish, 0.5f);
            isFishPicked = false;
            StartCoroutine(DisappearTrayLevel3());
        }
    }

    private void OnClipTaskCompleted()
    {

    }


    IEnumerator DisappearTrayLevel3()
    {
       
        yield return new WaitForSeconds(1f);
        ExampleManagerLevel3.sharedManager.FishTray.GetComponent<DOTweenAnimation>().DOPlayById("TrayDisapear");
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first award stores 10, and an
        // existing 20 becomes 30.
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = (PlayerPrefs.GetInt("Points")).ToString();

    }


}
