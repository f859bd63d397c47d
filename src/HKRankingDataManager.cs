/*
 * Holds the hero's place in each ranking type and the latest 1v1 arena list. NewRanking seeds one
 * entry of 0 for every value of the Type enum, so reading any defined type finds an entry before a
 * ranking reply arrives.
 */
using System.Collections.Generic;

/// <summary>
/// 排行榜数据
/// </summary>
public class HKRankingDataManager : HKSingletonMonoBehaviour<HKRankingDataManager>
{
    /// <summary>
    /// 各排行榜中自己的名次，0 为未上榜
    /// </summary>
    public Dictionary<HKRankingListDefine.Type, int> myRanking = NewRanking();

    /// <summary>
    /// 1V1竞技场排行榜(C_101310)
    /// </summary>
    public List<HKJingJiChang1V1Define.RankingData> jingJiChangRankingList = new List<HKJingJiChang1V1Define.RankingData>();

    private static Dictionary<HKRankingListDefine.Type, int> NewRanking()
    {
        Dictionary<HKRankingListDefine.Type, int> dic = new Dictionary<HKRankingListDefine.Type, int>();
        foreach (HKRankingListDefine.Type type in System.Enum.GetValues(typeof(HKRankingListDefine.Type)))
        {
            dic[type] = 0;
        }
        return dic;
    }
}
