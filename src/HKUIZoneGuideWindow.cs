/*
 * Keeps radar targets keyed by id; Add overwrites any existing entry with the same id, and Remove
 * ignores ids it does not have.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 区域指引: 记录要在雷达上指示的目标(按目标的 LocalId)
/// </summary>
public class HKUIZoneGuideWindow : HKUIWindowBase
{
    public enum RadarArrowType
    {
        Normal,
        Npc,
        Boss,
    }

    /// <summary>
    /// Each entry pairs the target transform with its arrow type.
    /// </summary>
    public Dictionary<string, KeyValuePair<Transform, RadarArrowType>> targets = new Dictionary<string, KeyValuePair<Transform, RadarArrowType>>();

    public void Add(string _id, Transform _target, RadarArrowType _type)
    {
        targets[_id] = new KeyValuePair<Transform, RadarArrowType>(_target, _type);
    }

    public void Remove(string _id)
    {
        targets.Remove(_id);
    }
}
