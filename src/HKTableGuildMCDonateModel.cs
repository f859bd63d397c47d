/*
 * ScriptableObject holding guild donation rows, with TABLE_PATH naming its resource location.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会佣兵之魂捐献表资源
/// </summary>
public class HKTableGuildMCDonateModel : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/guild_mc_donate";

    public List<Table_GuildMCDonateModel> Datas = new List<Table_GuildMCDonateModel>();
}
