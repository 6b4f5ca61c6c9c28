/*
 * Button handlers for the game-over panel. Retry and next level both play the button sound and
 * then load the scene at the build index they are given. A third handler clears the shared
 * magnifying flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverCanvasManager : MonoBehaviour
{
    public void OnClickRetry(int levelNum)
    {
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);
        SceneManager.LoadScene(levelNum);
    }

    public void OnClickNextLevel(int levelNum)
    {
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);
        SceneManager.LoadScene(levelNum);
    }

    public void OnClickResetVariables()
    {
        GameManager.Instance.isMagnifyingWorkStarts = false;
    }
}
