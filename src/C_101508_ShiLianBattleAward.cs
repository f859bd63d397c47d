using HKNetCore;

/// <summary>
/// 试炼结算: whether the best group changed (bool), the trial model id, the best group, its exp
/// and the exp gained (ints), handed to GradeShowManager.ShowShilian.
/// </summary>
public class C_101508_ShiLianBattleAward
{
    public static void parseData()
    {
        bool changeMaxGroup = HKNetWorkMessageBack.ReadBool();
        int shilianModelId = HKNetWorkMessageBack.ReadInt();
        int shilianMaxGroup = HKNetWorkMessageBack.ReadInt();
        int maxGroupExp = HKNetWorkMessageBack.ReadInt();
        int exp = HKNetWorkMessageBack.ReadInt();
        GradeShowManager.ShowShilian(changeMaxGroup, shilianModelId, shilianMaxGroup, maxGroupExp, exp);
    }
}
