/*
 * Loads the trial model table into a dictionary keyed by id, first through HKResLoad and then from
 * Resources at TABLE_PATH. A lookup loads the table on first use while the dictionary is empty.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 试炼之地模板表管理器
/// </summary>
public class HKShiLianModelManager : HKSingletonMonoBehaviour<HKShiLianModelManager>
{
    private readonly Dictionary<int, Table_ShilianModel> datas = new Dictionary<int, Table_ShilianModel>();

    public void LoadAllData(Action _loadFinishEvent = null)
    {
        datas.Clear();
        HKTableShilianModel table = (HKTableShilianModel)HKResLoad.GetInstance().LoadConfig("shilian_model");
        if (table == null)
        {
            table = UnityEngine.Resources.Load<HKTableShilianModel>(HKTableShilianModel.TABLE_PATH);
        }
        if (table == null)
        {
            HKDebug.Log("无法加载试炼之地表");
            // On failure the finish callback is not called and the dictionary stays empty, so each
            // later lookup tries the load again.
            return;
        }
        foreach (Table_ShilianModel item in table.Datas)
        {
            // Assignment through the indexer, so a later row with the same id replaces an earlier
            // one.
            datas[item.id] = item;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public Table_ShilianModel GetShiLianModelById(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        Table_ShilianModel model;
        // An unknown id leaves model at its default value.
        datas.TryGetValue(_id, out model);
        return model;
    }
}
