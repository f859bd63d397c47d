/*
 * Plain ScriptableObject holding the mercenary halo rows in Datas, with no lookup logic of its
 * own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵光环表资源
/// </summary>
public class HKTableMercenHalo : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/mercen_halo";

    public List<HKMercenHalo> Datas = new List<HKMercenHalo>();
}
