/*
 * Each public handler marks its side's red germ as injected and then calls InjectRedGerm, which
 * plays the injection sound, destroys that side's transparent germ and mouth hint, disables the
 * syringe's tk2dButton and tweens the syringe back to GameManager.Instance.oldPosInjection over
 * 0.5 seconds. After both flags are set, it removes the injection hints, adds 10 points, shows the
 * new score and gives the medicine a DragLevelThree along with its hints. Otherwise the syringe
 * gets a DragLevelThree so it can be dragged again. The two flags belong to this component, so
 * only taps on the same instance count toward both sides.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Taps on the syringe once InjectionCollider has placed it on a red germ; after both sides the
/// medicine unlocks.
/// </summary>
public class OnClickInjection : MonoBehaviour
{
    bool isRightGermInjected;
    bool isLeftGermInjected;

    public void OnClickInjectionRightRedGerm()
    {
        // The flag must be set before InjectRedGerm runs so that the tap finishing the second side
        // reaches the both-sides branch.
        isRightGermInjected = true;
        InjectRedGerm(ExampleManagerLevel3.sharedManager.rightTransparentRedGerm, ExampleManagerLevel3.sharedManager.rightInjectionMouthHint);
    }

    public void OnClickInjectionLeftRedGerm()
    {
        isLeftGermInjected = true;
        InjectRedGerm(ExampleManagerLevel3.sharedManager.leftTransparentRedGerm, ExampleManagerLevel3.sharedManager.leftInjectionMouthHint);
    }

    void InjectRedGerm(GameObject redGerm, GameObject mouthHint)
    {
        SoundManager.instance.PlaySingle(SoundManager.instance.InjectionMusic);
        Destroy(redGerm);
        Destroy(mouthHint);

        ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().enabled = false;
        ExampleManagerLevel3.sharedManager.Injection.transform.DOMove(GameManager.Instance.oldPosInjection, 0.5f);

        if (isRightGermInjected && isLeftGermInjected)
        {
            Destroy(ExampleManagerLevel3.sharedManager.InjectionHint);
            Destroy(ExampleManagerLevel3.sharedManager.InjectionTextHint);
            Destroy(ExampleManagerLevel3.sharedManager.InjectionMouthHint);
            // GetInt gives 0 for an unset key, so a first completion stores 10, and a stored 30
            // becomes 40, which the next line shows.
            PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
            GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();

            // spawn next task
            ExampleManagerLevel3.sharedManager.Medicine.AddComponent<DragLevelThree>();
            ExampleManagerLevel3.sharedManager.MedicineHint.SetActive(true);
            ExampleManagerLevel3.sharedManager.MedicineTextHint.SetActive(true);
        }
        else
        {
            // The syringe can be dragged to the other side.
            ExampleManagerLevel3.sharedManager.Injection.AddComponent<DragLevelThree>();
        }
    }
}
