/*
 * Hides the Tania lock button when exactly three videos are saved, and opens the lock canvas on
 * click.
 */
using UnityEngine;

public class OnClickLoadVideo : MonoBehaviour {

	public GameObject canvasLock;

	public GameObject btnLockTania;  

	private void OnEnable()	{
		
		int videocount = PlayerPrefs.GetInt("VideoCount");

		if(videocount == 3){
			btnLockTania.SetActive(false);
		}
	}


	public void OnClickActiveCanvasLock(){
		canvasLock.SetActive(true);
	}
}
