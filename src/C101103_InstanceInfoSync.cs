using HKNetCore;

/// <summary>
/// 副本信息: a short count of opened instances (layout of ReadFuBen) that replace
/// HKChapterDataManager.m_fuBenDataDic.
/// </summary>
public class C101103_InstanceInfoSync
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_fuBenDataDic.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ReadFuBen();
        }
    }

    /// <summary>
    /// One HKFuBenItemData: instanceId int, unlock_turned int (2 = soul reward unlocked); its table
    /// row comes from HKInstanceModelManager.
    /// </summary>
    public static void ReadFuBen()
    {
        HKFuBenItemData data = new HKFuBenItemData();
        data.instanceId = HKNetWorkMessageBack.ReadInt();
        data.unlock_turned = HKNetWorkMessageBack.ReadInt();
        data.m_instanceData = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(data.instanceId);
        HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_fuBenDataDic[data.instanceId] = data;
    }
}
