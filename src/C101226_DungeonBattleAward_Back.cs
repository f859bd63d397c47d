using HKNetCore;

/// <summary>
/// 地下城战斗结算: the result (bool) and the gold taken, stored in HKDungeonNetData.m_battleResult
/// and m_attackGetGoldCount, then shown by GradeShowManager.ShowDungeon.
/// </summary>
public class C101226_DungeonBattleAward_Back
{
    public static void parseData()
    {
        HKDungeonNetData.GetInstance().m_battleResult = HKNetWorkMessageBack.ReadBool();
        HKDungeonNetData.GetInstance().m_attackGetGoldCount = HKNetWorkMessageBack.ReadInt();
        GradeShowManager.ShowDungeon();
    }
}
