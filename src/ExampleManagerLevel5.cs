/*
 * Holds level five's scene references for the cream, ice, tissue, water-sucker and germ steps,
 * grouped under Inspector headers. LevelFiveOnCompleteManager reaches them through the shared
 * instance to show hints, destroy objects and add drag components.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class ExampleManagerLevel5 : MonoBehaviour
{
    [Header ("Cream Functionality")]
    [Space (10)]

    public GameObject Cream;
    public GameObject CreamHint;
    public GameObject CreamTextHint;
    public GameObject CreamMouthHintLeft;
    public GameObject CreamMouthHintRight;
    /// <summary>
    /// Each pair is cleared one side at a time by the matching clock handler.
    /// </summary>
    public GameObject leftCreamDrop, rightCreamDrop;
    public GameObject leftOrangeGerm, rightOrangeGerm;
    /// <summary>
    /// Shown at a fixed spot while the cream works and moved to x 20 when its needle animation
    /// ends.
    /// </summary>
    public GameObject clock;

    [Header ("Ice Functionality")]
    [Space (10)]
    public GameObject Ice;
    public GameObject IceHint;
    public GameObject IceTextHint;
    public GameObject IceMouthHint;
    public GameObject IceBL;
    public GameObject IceTR;
    public GameObject Water;

    [Header ("Tissue Functionality")]
    [Space (10)]
    public GameObject Tissue;
    public GameObject TissueHint;
    public GameObject TissueTextHint;
    public GameObject TissueMouthHint;
    public GameObject TissueBL;
    public GameObject TissueTR;

    [Header ("Water Sucker Functionality")]
    [Space (10)]
    public GameObject WaterSucker;
    public GameObject WaterSuckerHint;
    public GameObject WaterSuckerTextHint;
    public GameObject WaterSuckerMouthHint;
    public GameObject WaterSuckerBL;
    public GameObject WaterSuckerTR;

    [Header ("Jhony Germs Functionality")]
    [Space (10)]
    public GameObject germsAll;

    /// <summary>
    /// Passed by ref to GetManager, which can therefore store the resolved instance in it.
    /// </summary>
    private static ExampleManagerLevel5 _sharedManager;
    public static ExampleManagerLevel5 sharedManager
    {
        get{ 
            return MonoBehaviourUtility.GetManager<ExampleManagerLevel5> (ref _sharedManager);
        }
    }
}
