using HKNetCore;

/// <summary>
/// 自动穿装备结束: the power change and the power before (ints); the auto put-on ends and
/// HKEventSystem.autoEquipOver (event 1026) gets int[] { change, before }.
/// </summary>
public class C100509_AutoPutOnEquipOver
{
    public static void parseData()
    {
        int change = HKNetWorkMessageBack.ReadInt();
        int before = HKNetWorkMessageBack.ReadInt();
        HKApplicationDefine.autoPutOnEquip.isAutoPutOnIng = false;
        HKEventSystem.getInstance().broadcastEvent(1026, new int[] { change, before });
    }
}
