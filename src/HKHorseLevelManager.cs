/*
 * Loads the horse level table when the singleton wakes, keyed by level, with Resources as the
 * fallback when the config loader returns nothing. Both getters return null when they have nothing
 * to give: GetHorseLevelAll for an empty table, and GetHorseLevelTableById for an unknown level.
 */
using System;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// 坐骑等级表管理器
/// </summary>
public class HKHorseLevelManager : HKSingletonMonoBehaviour<HKHorseLevelManager>
{
    /// <summary>
    /// 坐骑等级数据
    /// </summary>
    private readonly Dictionary<int, TableHorseLevelModel> datas = new Dictionary<int, TableHorseLevelModel>();

    // 无人预先加载时, 单例建立时加载
    protected override void Awake() { base.Awake(); LoadAllData(); }

    /// <summary>
    /// 加载数据
    /// </summary>
    public void LoadAllData(Action _loadFinishEvent = null)
    {
        if (string.IsNullOrEmpty(HKTableHorseLevelModel.TABLE_PATH))
        {
            return;
        }

        // Clearing first makes a reload possible; if both loads then fail, the dictionary stays
        // empty.
        datas.Clear();

        HKTableHorseLevelModel dataBase = (HKTableHorseLevelModel)HKResLoad.GetInstance().LoadConfig("horse_level");

        if (dataBase == null)
        {
            //在工程表加载解析前使用resource方法加载
            dataBase = UnityEngine.Resources.Load<HKTableHorseLevelModel>(HKTableHorseLevelModel.TABLE_PATH);
        }

        if (dataBase == null)
        {
            HKDebug.Log("无法加载技能对象");
            return;
        }

        foreach (var item in dataBase.Datas)
        {
            // Keys are levels, so GetHorseLevelTableById expects a level value; a repeated level
            // makes Add throw.
            datas.Add(item.level, item);
        }
    }

    /// <summary>
    /// 获取坐骑表格
    /// </summary>
    public List<TableHorseLevelModel> GetHorseLevelAll()
    {
        if (datas.Count > 0)
        {
            return datas.Values.ToList();
        }

        return null;
    }

    /// <summary>
    /// 根据等级获取数据
    /// </summary>
    public TableHorseLevelModel GetHorseLevelTableById(int id)
    {
        if (datas.ContainsKey(id))
        {
            return datas[id];
        }
        return null;
    }
}
