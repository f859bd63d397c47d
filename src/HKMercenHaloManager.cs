/*
 * Keeps all halo table rows, loaded from the HKResLoad config "mercen_halo" with a Resources
 * fallback, and finds a row by halo id and level, loading lazily when nothing is held.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 佣兵光环表管理器
/// </summary>
public class HKMercenHaloManager : HKSingletonMonoBehaviour<HKMercenHaloManager>
{
    private readonly List<HKMercenHalo> datas = new List<HKMercenHalo>();

    public void LoadAllData(Action _loadFinishEvent = null)
    {
        // Clearing first keeps a reload from duplicating rows; on failure the list stays empty and
        // the callback is not invoked.
        datas.Clear();
        HKTableMercenHalo table = (HKTableMercenHalo)HKResLoad.GetInstance().LoadConfig("mercen_halo");
        if (table == null)
        {
            table = UnityEngine.Resources.Load<HKTableMercenHalo>(HKTableMercenHalo.TABLE_PATH);
        }
        if (table == null)
        {
            HKDebug.Log("无法加载佣兵光环表");
            return;
        }
        datas.AddRange(table.Datas);
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 光环id和等级对应的一行; 没有(未获得或已满级)返回null
    /// </summary>
    public HKMercenHalo GetMercenHaloById(int _haloId, int _level)
    {
        if (datas.Count == 0)
        {
            // If loading failed before, every lookup tries to load again.
            LoadAllData();
        }
        // Find returns the first match, or null when none exists.
        return datas.Find(h => h.halo_id == _haloId && h.halo_level == _level);
    }
}
