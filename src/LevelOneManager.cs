/*
 * Places the patient chosen earlier when the level starts: OnEnable reads the chosen name from
 * GameManager, and ActivePatiant snaps that character to its stored position while shifting the
 * other to x = -38.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelOneManager : MonoBehaviour {

    public GameObject jhonny;
    public GameObject tania;

    string patiantName;

    private void OnEnable()
    {
        patiantName = GameManager.Instance.choosenPlayerName;
        ActivePatiant(patiantName);
    }

    void ActivePatiant(string patiantName)
    {
        // A non-empty name other than Jhony or Tania moves neither character; only an empty or
        // null name logs the error.
        if (!string.IsNullOrEmpty(patiantName))
        {
            if (patiantName == "Jhony")
            {
                jhonny.transform.DOMove(GameManager.Instance.JhonyPosOnLoadLeve, 0);
                tania.transform.DOMoveX(-38, 0);
            }else if(patiantName == "Tania")
            {
                tania.transform.DOMove(GameManager.Instance.taniaPosOnLoadLeve, 0);
                jhonny.transform.DOMoveX(-38, 0);
            }
        }
        else
        {
            Debug.LogError("Send The Patiant Name From ChoosePlayer Scene");
        }
    }
}
