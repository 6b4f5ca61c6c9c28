/*
 * Handles the clip's trigger contacts in level two. The clip picks up one of two pieces, Kantee1
 * or Kantee2, and carries it to the tray. Two flags record which piece is held, and a delivery
 * counter calls OnClipTaskCompleted when it reaches two. The clip shows its closed sprite while
 * carrying and its open sprite again after each delivery.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class ClipCollider : MonoBehaviour {

    /// <summary>
    /// At most one of these flags is true at a time, because each pickup branch returns early while
    /// the other piece is held.
    /// </summary>
    bool isKanteeOnePicked;
    bool isKanteeTwoPicked;

    int clipTaskCompleted;

    void OnTriggerEnter2D(Collider2D other)
    {
        // Objects are matched by exact name, so a contact with any other name falls through every
        // branch and changes nothing.
        if (other.name == "Kantee1")
        {
            if (isKanteeTwoPicked)
                return;
            
            isKanteeOnePicked = true;
            Destroy(other.gameObject);
            Destroy(ExampleManagerLevel2.sharedManager.leftClipMouthHint);
            SoundManager.instance.PlaySingle(SoundManager.instance.PlunkMusic);
            // The sprite id is looked up by name on this object's own tk2dSprite and then applied
            // to Clip's sprite.
            ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker.close"));
        }
        else if (other.name == "Kantee2")
        {
            if (isKanteeOnePicked)
                return;
            Destroy(other.gameObject);
            Destroy(ExampleManagerLevel2.sharedManager.rightClipMouthHint);
            isKanteeTwoPicked = true;
            SoundManager.instance.PlaySingle(SoundManager.instance.PlunkMusic);
            ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker.close"));
        }
        else if (other.name == "TrayForClip")
        {

            // Kantee1 is checked first. Touching the tray with nothing held changes nothing, and
            // the counter does not move.
            if (isKanteeOnePicked)
            {
                GameObject.Find("TrayKantee1").GetComponent<MeshRenderer>().enabled = true;
                isKanteeOnePicked = false;
                ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker"));
                clipTaskCompleted++;
                // Example: deliver Kantee2 (count 1), then Kantee1 (count 2), and completion runs
                // once; the order of delivery does not matter.
                if (clipTaskCompleted == 2)
                {
                    OnClipTaskCompleted();
                }
            }
            else if (isKanteeTwoPicked)
            {
                GameObject.Find("TrayKantee2").GetComponent<MeshRenderer>().enabled = true;
                isKanteeTwoPicked = false;
                ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker"));
                clipTaskCompleted++;
                if (clipTaskCompleted == 2)
                {
                    OnClipTaskCompleted();
                }
            }
        }
    }


    void OnClipTaskCompleted()
    {
        // Removing DragLevelTwo stops the clip being dragged before it tweens back to oldPosClip
        // over half a second; the cotton then gets its own DragLevelTwo.
        Destroy(ExampleManagerLevel2.sharedManager.Clip.GetComponent<DragLevelTwo>());
        ExampleManagerLevel2.sharedManager.Clip.transform.DOMove(GameManager.Instance.oldPosClip, 0.5f);
        DOTweenAnimation tray = GameObject.Find("TrayForClip").GetComponent<DOTweenAnimation>();
        tray.DOPlayById("TrayDisapear");


        // spawn nextTask
        ExampleManagerLevel2.sharedManager.Cotton.AddComponent<DragLevelTwo>();
        ExampleManagerLevel2.sharedManager.CottonHint.SetActive(true);
        ExampleManagerLevel2.sharedManager.CottonTextHint.SetActive(true);

        // GetInt returns 0 for a missing key, so the first award stores 10; the score text is then
        // refreshed from the saved value.
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
    }
}
