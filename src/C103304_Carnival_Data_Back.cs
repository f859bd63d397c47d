using HKNetCore;

/// <summary>
/// 开服狂欢: the carnival's current day into HKActivityDataManager.Carnival_ToDay.
/// </summary>
public class C103304_Carnival_Data_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().Carnival_ToDay = HKNetWorkMessageBack.ReadInt();
    }
}
