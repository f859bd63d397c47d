using HKNetCore;

/// <summary>
/// 猎杀结算: ranking, kills, hunt points, honor and points (ints), handed to GradeShowManager.SetHuntKill.
/// </summary>
public class C101366_Settlement
{
    public static void parseData()
    {
        int ranking = HKNetWorkMessageBack.ReadInt();
        int killNum = HKNetWorkMessageBack.ReadInt();
        int huntIntegral = HKNetWorkMessageBack.ReadInt();
        int honor = HKNetWorkMessageBack.ReadInt();
        int integral = HKNetWorkMessageBack.ReadInt();
        GradeShowManager.SetHuntKill(ranking, killNum, huntIntegral, honor, integral);
    }
}
