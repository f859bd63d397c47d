using HKNetCore;

/// <summary>
/// 扫荡结果: a short count of sweep rewards (layout of ReadRewards) into
/// HKChapterDataManager.m_quickAttackRewardDic keyed 1, 2, ...; HKEventSystem.InstanceQunickAttackResultBack
/// (event 1305) shows them.
/// </summary>
public class C101110_QuickAttack_Back
{
    public static void parseData()
    {
        ReadRewards();
        HKEventSystem.getInstance().broadcastEvent(1305, null);
    }

    /// <summary>
    /// A short count of HKInstanceQuickAttackReward, each m_instanceId, m_exp, m_gold ints and a
    /// short count of items (item id, count ints).
    /// </summary>
    public static void ReadRewards()
    {
        var dic = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_quickAttackRewardDic;
        dic.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKInstanceQuickAttackReward reward = new HKInstanceQuickAttackReward();
            reward.m_instanceId = HKNetWorkMessageBack.ReadInt();
            reward.m_exp = HKNetWorkMessageBack.ReadInt();
            reward.m_gold = HKNetWorkMessageBack.ReadInt();
            int itemCount = HKNetWorkMessageBack.ReadShort();
            for (int j = 0; j < itemCount; j++)
            {
                HKItemDataL item = new HKItemDataL();
                item.itemModelId = HKNetWorkMessageBack.ReadInt();
                item.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(item.itemModelId);
                item.num = HKNetWorkMessageBack.ReadInt();
                reward.m_items.Add(item);
            }
            dic[i + 1] = reward;
        }
    }
}
