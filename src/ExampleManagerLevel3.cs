/*
 * Holds the third level's scene references in inspector fields and exposes the instance through a
 * static property, so the collider and completion scripts reach these objects through
 * sharedManager instead of needing their own links.
 */
using UnityEngine;

public class ExampleManagerLevel3 : MonoBehaviour {
    /// <summary>
    /// Backing cache for sharedManager, passed by reference so the helper can store the instance
    /// into it.
    /// </summary>
    private static ExampleManagerLevel3 _sharedManager;

    [Header("Injection Functionality")]
    [Space(10)]
    public GameObject Injection;
    public GameObject InjectionHint;
    public GameObject InjectionTextHint;
    public GameObject InjectionMouthHint;
    public GameObject leftInjectionMouthHint;
    public GameObject rightInjectionMouthHint;
    public GameObject leftTransparentRedGerm;
    public GameObject rightTransparentRedGerm;

    [Header("Medicine Functionality")]
    [Space(10)]
    public GameObject Medicine;
    public GameObject MedicineHint;
    public GameObject MedicineTextHint;
    public GameObject MedicineMouthHint;
    public GameObject MedicineBL;
    public GameObject MedicineTR;
    public GameObject PesteryGerm;

    [Header("Fish Functionality")]
    [Space(10)]
    public GameObject Fish;
    public GameObject FishHint;
    public GameObject FishTextHint;
    public GameObject FishMouthHint;
    public GameObject FishSkeletonGerm;
    public GameObject FishBL;
    public GameObject FishTR;
    public GameObject FishTray;
    /// <summary>
    /// FishCollider enables this object's MeshRenderer when the picked fish reaches the tray.
    /// </summary>
    public GameObject FishSkelTray;
    public GameObject ClipForFish;

    [Header("Flash Light Functionality")]
    [Space(10)]

    [Header("Jhony Germs Functionality")]
    [Space(10)]
    public GameObject germsAll;

    public static ExampleManagerLevel3 sharedManager
    {
        get { return MonoBehaviourUtility.GetManager<ExampleManagerLevel3>(ref _sharedManager); }
    }








}
