/*
 * Finishes the medicine stage of the third level and unlocks the fish stage by adding drag to the
 * fish and showing its hints.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelThreeOnCompleteManager : MonoBehaviour
{

    public void DropperAnimComplete()
    {
        // The sprite id is looked up on this object's own sprite, so it names the intended frame
        // on Medicine only if both share a sprite collection.
        ExampleManagerLevel3.sharedManager.Medicine.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("tube"));
        ExampleManagerLevel3.sharedManager.Medicine.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
        ExampleManagerLevel3.sharedManager.Medicine.transform.DOMove(GameManager.Instance.oldPosMedicine, 0.5f);
        Destroy(ExampleManagerLevel3.sharedManager.PesteryGerm);
        Destroy(ExampleManagerLevel3.sharedManager.MedicineMouthHint);
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = (PlayerPrefs.GetInt("Points")).ToString();
        ExampleManagerLevel3.sharedManager.Fish.AddComponent<DragLevelThree>();
        ExampleManagerLevel3.sharedManager.FishHint.SetActive(true);
        ExampleManagerLevel3.sharedManager.FishTextHint.SetActive(true);
    }
   
}
