/*
 * Transformation data shapes: TurnedData keys each form by its player state and tracks unlocked
 * and used slot counts plus slot-number unlock conditions.
 */
using System.Collections.Generic;

/// <summary>
/// 变身系统数据定义
/// </summary>
public static class HKTurnedDefine
{
    /// <summary>
    /// 一种变身形态(按职业/元素)
    /// </summary>
    public class HkTurnedItem
    {
        /// <summary>
        /// Also the key in TurnedData.turnedItems, and its name is what HKTurnManager returns as a
        /// button name.
        /// </summary>
        public HKSpriteDefine.HKPlayerState state;
        public int level;
        /// <summary>已开启</summary>
        public bool IsOpen;
    }

    /// <summary>
    /// 解锁一个变身栏位的条件
    /// </summary>
    public class HkTurnedOpenCondition
    {
        public int ID;
        /// <summary>条件说明，'#'分行</summary>
        public string Des;
    }

    /// <summary>
    /// 主角的变身数据
    /// </summary>
    public class TurnedData
    {
        /// <summary>已解锁的栏位数</summary>
        public int UnLockColumn;
        /// <summary>已使用的栏位数</summary>
        public int UnLockState;
        /// <summary>
        /// One entry per state; Add with an existing key throws, while indexer assignment replaces
        /// the entry.
        /// </summary>
        public Dictionary<HKSpriteDefine.HKPlayerState, HkTurnedItem> turnedItems = new Dictionary<HKSpriteDefine.HKPlayerState, HkTurnedItem>();
        /// <summary>栏位号 -> 解锁条件</summary>
        public Dictionary<int, HkTurnedOpenCondition> turnedColumnConditions = new Dictionary<int, HkTurnedOpenCondition>();
    }
}
