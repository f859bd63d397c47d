/*
 * Static transform helpers: destroy all children of a node, list all descendants depth-first, and
 * lay out evenly spaced points on a horizontal circle.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 节点查找工具
/// </summary>
public class HKFindTools
{
    public static void DestoryAllChildren(Transform _parent)
    {
        // Destroy takes effect at the end of the frame, so childCount and the children stay
        // unchanged until then.
        for (int i = _parent.childCount - 1; i >= 0; i--)
        {
            GameObject.Destroy(_parent.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// 所有子孙节点(不含自己)
    /// </summary>
    public static List<Transform> GetAllChildren(Transform _parent)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < _parent.childCount; i++)
        {
            Transform child = _parent.GetChild(i);
            list.Add(child);
            // Pre-order: each child comes right before its whole subtree.
            list.AddRange(GetAllChildren(child));
        }
        return list;
    }

    /// <summary>
    /// 以 _center 为圆心、_radius 为半径的圆上均匀取 _count 个点
    /// </summary>
    public static List<Vector3> GetPosInRange(Vector3 _center, int _radius, int _count)
    {
        List<Vector3> list = new List<Vector3>();
        for (int i = 0; i < _count; i++)
        {
            // The angle step is 2π/_count on the XZ plane, e.g. count 4 and radius 2 around the
            // origin give (2,0,0), (0,0,2), (-2,0,0), (0,0,-2) up to float rounding. A count of 0
            // or less returns an empty list.
            double a = System.Math.PI * 2 * i / _count;
            list.Add(_center + new Vector3((float)System.Math.Cos(a) * _radius, 0, (float)System.Math.Sin(a) * _radius));
        }
        return list;
    }
}
