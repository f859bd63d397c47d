using HKNetCore;

/// <summary>
/// 试炼布阵: a short count of (slot byte, mercenary template key int, 0 = empty) that replace
/// HKMercenNetData.m_shilianIndexDic (the trial's fighting mercenaries).
/// </summary>
public class C_101501_ShiLianSetMercenBack
{
    public static void parseData()
    {
        var dic = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_shilianIndexDic;
        dic.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int index = HKNetWorkMessageBack.ReadByte();
            dic[index] = HKNetWorkMessageBack.ReadInt();
        }
    }
}
