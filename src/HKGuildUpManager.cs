/*
 * Loads the guild level-up table when the singleton wakes and keys each row by level. It fills
 * each row's PlaceMaxNumDic from its six position_N_number fields, so member limits can be looked
 * up by position index 0 to 5. GetMaxNumByLevelId returns 0 for an unknown level or position, and
 * GetGuildUp returns null for an unknown level.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 工会升级数据表管理器
/// </summary>
public class HKGuildUpManager : HKSingletonMonoBehaviour<HKGuildUpManager>
{
    /// <summary>
    /// 工会升级字典
    /// </summary>
    private readonly Dictionary<int, Table_GuildUpModel> guildUpModes = new Dictionary<int, Table_GuildUpModel>();

    /// <summary>
    /// Loading in Awake makes the table ready as soon as the singleton exists; a later call to
    /// LoadAllData reloads it because that method clears first.
    /// </summary>
    protected override void Awake() { base.Awake(); LoadAllData(); } // 创建时加载

    /// <summary>
    /// 加载数据
    /// </summary>
    public void LoadAllData(Action _loadFinishEvent = null)
    {
        if (string.IsNullOrEmpty(HKTableGuildUpModel.TABLE_PATH))
        {
            return;
        }

        guildUpModes.Clear();

        HKTableGuildUpModel dataBase = (HKTableGuildUpModel)HKResLoad.GetInstance().LoadConfig("guild_up");

        if (dataBase == null)
        {
            //在工程表加载解析前使用resource方法加载
            dataBase = UnityEngine.Resources.Load<HKTableGuildUpModel>(HKTableGuildUpModel.TABLE_PATH);
        }

        if (dataBase == null)
        {
            HKDebug.Log("无法加载技能对象");
            return;
        }

        foreach (var item in dataBase.Datas)
        {
            SetPlaceMaxNumDic(item);
        }
    }

   
    private void SetPlaceMaxNumDic(Table_GuildUpModel tempModel)
    {
        // The per-row dictionary is cleared before it is filled, because Add would throw on keys
        // already present if the same row object is processed again.
        tempModel.PlaceMaxNumDic.Clear();
        tempModel.PlaceMaxNumDic.Add(0, tempModel.position_0_number);
        tempModel.PlaceMaxNumDic.Add(1, tempModel.position_1_number);
        tempModel.PlaceMaxNumDic.Add(2, tempModel.position_2_number);
        tempModel.PlaceMaxNumDic.Add(3, tempModel.position_3_number);
        tempModel.PlaceMaxNumDic.Add(4, tempModel.position_4_number);
        tempModel.PlaceMaxNumDic.Add(5, tempModel.position_5_number);
        // A repeated level makes this Add throw and ends the load partway through.
        guildUpModes.Add(tempModel.level, tempModel);
    }
    /// <summary>
    /// 工会升级表
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    public Table_GuildUpModel GetGuildUp(int levelId)
    {
        Table_GuildUpModel value;

        if (guildUpModes.TryGetValue(levelId, out value))
        {
            return value;
        }
        return null;

    }
    /// <summary>
    /// 获取当前等级和位置的最大成员数
    /// </summary>
    /// <returns></returns>
    public int GetMaxNumByLevelId(int levelId, int place)
    {
        Table_GuildUpModel value;
        if (guildUpModes.TryGetValue(levelId, out value))
        {
            if (value.PlaceMaxNumDic.ContainsKey(place))
            {
                // For example, level 3 with position 2 returns that row's position_2_number.
                return value.PlaceMaxNumDic[place];
            }
        }
        return 0;
    }
}
