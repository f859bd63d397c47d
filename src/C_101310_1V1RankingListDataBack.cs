using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 1V1竞技场排行: a short count of rows, each HKJingJiChang1V1Define.RankingData's fields in order
/// (RankingIndex, LastRankingIndex ints, RoleName string, Level, occ, CompetitivePoints,
/// VictoryTimes, DrawTimes, LostTimes ints), kept in HKRankingDataManager.jingJiChangRankingList and
/// shown by an open HKRankingListWindow.
/// </summary>
public class C_101310_1V1RankingListDataBack
{
    public static void parseData()
    {
        List<HKJingJiChang1V1Define.RankingData> list = HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance().jingJiChangRankingList;
        list.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKJingJiChang1V1Define.RankingData data = new HKJingJiChang1V1Define.RankingData();
            data.RankingIndex = HKNetWorkMessageBack.ReadInt();
            data.LastRankingIndex = HKNetWorkMessageBack.ReadInt();
            data.RoleName = HKNetWorkMessageBack.ReadString();
            data.Level = HKNetWorkMessageBack.ReadInt();
            data.occ = HKNetWorkMessageBack.ReadInt();
            data.CompetitivePoints = HKNetWorkMessageBack.ReadInt();
            data.VictoryTimes = HKNetWorkMessageBack.ReadInt();
            data.DrawTimes = HKNetWorkMessageBack.ReadInt();
            data.LostTimes = HKNetWorkMessageBack.ReadInt();
            list.Add(data);
        }
        HKRankingListWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKRankingListWindow>(HKUIDefine.WindowType.RankingListWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.SetData(list);
        }
    }
}
