/*
 * Holds scene objects set in the inspector for the water shower, water sucker, mouth opener and
 * flash light tools, plus a germs root, and hands out one instance through sharedManager. Each
 * tool has hint, text hint, mouth hint, BL and TR objects, and the mouth opener also has a female
 * mouth hint and a tap hint. The class has no behaviour of its own.
 */
using UnityEngine;

public class ExampleManager : MonoBehaviour
{
    [Header("Water Shower Functionality")]
    [Space(10)]
    public GameObject WaterShower;
    public GameObject Water;
    public GameObject WaterShowerHint;
    public GameObject WaterShowerTextHint;
    public GameObject WaterShowerMouthHint;
    public GameObject WaterShowerBL;
    public GameObject WaterShowerTR;

    [Header("Water Sucker Functionality")]
    [Space(10)]
    public GameObject WaterSucker;
    public GameObject WaterSuckerHint;
    public GameObject WaterSuckerTextHint;
    public GameObject WaterSuckerMouthHint;
    public GameObject WaterSuckerBL;
    public GameObject WaterSuckerTR;

    [Header("Mouth Opener Functionality")]
    [Space(10)]
    public GameObject MouthOpener;
    public GameObject MouthOpenerHint;
    public GameObject MouthOpenerTextHint;
    public GameObject MouthOpenerMouthHint;
    public GameObject MouthOpenerMouthHintFemale;
    public GameObject MouthOpenerBL;
    public GameObject MouthOpenerTR;
    public GameObject MouthOpenerTapHint;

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

    private static ExampleManager _sharedManager;

    public static ExampleManager sharedManager
    {
        get
        {
            // The first access searches the scene for an ExampleManager. If there is none, it adds
            // one to a new GameObject, and every reference on it is null. After a scene unload the
            // destroyed instance compares equal to null, so the next access searches again.
            return MonoBehaviourUtility.GetManager<ExampleManager>(ref _sharedManager);
        }
    }
}
