using UnityEngine;

/// <summary>
/// Base of the managers: one instance of T, made on first use on an object of its own under
/// "MonoSingletonRoot", which is kept across scene loads.
/// </summary>
public class LMMonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T sInstance;

    public static T GetInstance()
    {
        if (sInstance == null)
        {
            GameObject root = GameObject.Find("MonoSingletonRoot");
            if (root == null)
            {
                root = new GameObject("MonoSingletonRoot");
                DontDestroyOnLoad(root);
            }
            GameObject go = new GameObject(typeof(T).Name);
            go.transform.SetParent(root.transform);
            sInstance = go.AddComponent<T>();
        }
        return sInstance;
    }

    /// <summary>The instance if one has been made, else null.</summary>
    public static T GetInstanceWithoutCreate()
    {
        return sInstance;
    }
}
