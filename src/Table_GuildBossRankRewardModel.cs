using System;

/// <summary>
/// 工会BOSS排名奖励表 guild_boss_rank_reward 的一行
/// </summary>
[Serializable]
public class Table_GuildBossRankRewardModel
{
    public int rank;    //排名
}
