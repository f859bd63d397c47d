/// <summary>
/// 地下城积分排行的一行(101244)
/// </summary>
public class HKDungeonScoreBaseData
{
    /// <summary>
    /// Of these fields, the score page shows only toDaySort, playerName, playerLevel,
    /// todayDungeonLevel and score, in that order.
    /// </summary>
    public int playerId;
    public int occupation;
    public int powerValue;
    public int playerLevel;
    public string playerName;
    public int todayDungeonLevel;
    public int toDaySort;
    public int lastDaySort;
    public int score;
    public int CanLootGoldCont;
    public int messageId;
    public int messageNum;
}
