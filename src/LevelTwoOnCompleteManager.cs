/*
 * Completion handlers for the second level. DestroySandDrag closes the brush step and unlocks the
 * clip step, while DestroyDragCotton closes the cotton step and shows the game-over panel. Each
 * handler removes the tool's drag component and hints, tweens the tool to its stored start
 * position, and adds 10 points shown in the score text.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelTwoOnCompleteManager : MonoBehaviour
{
    public void DestroySandDrag()
    {
        Destroy(ExampleManagerLevel2.sharedManager.Brush.GetComponent<DragLevelTwo>());
        Destroy(ExampleManagerLevel2.sharedManager.BrushHint);
        Destroy(ExampleManagerLevel2.sharedManager.BrushTextHint);
        Destroy(ExampleManagerLevel2.sharedManager.BrushMouthHint);

        ExampleManagerLevel2.sharedManager.Brush.transform.DOMove(GameManager.Instance.oldPosBrush, 0.5f);

        // The brush's own collider and renderer are switched on while those of its first child are
        // switched off, so the parent object, not the child, is visible and hit-tested afterwards.
        ExampleManagerLevel2.sharedManager.Brush.GetComponent<Collider>().enabled = true;
        ExampleManagerLevel2.sharedManager.Brush.GetComponent<MeshRenderer>().enabled = true;
        ExampleManagerLevel2.sharedManager.Brush.transform.GetChild(0).GetComponent<Collider>().enabled = false;
        ExampleManagerLevel2.sharedManager.Brush.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;

        // GameObject.Find only returns active objects, so this path and the score path must exist
        // and be active, or the following call throws on null.
        GameObject.Find("MagicCube/LockedCanvas/Panel/Button").GetComponent<Button>().interactable = true;

        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = (PlayerPrefs.GetInt("Points")).ToString();
        ExampleManagerLevel2.sharedManager.Clip.AddComponent<DragLevelTwo>();
        ExampleManagerLevel2.sharedManager.ClipHint.SetActive(true);
        ExampleManagerLevel2.sharedManager.ClipTextHint.SetActive(true);
    }


    public void DestroyDragCotton()
    {
        Destroy(ExampleManagerLevel2.sharedManager.Cotton.GetComponent<DragLevelTwo>());

        Destroy(ExampleManagerLevel2.sharedManager.CottonHint);
        Destroy(ExampleManagerLevel2.sharedManager.CottonMouthHint);
        Destroy(ExampleManagerLevel2.sharedManager.CottonTextHint);
        ExampleManagerLevel2.sharedManager.Cotton.transform.DOMove(GameManager.Instance.oldPosCotton, 0.5f);
        GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = (PlayerPrefs.GetInt("Points")).ToString();
    }
   


}
