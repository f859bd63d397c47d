using System;

/// <summary>
/// 公会佣兵之魂捐献表 guild_mc_donate 的一行
/// </summary>
[Serializable]
public class Table_GuildMCDonateModel
{
    public int id;                  //佣兵之魂物品id
    public string donate_reward;    //捐献奖励 "物品id|数量#物品id|数量"
}
