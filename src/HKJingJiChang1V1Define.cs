/// <summary>
/// 竞技场1V1的数据定义
/// </summary>
public class HKJingJiChang1V1Define
{
    /// <summary>
    /// 排行榜的一行
    /// </summary>
    public class RankingData
    {
        /// <summary>
        /// Plain data; no field is checked or derived here.
        /// </summary>
        public int RankingIndex;        //当前排名
        public int LastRankingIndex;    //上次排名
        public string RoleName;
        public int Level;
        public int occ;                 //职业
        public int CompetitivePoints;   //竞技积分
        public int VictoryTimes;
        public int DrawTimes;
        public int LostTimes;
    }
}
