/*
 * Plays the button sound before loading a scene by build index, and shows the exit confirmation
 * canvas on request.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnClickButtonsManager : MonoBehaviour {
    public GameObject ExitCanvas;

   
   
    public void OnClickGoToLevelNumber(int levelNum){
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);

        SceneManager.LoadScene(levelNum);
    }

    public void OnClickExitGame(){
        ExitCanvas.SetActive(true);
    }



}
