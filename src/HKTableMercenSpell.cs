/*
 * Plain ScriptableObject holding the mercenary spell rows in Datas, with no lookup logic of its
 * own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵技能表资源
/// </summary>
public class HKTableMercenSpell : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/mercen_spell";

    public List<HKMercenSpellModel> Datas = new List<HKMercenSpellModel>();
}
