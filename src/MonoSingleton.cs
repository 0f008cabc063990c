/*
 * Keeps the first T found among active objects in a static field and searches again once that one
 * compares equal to null.
 */
using UnityEngine;

/// <summary>
/// 单例组件的基类:Instance返回场景中存活的T,切换场景后旧的被销毁就找新场景里的
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T 实例;

    public static T Instance
    {
        get
        {
            if (实例 == null)
            {
                实例 = FindObjectOfType<T>();
            }
            return 实例;
        }
    }
}
