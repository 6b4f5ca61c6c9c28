/*
 * Holds scene objects set in the inspector for the brush, clip, cotton and flash light tools, each
 * with its hint and BL/TR objects, plus a germs root, and exposes one instance through
 * sharedManager.
 */
using UnityEngine;

public class ExampleManagerLevel2 : MonoBehaviour
{
    [Header("Brush Functionality")]
    [Space(10)]
    public GameObject Brush;
    public GameObject BrushHint;
    public GameObject BrushTextHint;
    public GameObject BrushMouthHint;
    public GameObject BrushBL;
    public GameObject BrushTR;

    [Header("Clip Functionality")]
    [Space(10)]
    public GameObject Clip;
    public GameObject ClipHint;
    public GameObject ClipTextHint;
    /// <summary>
    /// Unlike the other tools, the clip has separate left and right mouth hints and separate left
    /// and right BL/TR pairs, one for each side.
    /// </summary>
    public GameObject leftClipMouthHint;
    public GameObject rightClipMouthHint;
    public GameObject leftClipBL;
    public GameObject leftClipTR;

    public GameObject rightClipBL;
    public GameObject rightClipTR;

    [Header("Cotton Functionality")]
    [Space(10)]
    public GameObject Cotton;
    public GameObject CottonHint;
    public GameObject CottonTextHint;
    public GameObject CottonMouthHint;
    public GameObject CottonBL;
    public GameObject CottonTR;

    [Header("Flash Light Functionality")]
    [Space(10)]
    public GameObject FlashLight;
    public GameObject FlashLightHint;
    public GameObject FlashLightTextHint;
    public GameObject FlashLightMouthHint;
    public GameObject FlashLightBL;
    public GameObject FlashLightTR;

    [Header("Jhony Germs Functionality")]
    [Space(10)]
    public GameObject germsAll;

    private static ExampleManagerLevel2 _sharedManager;

    public static ExampleManagerLevel2 sharedManager
    {
        get
        {
            // This uses the same lookup as ExampleManager: the scene instance is found on first
            // use, or an empty one whose references are all null is created if none exists.
            return MonoBehaviourUtility.GetManager<ExampleManagerLevel2>(ref _sharedManager);
        }
    }
}
