using UnityEngine;

/// <summary>
/// The one instance of T, made on its own GameObject the first time it is asked for.
/// </summary>
public class LMMonoSingleton<T> : MonoBehaviour where T : LMMonoSingleton<T>
{
    private static T mInstance;

    public static T GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameObject(typeof(T).Name).AddComponent<T>();
        }
        return mInstance;
    }
}
