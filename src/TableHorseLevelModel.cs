using System;

/// <summary>
/// 坐骑等级表 horse_level 的一行
/// </summary>
[Serializable]
public class TableHorseLevelModel
{
    public int level;           //坐骑等级
    /// <summary>
    /// These are per-level stats; stage rows carry their own stats.
    /// </summary>
    public int curr_hp;         //该等级的生命
    public int curr_attack;     //该等级的攻击
    public int curr_defence;    //该等级的防御
}
