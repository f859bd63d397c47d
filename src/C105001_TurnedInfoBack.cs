using HKNetCore;

/// <summary>
/// 变身信息: HKTurnedDefine.TurnedData's fields in order into HKTurnManager.data: UnLockColumn,
/// UnLockState (ints), turnedItems (short count of state int, level int, IsOpen bool),
/// turnedColumnConditions (short count of ID int, Des string; keyed by ID, the column).
/// </summary>
public class C105001_TurnedInfoBack
{
    public static void parseData()
    {
        HKTurnedDefine.TurnedData data = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data;
        data.UnLockColumn = HKNetWorkMessageBack.ReadInt();
        data.UnLockState = HKNetWorkMessageBack.ReadInt();
        data.turnedItems.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKTurnedDefine.HkTurnedItem item = new HKTurnedDefine.HkTurnedItem();
            item.state = (HKSpriteDefine.HKPlayerState)HKNetWorkMessageBack.ReadInt();
            item.level = HKNetWorkMessageBack.ReadInt();
            item.IsOpen = HKNetWorkMessageBack.ReadBool();
            data.turnedItems[item.state] = item;
        }
        data.turnedColumnConditions.Clear();
        count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKTurnedDefine.HkTurnedOpenCondition condition = new HKTurnedDefine.HkTurnedOpenCondition();
            condition.ID = HKNetWorkMessageBack.ReadInt();
            condition.Des = HKNetWorkMessageBack.ReadString();
            data.turnedColumnConditions[condition.ID] = condition;
        }
    }
}
