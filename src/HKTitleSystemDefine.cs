/*
 * Title data shapes: TitleUnit joins an id with its table row, ownership, progress and expiry;
 * TitleData holds the active property and shown ids and creates units lazily.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 称号系统数据定义
/// </summary>
public class HKTitleSystemDefine
{
    /// <summary>
    /// 一个称号的获得状态
    /// </summary>
    public class TitleUnit
    {
        public int id;
        public TitleModel model;
        public bool IsGet;
        /// <summary>当前进度，-1 为不显示进度</summary>
        public int CurrentProc;
        /// <summary>剩余有效秒数和记录时的 Time.time</summary>
        public int surplusSeconds;
        public float surplusMark;

        public int MaxProc
        {
            get { return model == null ? 0 : model.condition_value; }
        }

        /// <summary>
        /// 剩余有效期文字
        /// </summary>
        public string SurPlusTime
        {
            get
            {
                // No row, no time limit or not owned all show as permanent.
                if (model == null || model.valid_time <= 0 || !IsGet)
                {
                    return "Permanent";
                }
                // Seconds left are the stored count minus the Time.time elapsed since surplusMark:
                // 100000 stored and 400 elapsed gives 99600.
                int left = Mathf.FloorToInt(surplusSeconds - (Time.time - surplusMark));
                if (left <= 0)
                {
                    return HKI18NDefine.TIME_OVERDUE;
                }
                // 99600 gives 1d 3h 40m: 99600/86400 = 1, 13200/3600 = 3, 2400/60 = 40; leftover
                // seconds are dropped.
                return string.Format("{0}d {1}h {2}m", left / 86400, left % 86400 / 3600, left % 3600 / 60);
            }
        }
    }

    /// <summary>
    /// 主角的称号数据
    /// </summary>
    public class TitleData
    {
        /// <summary>生效属性的称号</summary>
        public int CurrentPropertyID;
        /// <summary>头顶显示的称号</summary>
        public int CurrentShowTitleID;
        public Dictionary<int, TitleUnit> units = new Dictionary<int, TitleUnit>();

        /// <summary>
        /// 称号状态；没有记录的为未获得
        /// </summary>
        public TitleUnit getUnit(int _id)
        {
            TitleUnit unit;
            // Unknown ids get a new unit with progress -1 and IsGet false, cached so later calls
            // return the same object.
            if (!units.TryGetValue(_id, out unit))
            {
                unit = new TitleUnit();
                unit.id = _id;
                unit.model = HKSingletonMonoBehaviour<HKTitleDataManager>.GetInstance().GetTitleModelById(_id);
                unit.CurrentProc = -1;
                units.Add(_id, unit);
            }
            return unit;
        }
    }
}
