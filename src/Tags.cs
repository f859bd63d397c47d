using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// tag 查找工具
/// </summary>
public class Tags
{
    /// <summary>
    /// _root 下(不含自己，含未激活的) tag 为 _tag 的所有子物体
    /// </summary>
    public static List<GameObject> FindChildrenWithTag(GameObject _root, string _tag)
    {
        List<GameObject> list = new List<GameObject>();
        foreach (Transform t in _root.GetComponentsInChildren<Transform>(true))
        {
            if (t.gameObject != _root && t.gameObject.tag == _tag)
            {
                list.Add(t.gameObject);
            }
        }
        return list;
    }
}
