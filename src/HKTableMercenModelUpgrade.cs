/*
 * Plain ScriptableObject holding the mercenary upgrade experience rows in Datas, with no lookup
 * logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵升级经验表资源
/// </summary>
public class HKTableMercenModelUpgrade : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/mercen_upgrade";

    public List<HKMercenModelUpgrade> Datas = new List<HKMercenModelUpgrade>();
}
