using UnityEngine;
using UnityEngine.UI;

public class LoadPreviousScore : MonoBehaviour {

   // This Class Is For Loading previousScore
	private void OnEnable()
	{
        // Keeps the score label matching the saved points when a scene opens.
        GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();
    }
}
