using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表资源基类, 子类用 GetDatas 交出表里的行(基类没有行)
/// </summary>
public class HKScriptableObject<T> : ScriptableObject
{
    protected virtual List<T> GetDatas()
    {
        return new List<T>();
    }
}
