/*
 * Shows the patient chosen earlier, read from GameManager, by switching between the two character
 * objects each time this component is enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSevenManager : MonoBehaviour{

	public GameObject jhonny;
	public GameObject tania;

	private string patiantName;

	private void OnEnable(){ 
		patiantName = GameManager.Instance.choosenPlayerName;
		ActivePatiant(patiantName);
	}

	/// <summary>
	/// Activs the patiant given his name accodring to his name
	/// </summary>
	/// <param name="patiantName">Patiant name.</param>
	private void ActivePatiant(string patiantName){
		
		// Only the exact names Jhony and Tania switch objects; any other non-empty name leaves
		// both as they were set in the scene.
		if(!string.IsNullOrEmpty(patiantName)){
			if (patiantName == "Jhony") {
				jhonny.SetActive (true);
				tania.SetActive (false);
			} else if (patiantName == "Tania") {

				jhonny.SetActive (false);
				tania.SetActive (true);

			}
		}else{
			Debug.LogError("Send The Patiant Name From ChoosePlayer Scene");
		}




	}
}
