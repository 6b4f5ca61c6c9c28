/*
 * When enabled, moves the level-six PerfumeBadMouth to a fixed local position chosen by the player
 * name; other names leave it unmoved.
 */
using UnityEngine;
using DG.Tweening;

public class BadMouthAdjustment : MonoBehaviour
{

    void OnEnable()
    {
        if (GameManager.Instance.choosenPlayerName == "Jhony")
        {
            // A zero-duration tween sets the position immediately.
            ExampleManagerLevel6.sharedManager.PerfumeBadMouth.transform.DOLocalMove(new Vector3(4.159454f, -1.897651f, -9), 0f);
        }
        else if (GameManager.Instance.choosenPlayerName == "Tania")
        {
            ExampleManagerLevel6.sharedManager.PerfumeBadMouth.transform.DOLocalMove(new Vector3(4.596128f, -1.369047f, -9), 0f);
        }
    }
}
