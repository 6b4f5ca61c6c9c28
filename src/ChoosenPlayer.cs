using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChoosenPlayer : MonoBehaviour{
    public GameObject loadingImage;



    /// <summary>
    /// When On Click On Jhony Or Tania
    /// Will Fire This Method
    /// </summary>
    /// <param name="playerName">Player name.</param>
    public void OnClickPlayerChoose(string playerName){              
        // Choosing a patient starts a new game, so the saved points reset to 0.
        PlayerPrefs.SetInt("Points", 0);
                
        SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);
        // An empty name keeps the previous choice and only logs an error.
        if(!string.IsNullOrEmpty(playerName)){
            GameManager.Instance.choosenPlayerName = playerName;
        }else{
            Debug.LogError("Please Mention The Name Of Player");
        }


    }


    /// <summary>
    /// When Click On Button Go To Surgical Site For Exmple
    /// </summary>
    /// <param name="levelNum">Level number.</param>
    public void OnClickGoToLevelNumber(int levelNum){

        // The loading image shows first, then the scene loads after a fixed 5-second wait.
        EnableLoadingImage();
        StartCoroutine(Co_LoadNextLevel(levelNum));    
    }
   

    /// <summary>
    /// ActivTe Loading Image
    /// </summary>
    public void EnableLoadingImage(){
        loadingImage.SetActive(true);
    }


    /// <summary>
    /// This Courtion When Called Will Wait
    /// 5 Till Loading Next Level
    /// </summary>
    private IEnumerator Co_LoadNextLevel(int levelNum){
        
        yield return new WaitForSeconds(5);
        SceneManager.LoadScene(levelNum);
    }
}
