/*
 * Loads the horse base model table when the singleton wakes, keyed by horse id, trying the config
 * loader and then Resources. GetHorseAll copies the values into a new list, or returns null when
 * the table is empty. GetHorseModelAll returns the live dictionary itself.
 */
using System;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// 坐骑基础模型表管理器
/// </summary>
public class HKHorseModelManager : HKSingletonMonoBehaviour<HKHorseModelManager>
{
    /// <summary>
    /// 坐骑基础模型数据
    /// </summary>
    private readonly Dictionary<int, TableHorseModel> datas = new Dictionary<int, TableHorseModel>();

    // 无人预先加载时, 单例建立时加载
    protected override void Awake() { base.Awake(); LoadAllData(); }

    /// <summary>
    /// 加载数据
    /// </summary>
    public void LoadAllData(Action _loadFinishEvent = null)
    {
        if (string.IsNullOrEmpty(HKTableHorseModel.TABLE_PATH))
        {
            return;
        }

        datas.Clear();

        HKTableHorseModel dataBase = (HKTableHorseModel)HKResLoad.GetInstance().LoadConfig("horse_model");

        if (dataBase == null)
        {
            //在工程表加载解析前使用resource方法加载
            dataBase = UnityEngine.Resources.Load<HKTableHorseModel>(HKTableHorseModel.TABLE_PATH);
        }

        if (dataBase == null)
        {
            HKDebug.Log("无法加载技能对象");
            return;
        }

        foreach (var item in dataBase.Datas)
        {
            // A repeated id makes Add throw, so rows before it stay loaded and the rest are
            // skipped.
            datas.Add(item.id, item);
        }
    }

    /// <summary>
    /// 获取基础模型表
    /// </summary>
    public List<TableHorseModel> GetHorseAll()
    {
        if (datas.Count > 0)
        {
            return datas.Values.ToList();
        }

        return null;
    }


    /// <summary>
    /// 获取基础表格
    /// </summary>
    public Dictionary<int, TableHorseModel> GetHorseModelAll()
    {
        // Callers get the same dictionary that LoadAllData clears and refills, so a reload changes
        // what they see.
        return datas;
    }

    /// <summary>
    /// 根据坐骑ID 获取数据
    /// </summary>
    public TableHorseModel GetHorseTableById(int id)
    {
        if (datas.ContainsKey(id))
        {
            return datas[id];
        }
        return null;
    }
}
