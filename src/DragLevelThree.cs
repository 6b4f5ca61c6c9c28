using UnityEngine;

/// <summary>
/// Drags a level three tool; the injection and the fish clip only follow the pointer, their
/// colliders do their work.
/// </summary>
public class DragLevelThree : DragTool
{
    protected override bool StartWork()
    {
        ExampleManagerLevel3 shared = ExampleManagerLevel3.sharedManager;

        if (gameObject == shared.Medicine && IsInBox(shared.MedicineBL, shared.MedicineTR))
        {
            // The drop shows while the dropper works; DropperAnimComplete hides it again.
            shared.Medicine.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
            LevelThreeOnCompleteManager onComplete = (LevelThreeOnCompleteManager)FindObjectOfType(typeof(LevelThreeOnCompleteManager));
            return PlayAnimation(gameObject, SoundManager.instance.PasteComingOutMusic, onComplete.DropperAnimComplete);
        }
        return false;
    }
}
