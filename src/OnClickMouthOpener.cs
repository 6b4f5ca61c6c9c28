/*
 * Handles the click on the mouth opener for whichever patient is present. There is one handler for
 * Jhony and one for Tania, and they differ only in the object searched for and the sprite name.
 * Each one opens the mouth by swapping the sprite and playing its animator, removes the
 * mouth-opener hints, disables the opener's button and returns the opener to oldPosMouthOpener. It
 * then adds 10 saved points and starts the water shower task, which
 * LevelOneOnCompleteManager.DestroyDrag later closes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class OnClickMouthOpener : MonoBehaviour {

    public void OnClickOpenTheMouthJhony()
    {
        // open the mouth by chnging  the sprite
        GameObject.Find("Jhony").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Jhony").GetComponent<tk2dSprite>().GetSpriteIdByName("yes-close-chr1"));
        // GameObject.Find searches by name on every call, so an active object named exactly Jhony
        // must exist or GetComponent is called on null.
        GameObject.Find("Jhony").GetComponent<tk2dSpriteAnimator>().Play();

        // destroy hints
        Destroy(ExampleManager.sharedManager.MouthOpenerHint);
        Destroy(ExampleManager.sharedManager.MouthOpenerMouthHint);
        // Both the male and female mouth hints are destroyed whichever patient is shown, so
        // neither remains after the first click.
        Destroy(ExampleManager.sharedManager.MouthOpenerMouthHintFemale);
        Destroy(ExampleManager.sharedManager.MouthOpenerTextHint);

        //disable this button component
        ExampleManager.sharedManager.MouthOpener.GetComponent<tk2dButton>().enabled = false;

        // move and scale the mouth Opener to orginal position
        ExampleManager.sharedManager.MouthOpener.transform.DOMove(GameManager.Instance.oldPosMouthOpener, 0.5f);
        // The scale is set instantly while the move takes half a second.
        ExampleManager.sharedManager.MouthOpener.transform.DOScale(new Vector3(1.447491f, 1.447491f, 1.447491f), 0);

        //update score
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();

        // spawn next task
        ExampleManager.sharedManager.WaterShower.AddComponent<DragLevelOne>();
        ExampleManager.sharedManager.WaterShowerHint.SetActive(true);
        ExampleManager.sharedManager.WaterShowerTextHint.SetActive(true);
    }
    public void OnClickOpenTheMouthTania()
    {
        // open the mouth by chnging  the sprite
        GameObject.Find("Tania").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tania").GetComponent<tk2dSprite>().GetSpriteIdByName("girl2"));
        GameObject.Find("Tania").GetComponent<tk2dSpriteAnimator>().Play();

        // destroy hints
        Destroy(ExampleManager.sharedManager.MouthOpenerHint);
        Destroy(ExampleManager.sharedManager.MouthOpenerMouthHint);
        Destroy(ExampleManager.sharedManager.MouthOpenerMouthHintFemale);
        Destroy(ExampleManager.sharedManager.MouthOpenerTextHint);

        //disable this button component
        ExampleManager.sharedManager.MouthOpener.GetComponent<tk2dButton>().enabled = false;

        // move and scale the mouth Opener to orginal position
        ExampleManager.sharedManager.MouthOpener.transform.DOMove(GameManager.Instance.oldPosMouthOpener, 0.5f);
        // This is the same scale as the Jhony handler uses, so both paths leave the opener in an
        // identical state.
        ExampleManager.sharedManager.MouthOpener.transform.DOScale(new Vector3(1.447491f, 1.447491f, 1.447491f), 0);

        //update score
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();

        // spawn next task
        ExampleManager.sharedManager.WaterShower.AddComponent<DragLevelOne>();
        ExampleManager.sharedManager.WaterShowerHint.SetActive(true);
        ExampleManager.sharedManager.WaterShowerTextHint.SetActive(true);
    }
}
