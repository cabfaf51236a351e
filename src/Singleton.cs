using System.Linq;
using UnityEngine;

/// <summary>
/// A manager that lives as a component of the scene. Instance is the live component; one is
/// created on a new GameObject when the scene has none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectsOfType<T>().FirstOrDefault();
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return instance;
        }
    }
}
