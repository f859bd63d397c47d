/*
 * Caches one instance per T. The first object to run Awake claims the slot, and GetInstance
 * creates a new GameObject named after T when no instance is alive.
 */
using UnityEngine;

/// <summary>
/// 单例MonoBehaviour基类: GetInstance 返回存活的实例(场景里已有的在 Awake 时登记),
/// 没有就新建一个同名GameObject挂上组件
/// </summary>
public class HKSingletonMonoBehaviour<T> : MonoBehaviour where T : HKSingletonMonoBehaviour<T>
{
    private static T instance;

    public static T GetInstance()
    {
        // Unity's null check also catches a destroyed instance, which is then replaced.
        if (instance == null)
        {
            instance = new GameObject(typeof(T).Name).AddComponent<T>();
        }
        return instance;
    }

    protected virtual void Awake()
    {
        if (instance == null)
        {
            instance = (T)this;
        }
    }
}
