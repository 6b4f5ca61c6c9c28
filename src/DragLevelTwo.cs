using UnityEngine;

/// <summary>
/// Drags a level two tool; the clip only follows the pointer, ClipCollider does its work.
/// </summary>
public class DragLevelTwo : DragTool
{
    protected override bool StartWork()
    {
        ExampleManagerLevel2 shared = ExampleManagerLevel2.sharedManager;
        LevelTwoOnCompleteManager onComplete = (LevelTwoOnCompleteManager)FindObjectOfType(typeof(LevelTwoOnCompleteManager));

        if (gameObject == shared.Brush && IsInBox(shared.BrushBL, shared.BrushTR))
        {
            // Brushing look: child 0 shows and hits instead of the brush, until DestroySandDrag.
            shared.Brush.GetComponent<Collider>().enabled = false;
            shared.Brush.GetComponent<MeshRenderer>().enabled = false;
            shared.Brush.transform.GetChild(0).GetComponent<Collider>().enabled = true;
            shared.Brush.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
            return PlayAnimation(gameObject, SoundManager.instance.SandSctrechMusic, onComplete.DestroySandDrag);
        }
        if (gameObject == shared.Cotton && IsInBox(shared.CottonBL, shared.CottonTR))
            return PlayAnimation(gameObject, null, onComplete.DestroyDragCotton);
        return false;
    }
}
