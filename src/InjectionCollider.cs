/*
 * Reacts when the injection touches either red germ: it stops dragging, becomes clickable with a
 * side-specific message name, and snaps to a fixed position for that side.
 */
using UnityEngine;
using DG.Tweening;

public class InjectionCollider : MonoBehaviour
{
    bool isKanteeOnePicked;
    bool isKanteeTwoPicked;
    int clipTaskCompleted=0;
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Matching is on exact object names, so any other contact only logs the name.
        Debug.Log(other.name);
        if (other.name == "RedTransparentGermRight")
        {
           
            Destroy(ExampleManagerLevel3.sharedManager.Injection.GetComponent<DragLevelThree>());
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().enabled = true;
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().messageName = "OnClickInjectionRightRedGerm";
            // A duration of 0 makes DOMove jump straight to the target, here (3.7, -4.2, 0) for
            // the right germ.
            ExampleManagerLevel3.sharedManager.Injection.transform.DOMove(new Vector3(3.7f, -4.2f, 0f), 0);
        }
        else if (other.name == "RedTransparentGermLeft")
        {
            
            Destroy(ExampleManagerLevel3.sharedManager.Injection.GetComponent<DragLevelThree>());
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().enabled = true;
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().messageName = "OnClickInjectionLeftRedGerm";
            ExampleManagerLevel3.sharedManager.Injection.transform.DOMove(new Vector3(-1f, -3.7f, 0f), 0);
        }
    }

    private void OnClipTaskCompleted()
    {

    }
}
