/*
 * Loads the guild mercenary soul donation table into a dictionary keyed by row id and serves
 * lookups from it. The first lookup triggers the load.
 */
using System.Collections.Generic;

/// <summary>
/// 公会佣兵之魂捐献表管理器
/// </summary>
public class HKGuildMCDonateModelManager : HKSingletonMonoBehaviour<HKGuildMCDonateModelManager>
{
    private readonly Dictionary<int, Table_GuildMCDonateModel> datas = new Dictionary<int, Table_GuildMCDonateModel>();

    /// <summary>
    /// 加载数据
    /// </summary>
    public void LoadAllData()
    {
        datas.Clear();
        // Tries the config loader first and falls back to the Resources asset at TABLE_PATH only
        // when that returns nothing.
        HKTableGuildMCDonateModel dataBase = HKResLoad.GetInstance().LoadConfig("guild_mc_donate") as HKTableGuildMCDonateModel;
        if (dataBase == null)
        {
            dataBase = UnityEngine.Resources.Load<HKTableGuildMCDonateModel>(HKTableGuildMCDonateModel.TABLE_PATH);
        }
        if (dataBase == null)
        {
            HKDebug.Log("无法加载公会佣兵之魂捐献表");
            return;
        }
        foreach (var item in dataBase.Datas)
        {
            // If an id appears twice, the later row overwrites the earlier one.
            datas[item.id] = item;
        }
    }

    /// <summary>
    /// 根据佣兵之魂id取捐献表，首次使用时加载；没有则返回null
    /// </summary>
    public Table_GuildMCDonateModel GetGuildMCDonateTableById(int id)
    {
        // The load is lazy. If it fails and leaves the dictionary empty, every later lookup tries
        // to load again.
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        Table_GuildMCDonateModel value;
        return datas.TryGetValue(id, out value) ? value : null;
    }
}
