using System;

/// <summary>
/// 时空裂隙防守时间奖励表 space_cracks_time_reward 的一行
/// </summary>
[Serializable]
public class TableSpaceCracksTimeReward
{
    public int id;
    public int day_time;            //当天累计防守分钟数
    public int reward_item_id;
    public int reward_item_num;
}
