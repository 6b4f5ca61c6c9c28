/*
 * Keeps the gems root object in a single instance that survives scene loads and is reached through
 * sharedManager.
 */
using UnityEngine;

public class ExampleManagerShared : MonoBehaviour
{
    [Header("Gems Functionality")]
    [Space(10)]
    public GameObject AllGems;

    private static ExampleManagerShared _sharedManager;

    public static ExampleManagerShared sharedManager
    {
        get
        {
            return MonoBehaviourUtility.GetManager<ExampleManagerShared>(ref _sharedManager);
        }
    }

    /// <summary>
    /// The first instance to wake claims the static field and is kept across scene loads, and any
    /// later copy destroys its own GameObject.
    /// </summary>
    private void Awake()
    {
        if (_sharedManager == null)
        {
            _sharedManager = this;
        }
        else if (_sharedManager != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }
}
