/*
 * Fills a static field owned by the caller with the scene's component of type T, and creates a
 * GameObject named after the type's full name if none exists.
 */
using UnityEngine;

public static class MonoBehaviourUtility
{
    public static T GetManager<T>(ref T manager) where T : MonoBehaviour
    {
        if (manager == null)
        {
            manager = (T)Object.FindObjectOfType(typeof(T));

            if (manager == null)
            {
                GameObject go = new GameObject(typeof(T).ToString());
                manager = (T)go.AddComponent(typeof(T));
            }
        }

        return manager;
    }
}
