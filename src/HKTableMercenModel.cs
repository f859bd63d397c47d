/*
 * Plain ScriptableObject holding the mercenary template rows in Datas, with no lookup logic of its
 * own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵模板表资源
/// </summary>
public class HKTableMercenModel : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/mercen_model";

    public List<HKMercenModel> Datas = new List<HKMercenModel>();
}
