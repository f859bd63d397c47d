using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 排行榜: the ranking type (byte, HKRankingListDefine.Type), the hero's own place (int, 0 = not
/// ranked) into HKRankingDataManager.myRanking, then a short count of rows (Id, name, job as in
/// HKRankingListData). The Titan ranking goes to an open HKWorldBossWindow.ShutPaiHangBang.
/// </summary>
public class C_102301_RankingListData_Back
{
    public static void parseData()
    {
        HKRankingListDefine.Type type = (HKRankingListDefine.Type)HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance().myRanking[type] = HKNetWorkMessageBack.ReadInt();
        List<HKRankingListData> list = new List<HKRankingListData>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKRankingListData data = new HKRankingListData();
            data.Id = HKNetWorkMessageBack.ReadInt();
            data.name = HKNetWorkMessageBack.ReadString();
            data.job = HKNetWorkMessageBack.ReadInt();
            list.Add(data);
        }
        if (type == HKRankingListDefine.Type.TaiTanYuanZheng)
        {
            HKWorldBossWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKWorldBossWindow>(HKUIDefine.WindowType.WorldBossWindow, false);
            if (win != null && win.gameObject.activeInHierarchy)
            {
                win.ShutPaiHangBang(list);
            }
        }
    }
}
