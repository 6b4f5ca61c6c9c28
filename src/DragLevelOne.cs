using UnityEngine;

/// <summary>
/// Drags a level one tool to the mouth; in its BL/TR box the tool's step starts.
/// </summary>
public class DragLevelOne : DragTool
{
    protected override bool StartWork()
    {
        ExampleManager shared = ExampleManager.sharedManager;
        LevelOneOnCompleteManager onComplete = (LevelOneOnCompleteManager)FindObjectOfType(typeof(LevelOneOnCompleteManager));

        if (gameObject == shared.MouthOpener && IsInBox(shared.MouthOpenerBL, shared.MouthOpenerTR))
        {
            // A tap on the placed opener runs OnClickOpenTheMouthJhony or OnClickOpenTheMouthTania.
            shared.MouthOpener.GetComponent<tk2dButton>().messageName = "OnClickOpenTheMouth" + GameManager.Instance.choosenPlayerName;
            onComplete.DestroyMouthOpener();
            return true;
        }
        if (gameObject == shared.WaterShower && IsInBox(shared.WaterShowerBL, shared.WaterShowerTR))
            return PlayAnimation(gameObject, SoundManager.instance.WaterShowerMusic, onComplete.DestroyDrag);
        if (gameObject == shared.WaterSucker && IsInBox(shared.WaterSuckerBL, shared.WaterSuckerTR))
            return PlayAnimation(gameObject, SoundManager.instance.WaterSuckerMusic, onComplete.DestroyDragWaterSucker);
        if (gameObject == shared.FlashLight && IsInBox(shared.FlashLightBL, shared.FlashLightTR))
            return PlayAnimation(gameObject, SoundManager.instance.FlashLightMusic, onComplete.DestroyFlashLight);
        return false;
    }
}
