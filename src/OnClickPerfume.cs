using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Counts taps on the perfume and fades the bad mouth over three taps: alpha 0.5, then 0.2, then 0.
/// </summary>
public class OnClickPerfume : MonoBehaviour {

	/* * * * * * * * * * * * * * * * * * * * * * * * * * 
 	 * This class Has Int that record the click of user*
	 * when he touch the perfume then *fumer sound will *
	 * be   played and clickRecord is also increased    *
	 * * * * * * * * * * * * * * * * * * * * * * * * * */

    int clickRecord;
    public void OnClickPerfumeButton() {
        SoundManager.instance.PlaySingle(SoundManager.instance.PerfumeMusic);
        
        
        // This activ when user first time touch the perfume 
        if (clickRecord == 0) {
            ExampleManagerLevel6.sharedManager.PerfumeBadMouth.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);

        }
        
        // This activ when user secound time touch the perfume 
        else if (clickRecord == 1) {
            ExampleManagerLevel6.sharedManager.PerfumeBadMouth.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.2f);

        }


        // This activ when user third time touch the perfume 
        else if(clickRecord == 2) {
            // The third tap ends the step; later taps still play the sound and raise clickRecord
            // but match no branch.
            ExampleManagerLevel6.sharedManager.PerfumeBadMouth.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0f);
           
            Destroy(ExampleManagerLevel6.sharedManager.PerfumeMouthHint);
            // Disabling the button stops further taps from counting once the perfume returns to
            // its old position.
            ExampleManagerLevel6.sharedManager.Perfume.GetComponent<tk2dButton>().enabled = false;
            ExampleManagerLevel6.sharedManager.Perfume.transform.DOLocalMove( GameManager.Instance.oldPosPerfume, 0.5f);
            
            // Adds 10 points, so after the spoon and perfume steps the total is 20.
            PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 10);
            GameObject.Find("ButtonsCanvas/Panel/Image/TxtScore").GetComponent<Text>().text = PlayerPrefs.GetInt("Points").ToString();

             // Unlocks the magnifying glass as the next step.
             ExampleManagerLevel6.sharedManager.MagnifyingGlass.AddComponent<DragLevelSix>();
             ExampleManagerLevel6.sharedManager.MagnifyingGlassHint.SetActive(true);
             ExampleManagerLevel6.sharedManager.MagnifyingGlassTextHint.SetActive(true);
        }
        clickRecord++;
    }
    
}
