/*
 * Runs the level-five tool steps. StartWork starts the ice or the water sucker inside its BL/TR
 * box, and the cream starts from a 2D trigger with an orange germ. Each path calls PlayAnimation
 * with a completion handler of the LevelFiveOnCompleteManager found by type.
 */
using UnityEngine;

/// <summary>
/// Drags a level five tool; the cream works when it touches an orange germ, the others in their
/// BL/TR box.
/// </summary>
public class DragLevelFive : DragTool
{
    protected override bool StartWork()
    {
        ExampleManagerLevel5 shared = ExampleManagerLevel5.sharedManager;
        LevelFiveOnCompleteManager onComplete = (LevelFiveOnCompleteManager)FindObjectOfType(typeof(LevelFiveOnCompleteManager));

        if (gameObject == shared.Ice && IsInBox(shared.IceBL, shared.IceTR))
            return PlayAnimation(gameObject, null, onComplete.IceWaterScaleUpComplete);
        if (gameObject == shared.WaterSucker && IsInBox(shared.WaterSuckerBL, shared.WaterSuckerTR))
            return PlayAnimation(gameObject, SoundManager.instance.WaterSuckerMusic, onComplete.IceWaterScaleDownComplete);
        // The cream always gets false here, because its step starts only from the trigger.
        return false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        ExampleManagerLevel5 shared = ExampleManagerLevel5.sharedManager;
        // Once work has started, further germ contacts are ignored, and so are triggers on other
        // tools.
        if (isWorkStarted || gameObject != shared.Cream)
            return;

        LevelFiveOnCompleteManager onComplete = (LevelFiveOnCompleteManager)FindObjectOfType(typeof(LevelFiveOnCompleteManager));
        // The drop at the touched germ plays, not the cream itself.
        if (other.gameObject == shared.leftOrangeGerm)
            isWorkStarted = PlayAnimation(shared.leftCreamDrop, SoundManager.instance.PasteComingOutMusic, onComplete.CreamDropLeftAnimComplete);
        else if (other.gameObject == shared.rightOrangeGerm)
            isWorkStarted = PlayAnimation(shared.rightCreamDrop, SoundManager.instance.PasteComingOutMusic, onComplete.CreamDropRightAnimComplete);
    }
}
