/*
 * Plain ScriptableObject holding the mercenary star-upgrade rows in Datas, with no lookup logic of
 * its own or any other behaviour.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵升星表资源
/// </summary>
public class HKTableMercenStarUpgrade : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/mercen_star_upgrade";

    public List<Table_MercenStarUpgradeModel> Datas = new List<Table_MercenStarUpgradeModel>();
}
