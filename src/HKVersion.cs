/*
 * Stores a list of asset-content entries as a ScriptableObject asset.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一种资源的版本文件: 其中每个资源包一条记录
/// </summary>
public class HKVersion : ScriptableObject
{
    public List<HKAssetContentItem> items = new List<HKAssetContentItem>();
}
