using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 已领取的积分目标: a short count of goal ids; they become HKWorldBossManager.MuBiaoYiLingQuList
/// and go to ShutJiFenJiangLi.
/// </summary>
public class C102910_ShutJifenAwardBack
{
    public static void parseData()
    {
        List<int> list = new List<int>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            list.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKWorldBossManager manager = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance();
        manager.MuBiaoYiLingQuList = list;
        manager.ShutJiFenJiangLi(list);
    }
}
