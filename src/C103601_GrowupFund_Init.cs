using HKNetCore;

/// <summary>
/// 成长基金: GrowupFundVo's fields in order (id int, buy_desc, desc, vip_lv, diamond, percentage
/// ints) into HKActivityDataManager.growupFund, then a short count of welfare types already
/// bought (ints) into fundBoughtTypes.
/// </summary>
public class C103601_GrowupFund_Init
{
    public static void parseData()
    {
        HKActivityDataManager manager = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance();
        GrowupFundVo fund = new GrowupFundVo();
        fund.id = HKNetWorkMessageBack.ReadInt();
        fund.buy_desc = HKNetWorkMessageBack.ReadString();
        fund.desc = HKNetWorkMessageBack.ReadString();
        fund.vip_lv = HKNetWorkMessageBack.ReadInt();
        fund.diamond = HKNetWorkMessageBack.ReadInt();
        fund.percentage = HKNetWorkMessageBack.ReadInt();
        manager.growupFund = fund;
        manager.fundBoughtTypes.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            manager.fundBoughtTypes.Add(HKNetWorkMessageBack.ReadInt());
        }
    }
}
