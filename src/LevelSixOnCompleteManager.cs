/*
 * Runs the end of the spoon medicine step and hands off to the perfume step.
 * MedicineFromSpoonCompleted returns the spoon, detaches its medicine and slides the clock in;
 * when that move ends, StartClockAnimation plays the clock and medicine tweens.
 * OnCompleteMedicineInSpoonDisapear then moves the clock away, awards points and makes the perfume
 * draggable. All scene objects come from ExampleManagerLevel6.sharedManager.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LevelSixOnCompleteManager : MonoBehaviour {
    int creamDropCount;



	/// <summary>
	/// When Medicine From Spoon Is Completed
	/// </summary>
	public void MedicineFromSpoonCompleted(){
       
        // Here When It's Soon Change his Position 
        ExampleManagerLevel6.sharedManager.MedicineSpoon.transform.DOMove(GameManager.Instance.oldPosMedicineLevelSix,0.5f);
        ExampleManagerLevel6.sharedManager.MedicineSpoon.transform.DORotate(new Vector3(0,0,0),0.5f);

        // After That We Put OpenMedicine As Child To MedicineThings
        ExampleManagerLevel6.sharedManager.MedicineSpoon.transform.GetChild(0).SetParent(ExampleManagerLevel6.sharedManager.MedicineThings.transform);
 
        // Then Clock Animation //
        ExampleManagerLevel6.sharedManager.clock.transform.DOMove(new Vector3(5f,-4.339244f,0),1).OnComplete(StartClockAnimation);


    }

    // StartClockAnimation //
    private void StartClockAnimation()
    {
            ExampleManagerLevel6.sharedManager.clock.transform.GetChild(1).gameObject.GetComponent<DOTweenAnimation>().DOPlay();
            ExampleManagerLevel6.sharedManager.MedicineInsideSpoon.GetComponent<DOTweenAnimation>().DOPlayById("DisappearSpoonMedicine");
    }


    public void OnCompleteMedicineInSpoonDisapear() {
        ExampleManagerLevel6.sharedManager.clock.transform.DOMove(new Vector3(30, -4.339244f, 0), 1);

        // Adds 10 to the saved total, for example 20 becomes 30, then writes the new total to the
        // score text.
        PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
                
        GameObject.Find("MagicCube/LockedCanvas/Panel/Button").GetComponent<Button>().interactable = true;

        ExampleManagerLevel6.sharedManager.Perfume.AddComponent<DragLevelSix>();
        ExampleManagerLevel6.sharedManager.PerfumeHint.SetActive(true);
        ExampleManagerLevel6.sharedManager.PerfumeTextHint.SetActive(true);
	}
}
