using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Drags a level six tool; in its BL/TR box the tool's step starts.
/// </summary>
public class DragLevelSix : DragTool
{
    protected override bool StartWork()
    {
        ExampleManagerLevel6 shared = ExampleManagerLevel6.sharedManager;

        if (gameObject == shared.MedicineSpoon && IsInBox(shared.MedicineSpoonBL, shared.MedicineSpoonTR))
        {
            LevelSixOnCompleteManager onComplete = (LevelSixOnCompleteManager)FindObjectOfType(typeof(LevelSixOnCompleteManager));
            return PlayAnimation(gameObject, null, onComplete.MedicineFromSpoonCompleted);
        }
        if (gameObject == shared.Perfume && IsInBox(shared.PerfumeBL, shared.PerfumeTR))
        {
            // From here taps on the perfume reach OnClickPerfume.
            shared.Perfume.GetComponent<tk2dButton>().enabled = true;
            return true;
        }
        if (gameObject == shared.MagnifyingGlass && IsInBox(shared.MagnifyingGlassBL, shared.MagnifyingGlassTR))
        {
            // The level's last step; GameOverCanvasManager.OnClickResetVariables lets it run again.
            if (!GameManager.Instance.isMagnifyingWorkStarts)
            {
                GameManager.Instance.isMagnifyingWorkStarts = true;
                shared.germsAll.SetActive(true);
                PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
                GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
                GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
            }
            return true;
        }
        return false;
    }
}
