using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 新手目标: HKTaskTargetDataManager's fields in order (m_showTaskTarget, m_canGetReward bools,
/// m_targetDes, m_showProgress bool, m_currentTargetValue, m_countTargetValue ints, then a short
/// count of occupations each with a short count of item id/count ints for m_addGoods);
/// HKEventSystem.RefreshTaskTargetWindow (event 1308) shows them.
/// </summary>
public class C100851_TaskTargetNew_Back
{
    public static void parseData()
    {
        HKTaskTargetDataManager manager = HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance();
        manager.m_showTaskTarget = HKNetWorkMessageBack.ReadBool();
        manager.m_canGetReward = HKNetWorkMessageBack.ReadBool();
        manager.m_targetDes = HKNetWorkMessageBack.ReadString();
        manager.m_showProgress = HKNetWorkMessageBack.ReadBool();
        manager.m_currentTargetValue = HKNetWorkMessageBack.ReadInt();
        manager.m_countTargetValue = HKNetWorkMessageBack.ReadInt();
        manager.m_addGoods.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int occupation = HKNetWorkMessageBack.ReadInt();
            List<KeyValuePair<int, int>> goods = new List<KeyValuePair<int, int>>();
            int goodsCount = HKNetWorkMessageBack.ReadShort();
            for (int j = 0; j < goodsCount; j++)
            {
                int id = HKNetWorkMessageBack.ReadInt();
                goods.Add(new KeyValuePair<int, int>(id, HKNetWorkMessageBack.ReadInt()));
            }
            manager.m_addGoods[occupation] = goods;
        }
        HKEventSystem.getInstance().broadcastEvent(1308, null);
    }
}
