/*
 * Loads the dungeon level table from the config loader, falling back to Resources, and answers
 * lookups by level. A lookup on an empty list loads first.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 地下城等级表管理器
/// </summary>
public class HKDungeonModelManager : HKSingletonMonoBehaviour<HKDungeonModelManager>
{
    private readonly List<Table_DungeonModel> datas = new List<Table_DungeonModel>();

    public void LoadAllData(Action _loadFinishEvent = null)
    {
        datas.Clear();
        // This is a direct cast, so it throws if the loader returns an object of another type.
        HKTableDungeonModel table = (HKTableDungeonModel)HKResLoad.GetInstance().LoadConfig("dungeon_model");
        if (table == null)
        {
            table = UnityEngine.Resources.Load<HKTableDungeonModel>(HKTableDungeonModel.TABLE_PATH);
        }
        if (table == null)
        {
            HKDebug.Log("无法加载地下城表");
            return;
        }
        datas.AddRange(table.Datas);
        // The finish callback is skipped when loading fails.
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 等级从1开始, 超出范围返回null
    /// </summary>
    public Table_DungeonModel GetDungeOnModelByLevel(int _level)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        // The row index is level minus one, so rows must be stored in level order starting at 1.
        // Level 3 reads datas[2]; level 0, or any level above the row count, gives null.
        return _level >= 1 && _level <= datas.Count ? datas[_level - 1] : null;
    }
}
