using HKNetCore;

/// <summary>
/// 变身栏位更新: HKTurnedDefine.TurnedData's fields in order, UnLockColumn then UnLockState (ints),
/// into HKTurnManager.data; the menu's deity module opens once a column is unlocked.
/// </summary>
public class C105007_TurnedColumnUpdate
{
    public static void parseData()
    {
        HKTurnedDefine.TurnedData data = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data;
        data.UnLockColumn = HKNetWorkMessageBack.ReadInt();
        data.UnLockState = HKNetWorkMessageBack.ReadInt();
    }
}
