/*
 * Loads the window path table into a dictionary keyed by window type and answers lookups from it.
 * LoadAllData tries HKResLoad.LoadConfig first and falls back to Resources.Load; if both fail it
 * logs and returns without calling _onLoad. The dictionary is cleared before refilling, null rows
 * are skipped and the first row for a repeated window type wins. getModelByType loads on demand
 * whenever the dictionary is empty and returns null for unknown types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 窗口数据管理类,目前只返回路径
/// </summary>
public class HKUIWindowDataManager : HKSingletonMonoBehaviour<HKUIWindowDataManager>
{
    public Dictionary<HKUIDefine.WindowType, WindowModel> Datas = new Dictionary<HKUIDefine.WindowType, WindowModel>();
    public void LoadAllData(Action _onLoad = null)
    {
        if (string.IsNullOrEmpty("DataBaseTables/HKUIWindowesPathTable"))
        {
            HKDebug.Log("窗口数据为空");
            return;
        }
        HKUIWindowesPathTable item = (HKUIWindowesPathTable)HKResLoad.GetInstance().LoadConfig("HKUIWindowesPathTable");
        if (item == null)
        {
            item = Resources.Load<HKUIWindowesPathTable>("DataBaseTables/HKUIWindowesPathTable");
        }
        if (null == item)
        {
            HKDebug.Error("找不到窗口数据表");
            return;
        }
        Datas.Clear();
        if (null != item && item.Datas.Count > 0)
        {
            for (int i = 0; i < item.Datas.Count; i++)
            {
                WindowModel tempModel = item.Datas[i];
                if (tempModel == null)
                {
                    continue;
                }
                if (!Datas.ContainsKey(tempModel.WindowType))
                {
                    Datas.Add(tempModel.WindowType, tempModel);
                }
            }
        }
        if (_onLoad != null)
        {
            _onLoad();
        }
    }

    public WindowModel getModelByType(HKUIDefine.WindowType _type)
    {
        // An empty table leaves Datas empty, so each lookup then reloads.
        if (Datas.Count == 0)
        {
            LoadAllData();
        }
        if (Datas.ContainsKey(_type))
        {
            return Datas[_type];
        }
        return null;
    }
}
