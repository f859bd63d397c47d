/*
 * Serialized asset for the space crack time reward table; it defines no TABLE_PATH and only
 * returns its Datas list to the base through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 时空裂缝时间奖励表资源(DataBaseTables/space_cracks_time_reward)
/// </summary>
public class HKTableSpaceCracksTimeRewardModel : HKScriptableObject<TableSpaceCracksTimeReward>
{
    public List<TableSpaceCracksTimeReward> Datas = new List<TableSpaceCracksTimeReward>();

    protected override List<TableSpaceCracksTimeReward> GetDatas()
    {
        return Datas;
    }
}
