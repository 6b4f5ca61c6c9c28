/*
 * Confirming exit resets the saved points to zero and quits; declining hides this canvas.
 */
using UnityEngine;

public class OnClickExitCanvas : MonoBehaviour
{
    public void OnClickYesBtn()
    {
        PlayerPrefs.SetInt("Points", 0);
        Application.Quit();
    }

    public void OnClickNoBtn()
    {
        gameObject.SetActive(false);
    }
}
