/*
 * Loads the mercenary upgrade table into a level-to-experience map and sums it to get the total
 * experience a mercenary has built up on reaching a level. The sum loads the table itself when the
 * map is empty.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 佣兵升级经验表管理器
/// </summary>
public class HKMercenModelUpgradeManager : HKSingletonMonoBehaviour<HKMercenModelUpgradeManager>
{
    /// <summary>
    /// Keyed by level; if the table repeats a level, the last row's experience is kept.
    /// </summary>
    private readonly Dictionary<int, int> levelExps = new Dictionary<int, int>();

    public void LoadAllData(Action _loadFinishEvent = null)
    {
        levelExps.Clear();
        HKTableMercenModelUpgrade table = (HKTableMercenModelUpgrade)HKResLoad.GetInstance().LoadConfig("mercen_upgrade");
        if (table == null)
        {
            table = UnityEngine.Resources.Load<HKTableMercenModelUpgrade>(HKTableMercenModelUpgrade.TABLE_PATH);
        }
        if (table == null)
        {
            HKDebug.Log("无法加载佣兵升级表");
            return;
        }
        foreach (HKMercenModelUpgrade item in table.Datas)
        {
            levelExps[item.level] = item.exp;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 到达 _level 级时已累计的经验: 1级到 _level-1 级每级所需经验之和
    /// </summary>
    public int GetLevelBasicsExp(int _level)
    {
        if (levelExps.Count == 0)
        {
            LoadAllData();
        }
        int sum = 0;
        foreach (KeyValuePair<int, int> item in levelExps)
        {
            // Adds every level below _level. For example, rows 1:100, 2:200 and 3:300 with _level
            // 3 give 300.
            if (item.Key < _level)
            {
                sum += item.Value;
            }
        }
        return sum;
    }
}
