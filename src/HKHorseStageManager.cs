/*
 * Groups the horse stage table by horse id and keeps each horse's rows sorted by horse_stage, so a
 * stage number maps to a list position. Each row is parsed with parseParam as it loads, and the
 * finish callback runs only after a non-empty load. Lookups treat stage n as index n - 1, the list
 * length as the highest stage, and the last row as the top-stage data. This relies on each horse's
 * stages running 1, 2, 3 and so on without gaps.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 坐骑升阶表 管理器
/// </summary>
public class HKHorseStageManager : HKSingletonMonoBehaviour<HKHorseStageManager>
{
    /// <summary>
    /// 坐骑升阶数据  Key是坐骑表ID  HorseId
    /// </summary>
    private readonly Dictionary<int, List<TableHorseStageModel>> horsetStageDic = new Dictionary<int, List<TableHorseStageModel>>();

    // 无人预先加载时, 单例建立时加载
    protected override void Awake() { base.Awake(); LoadAllData(); }

    /// <summary>
    /// 加载数据
    /// </summary>
    public void LoadAllData(Action _loadFinishEvent = null)
    {
        if (string.IsNullOrEmpty(HKTableHorseStageModel.TABLE_PATH))
        {
            return;
        }

        horsetStageDic.Clear();

        HKTableHorseStageModel dataBase = (HKTableHorseStageModel)HKResLoad.GetInstance().LoadConfig("horse_stage");

        if (dataBase == null)
        {
            //在工程表加载解析前使用resource方法加载
            dataBase = UnityEngine.Resources.Load<HKTableHorseStageModel>(HKTableHorseStageModel.TABLE_PATH);
        }
        // An empty table is handled the same way as a failed load, so the callback does not run.
        if (dataBase == null || dataBase.Datas.Count <= 0)
        {
            HKDebug.Log("无法加载技能对象");
            return;
        }

        foreach (var item in dataBase.Datas)
        {
            item.parseParam();
            List<TableHorseStageModel> modeList;
            if (!horsetStageDic.TryGetValue(item.id, out modeList))
            {
                modeList = new List<TableHorseStageModel>();
                horsetStageDic.Add(item.id, modeList);
            }           
            // Rows that share an id are collected into one list rather than replacing each other.
            modeList.Add(item);
            //根据阶数进行升序排列
            modeList.Sort((TableHorseStageModel s1, TableHorseStageModel s2) =>
            {
                // Orders by horse_stage ascending. The list is re-sorted after every add, so it
                // stays ordered at each step; for example, rows arriving with stages 3, 1, 2 end
                // up as 1, 2, 3.
                if (s1.horse_stage > s2.horse_stage)
                {
                    return 1;
                }
                else if (s1.horse_stage == s2.horse_stage)
                {
                    return 0;
                }
                return -1;
            });
        }
        HKDebug.Log("坐骑升阶数据读取完成 Count = " + horsetStageDic.Count);
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 根据坐骑ID 和阶数等级  ，获取升阶表对象
    /// </summary>
    public TableHorseStageModel GetHorseStageById(int _id, int _horse_stage)
    {
        List<TableHorseStageModel> tModel ;
        // The stage must lie in 1..Count. For example, with three stages, stage 3 returns index 2,
        // while stage 0 or 4 logs a message and returns null.
        if (horsetStageDic.TryGetValue(_id, out tModel) && _horse_stage > 0 && _horse_stage <= tModel.Count)
        {
            return tModel[_horse_stage - 1];
        }
        else
        {
            HKDebug.LogOrange("没找到：id = " + _id+" 阶数= "+_horse_stage);
            return null;
        }
    }
    /// <summary>
    /// 根据坐骑ID 获取坐骑当前最大阶数
    /// </summary>
    public int GetHorseStageMaxStageById(int _id)
    {
         List<TableHorseStageModel> tModel;
        if (horsetStageDic.TryGetValue(_id, out tModel))
        {
            // The count stands for the highest stage because stages start at 1 with no gaps.
            return tModel.Count;
        }
        else
        {
            HKDebug.LogMagenta("获取坐骑最大阶数失败 id = " + _id);
            return 0;
        }
    }
    /// <summary>
    /// 根据坐骑ID 获取当前坐骑的最大阶数相关数据
    /// </summary>
    public TableHorseStageModel GetMaxStageDataById(int _id)
    {
        List<TableHorseStageModel> tModel;
        if (horsetStageDic.TryGetValue(_id, out tModel))
        {
            // After the ascending sort, the last element is the highest stage.
            return horsetStageDic[_id][tModel.Count - 1];
        }
        else
        {
            HKDebug.LogMagenta("获取坐骑最大阶数失败 id = " + _id);
            return null;
        }
    }

    /// <summary>
    /// 根据坐骑ID 判断阶数是否已达最大阶数
    /// </summary>
    public bool IsHorseStageMaxLevel(int _id ,int _horse_stage)
    {
        List<TableHorseStageModel> tModel;
        if (horsetStageDic.TryGetValue(_id, out tModel))
        {
            // Compares against the highest row's horse_stage value, not against the count; an
            // unknown id gives false.
            return _horse_stage == tModel[tModel.Count - 1].horse_stage;
        }
        else
        {
            HKDebug.LogMagenta("获取坐骑最大阶数失败 id = " + _id);
            return false ;
        }
    }


}
