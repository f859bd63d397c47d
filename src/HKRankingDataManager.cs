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
