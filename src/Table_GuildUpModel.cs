using System;
using System.Collections.Generic;

/// <summary>
/// 工会升级表 guild_up 的一行
/// </summary>
[Serializable]
public class Table_GuildUpModel
{
    public int level;                   //公会等级
    public int donate_gold_number;      //金币捐献数量
    public int donate_diamond1_number;  //钻石捐献档位1
    public int donate_diamond2_number;  //钻石捐献档位2
    /// <summary>
    /// Positions 0 to 5 each have a limit column; PlaceMaxNumDic starts empty and is not
    /// serialized.
    /// </summary>
    public int position_0_number;       //各职位人数上限
    public int position_1_number;
    public int position_2_number;
    public int position_3_number;
    public int position_4_number;
    public int position_5_number;

    /// <summary>
    /// 职位 -> 人数上限，由 HKGuildUpManager 加载时填写
    /// </summary>
    [NonSerialized]
    public Dictionary<int, int> PlaceMaxNumDic = new Dictionary<int, int>();
}
