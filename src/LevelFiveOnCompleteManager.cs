/*
 * Drives level five's treatment sequence from animation-complete callbacks. Each cream drop
 * replays the clock needle animation, and its completion removes that side's germ and drop. Once
 * both sides are done, the ice becomes draggable. The ice water scale-up unlocks the water sucker,
 * and the sucker's scale-down ends the level by playing the game-over panel. Points grow by 10 per
 * step in PlayerPrefs and are copied to the score text, while the bool flags stop unlock steps
 * from repeating.
 */
using UnityEngine;
using System.Security.Cryptography;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelFiveOnCompleteManager : MonoBehaviour
{

	/// <summary>
	/// Set when the ice drag is added, so a later pass at count 2 adds neither points nor a second
	/// drag.
	/// </summary>
	bool DragAdded;
	/// <summary>
	/// Guards the water-sucker unlock against a repeated scale-up callback.
	/// </summary>
	bool DragAddedWaterSucker;
	/// <summary>
	/// Counts finished cream drops; AddDragToCreamAgain compares it with 2.
	/// </summary>
	int creamDropCount=0;
	public void CreamDropLeftAnimComplete()
	{
		Destroy (ExampleManagerLevel5.sharedManager.CreamMouthHintLeft);
		// The cream stays undraggable while the clock runs; AddDragToCreamAgain adds the component
		// back.
		Destroy (ExampleManagerLevel5.sharedManager.Cream.GetComponent<DragLevelFive> ());

		DOTweenAnimation clockAnim = ExampleManagerLevel5.sharedManager.clock.transform.GetChild (1).gameObject.GetComponent<DOTweenAnimation> ();
		// Rewinding first makes the needle replay from its start on each drop.
		clockAnim.DORewind ();
		clockAnim.DOPlay ();
		clockAnim.onComplete.AddListener (ClockHourNeedleCompleteLeft);
		// A zero-duration move shows the clock at once; the needle handlers move it to x 20.
		ExampleManagerLevel5.sharedManager.clock.transform.DOMove (new Vector3 (4.709522f, -4.339244f, 1), 0f);
		ExampleManagerLevel5.sharedManager.Cream.transform.DOMove (GameManager.Instance.oldPosCream, 0.5f);
		creamDropCount++;

	}

	public void CreamDropRightAnimComplete()
	{
		Destroy (ExampleManagerLevel5.sharedManager.CreamMouthHintRight);
		Destroy (ExampleManagerLevel5.sharedManager.Cream.GetComponent<DragLevelFive> ());
		ExampleManagerLevel5.sharedManager.clock.transform.DOMove (new Vector3 (4.709522f, -4.339244f, 1), 0f);

		DOTweenAnimation clockAnim = ExampleManagerLevel5.sharedManager.clock.transform.GetChild (1).gameObject.GetComponent<DOTweenAnimation> ();
		clockAnim.DORewind ();
		clockAnim.DOPlay ();
		clockAnim.onComplete.AddListener (ClockHourNeedleCompleteRight);
		ExampleManagerLevel5.sharedManager.Cream.transform.DOMove (GameManager.Instance.oldPosCream, 0.5f);
		creamDropCount++;
	}

	public void IceWaterScaleUpComplete()
	{
		Destroy (ExampleManagerLevel5.sharedManager.IceHint);
		Destroy (ExampleManagerLevel5.sharedManager.IceMouthHint);
		// The ice drag is removed only after the ice has tweened back to its old position.
		ExampleManagerLevel5.sharedManager.Ice.transform.DOMove (GameManager.Instance.oldPosIce,0.5f).OnComplete(DestroyIceDrag);

		if(!DragAddedWaterSucker)
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so the first award gives 10; stored
			// 40 becomes 50, and the text shows 50.
			PlayerPrefs.SetInt ("Points", PlayerPrefs.GetInt ("Points") + 10);
			GameObject.Find ("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text> ().text = PlayerPrefs.GetInt ("Points").ToString();
			ExampleManagerLevel5.sharedManager.WaterSucker.AddComponent<DragLevelFive> ();
			ExampleManagerLevel5.sharedManager.WaterSuckerHint.SetActive (true);
			ExampleManagerLevel5.sharedManager.WaterSuckerTextHint.SetActive (true);
			DragAddedWaterSucker = true;
		}


	}

	public void IceWaterScaleDownComplete()
	{
		// Clears the sucker's drag and hints before the final 10 points and the game-over
		// animation.
		DestroyDragWaterSucker ();
		PlayerPrefs.SetInt ("Points", PlayerPrefs.GetInt ("Points") + 10);
		GameObject.Find ("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text> ().text = PlayerPrefs.GetInt ("Points").ToString();
		GameObject.Find ("GameOverCanvas/Panel").GetComponent<DOTweenAnimation> ().DOPlay ();
	}

	void AddDragToCreamAgain()
	{
		// Example: after the first drop the count is 1, so the cream hint returns and the cream is
		// draggable again. After the second drop it is 2, which unlocks the ice.
		if (creamDropCount == 2) {
			if (!DragAdded) {
				PlayerPrefs.SetInt ("Points", PlayerPrefs.GetInt ("Points") + 10);
				GameObject.Find ("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text> ().text = PlayerPrefs.GetInt ("Points").ToString();
				GameObject.Find ("MagicCube/LockedCanvas/Panel/Button").GetComponent<Button> ().interactable = true;
				ExampleManagerLevel5.sharedManager.IceHint.SetActive (true);
				ExampleManagerLevel5.sharedManager.IceTextHint.SetActive (true);
				ExampleManagerLevel5.sharedManager.Ice.AddComponent<DragLevelFive> ();
				DragAdded = true;
			}
		} else {
			ExampleManagerLevel5.sharedManager.CreamHint.SetActive (true);
			// Unity treats destroyed objects as null, so hints already destroyed by a drop handler
			// are skipped.
			if (ExampleManagerLevel5.sharedManager.CreamMouthHintRight)
				ExampleManagerLevel5.sharedManager.CreamMouthHintRight.SetActive (false);
			if (ExampleManagerLevel5.sharedManager.CreamMouthHintLeft)
				ExampleManagerLevel5.sharedManager.CreamMouthHintLeft.SetActive (false);
			ExampleManagerLevel5.sharedManager.Cream.AddComponent<DragLevelFive> ();
		}
	}

	public void DestroyDragWaterSucker()
	{
		Destroy (ExampleManagerLevel5.sharedManager.WaterSucker.GetComponent<DragLevelFive> ());
		Destroy (ExampleManagerLevel5.sharedManager.WaterSuckerHint);
		Destroy (ExampleManagerLevel5.sharedManager.WaterSuckerMouthHint);
		Destroy (ExampleManagerLevel5.sharedManager.WaterSuckerTextHint);
		ExampleManagerLevel5.sharedManager.WaterSucker.transform.DOMove (GameManager.Instance.oldPosWaterSucker, 0.5f);
	}



	public void ClockHourNeedleCompleteRight()
	{
		if (GameManager.Instance.choosenPlayerName == "Jhony") {
			// Relief sound depends on the player name; other names play nothing.
			SoundManager.instance.PlaySingle (SoundManager.instance.ReliefMusicMen);
		} else if (GameManager.Instance.choosenPlayerName == "Tania") {
			SoundManager.instance.PlaySingle (SoundManager.instance.ReliefMusicWomen);
		}
		Destroy (ExampleManagerLevel5.sharedManager.rightOrangeGerm);
		Destroy (ExampleManagerLevel5.sharedManager.rightCreamDrop);
		// Moves the clock from its display spot at x 4.71 to x 20 until the next drop.
		ExampleManagerLevel5.sharedManager.clock.transform.DOMove (new Vector3 (20f, -4.339244f, 1), 0f);
		AddDragToCreamAgain ();
	}

	public void ClockHourNeedleCompleteLeft()
	{
		if (GameManager.Instance.choosenPlayerName == "Jhony") {
			SoundManager.instance.PlaySingle (SoundManager.instance.ReliefMusicMen);
		} else if (GameManager.Instance.choosenPlayerName == "Tania") {
			SoundManager.instance.PlaySingle (SoundManager.instance.ReliefMusicWomen);
		}
		Destroy (ExampleManagerLevel5.sharedManager.leftOrangeGerm);
		Destroy (ExampleManagerLevel5.sharedManager.leftCreamDrop);
		ExampleManagerLevel5.sharedManager.clock.transform.DOMove (new Vector3 (20f, -4.339244f, 1), 0f);
		AddDragToCreamAgain ();
	}

	void DestroyIceDrag()
	{
		// Called from the ice's return tween so the ice cannot be dragged after the step.
		Destroy (ExampleManagerLevel5.sharedManager.Ice.GetComponent<DragLevelFive> ());
	}
}
