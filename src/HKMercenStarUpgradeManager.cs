/*
 * Loads the star-up cost table into a list and finds the row for a grade and current star. The
 * first lookup loads the table if it is empty.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 佣兵升星表管理器
/// </summary>
public class HKMercenStarUpgradeManager : HKSingletonMonoBehaviour<HKMercenStarUpgradeManager>
{
    private readonly List<Table_MercenStarUpgradeModel> datas = new List<Table_MercenStarUpgradeModel>();

    public void LoadAllData(Action _loadFinishEvent = null)
    {
        datas.Clear();
        HKTableMercenStarUpgrade table = (HKTableMercenStarUpgrade)HKResLoad.GetInstance().LoadConfig("mercen_star_upgrade");
        if (table == null)
        {
            table = UnityEngine.Resources.Load<HKTableMercenStarUpgrade>(HKTableMercenStarUpgrade.TABLE_PATH);
        }
        if (table == null)
        {
            HKDebug.Log("无法加载佣兵升星表");
            return;
        }
        // Rows are kept in table order rather than keyed.
        datas.AddRange(table.Datas);
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 品阶和当前星级对应的升星消耗
    /// </summary>
    public Table_MercenStarUpgradeModel GetMercenStarUpgradeModel(int _grade, int _star)
    {
        if (datas.Count == 0)
        {
            // If the load fails, the list stays empty and the next lookup tries again.
            LoadAllData();
        }
        // Scans the list; with a repeated grade and star the first row wins, and no match returns
        // null.
        return datas.Find(m => m.grade == _grade && m.star == _star);
    }
}
