using HKNetCore;

/// <summary>
/// 试炼基础数据: HKShiLianManager.Data's fields in order: LvData (for Easy, Normal, Hard each
/// MaxRecord, GuanQiaId, Exp ints), HasEnterTimes, HasBuytimes ints, CurrentLv (byte),
/// RemainingClearNum, ClearCost ints.
/// </summary>
public class C_101515_ShiLianBasicData
{
    public static void parseData()
    {
        HKShiLianDefine.ShiLianData data = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().Data;
        ShiLianLv[] lvs = { ShiLianLv.Easy, ShiLianLv.Normal, ShiLianLv.Hard };
        foreach (ShiLianLv lv in lvs)
        {
            HKShiLianDefine.ShiLianUnit unit = data.LvData[lv];
            unit.MaxRecord = HKNetWorkMessageBack.ReadInt();
            unit.GuanQiaId = HKNetWorkMessageBack.ReadInt();
            unit.Exp = HKNetWorkMessageBack.ReadInt();
        }
        data.HasEnterTimes = HKNetWorkMessageBack.ReadInt();
        data.HasBuytimes = HKNetWorkMessageBack.ReadInt();
        data.CurrentLv = (ShiLianLv)HKNetWorkMessageBack.ReadByte();
        data.RemainingClearNum = HKNetWorkMessageBack.ReadInt();
        data.ClearCost = HKNetWorkMessageBack.ReadInt();
    }
}
