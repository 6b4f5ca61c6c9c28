/*
 * Shares a screenshot through the native share sheet. The button panel is hidden first, the sheet
 * gets fixed text and an attached screenshot, and a coroutine shows the panel again two seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using VoxelBusters.NativePlugins;

public class OnClickShare : MonoBehaviour {

   /* This Class Responsible For On Click Share (Share Screen Shot)
	*/

    public GameObject buttonPanel;


    public void OnClickShareBtn(){
        buttonPanel.SetActive(false);
        ShareScreenShot();
        ActiveButtonsPanel();
    }

	/// <summary>
	/// Shares the screen shot.
	/// </summary>
    void ShareScreenShot(){

        ShareSheet _shareSheet = new ShareSheet();




        _shareSheet.Text = "https://play.google.com/store/apps/details?id=com.solvirix.kidsthroatsurgerysimulator&hl=en";


        _shareSheet.AttachScreenShot();
        NPBinding.Sharing.ShowView(_shareSheet, FinishedSharing);

        StartCoroutine("ActiveButtonsPanel");
    }



    /// <summary>
    /// Callback passed to ShowView; it ignores the share result.
    /// </summary>
    public void FinishedSharing(eShareResult result)
    {
       
    }

    IEnumerator ActiveButtonsPanel(){
        
        yield return new WaitForSeconds(2);
        buttonPanel.SetActive(true);
    }
}
