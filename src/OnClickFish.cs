/*
 * Click handler that knocks the fish skeleton germ away with an impulse, lets gravity pull it
 * down, and plays the game-over panel.
 */
using UnityEngine;
using DG.Tweening;

public class OnClickFish : MonoBehaviour
{


    public void OnClickFishDisable()
    {
        ExampleManagerLevel3.sharedManager.FishSkeletonGerm.GetComponent<Rigidbody>().AddForce(new Vector3(1f,1f,1f),ForceMode.Impulse);
        ExampleManagerLevel3.sharedManager.FishSkeletonGerm.GetComponent<Rigidbody>().useGravity = true;
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();

    }


 }
