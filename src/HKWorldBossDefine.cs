using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 世界BOSS(泰坦远征)的数据定义
/// </summary>
public class HKWorldBossDefine
{
    /// <summary>
    /// 世界BOSS当天的信息
    /// </summary>
    public class HKWorldBossData
    {
        public int TodayBossId;         //今天的BOSS
        public int NextdayBossId;       //明天的BOSS
        public int EnterTimes;          //剩余进入次数
        /// <summary>
        /// -1 is a sentinel, so test it before comparing the value with the player's diamonds.
        /// </summary>
        public int NextNeedDamon;       //下次购买次数需要的钻石，-1 不能再买
        public int NextRebornDamon;     //下次复活需要的钻石
        public int SelfJiFen;           //自己的积分
        public List<int> DropsItems = new List<int>();  //掉落物品id
        public Vector3 BornPos;         //进入场景的出生点
    }

    /// <summary>
    /// 战斗中的一条伤害排行
    /// </summary>
    public class HKFightDamInfo
    {
        public string Name;
        public int DamNum;          //伤害值
        /// <summary>
        /// A fraction of total damage, e.g. 0.25 is a quarter; multiply by 100 for a percent.
        /// </summary>
        public float DamRadio;      //伤害占比 0~1
    }

    /// <summary>
    /// 结算信息
    /// </summary>
    public class HKGradeInfo
    {
        public List<HKGradeItem> GradeItems = new List<HKGradeItem>();
    }

    /// <summary>
    /// 结算中一名玩家的伤害占比和奖励
    /// </summary>
    public class HKGradeItem
    {
        public string Name;
        public float DamRadio;
        /// <summary>
        /// Key is the item id, value is the count.
        /// </summary>
        public List<KeyValuePair<int, int>> Items = new List<KeyValuePair<int, int>>();   //物品id, 数量
    }
}
