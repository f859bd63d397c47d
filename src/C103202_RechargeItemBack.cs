using HKNetCore;

/// <summary>
/// 单个充值商品: one catalogue item in C103201_RechargeInfoBack's layout; it replaces the item with
/// the same Id in HKRechargeManager.Commondities (or is added) and the recharge window refreshes.
/// </summary>
public class C103202_RechargeItemBack
{
    public static void parseData()
    {
        HKRechargeDefine.RechargeItemData item = ReadItem();
        var list = HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().Commondities;
        int index = list.FindIndex(c => c.Id == item.Id);
        if (index >= 0)
        {
            list[index] = item;
        }
        else
        {
            list.Add(item);
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.RechargeMenuWindow);
    }

    /// <summary>
    /// Id, fPrice (float), Price, Icon, Name, Des, SDKName, then is_show_par (byte, 1 = on).
    /// </summary>
    public static HKRechargeDefine.RechargeItemData ReadItem()
    {
        HKRechargeDefine.RechargeItemData item = new HKRechargeDefine.RechargeItemData();
        item.Id = HKNetWorkMessageBack.ReadString();
        item.fPrice = HKNetWorkMessageBack.ReadFloat();
        item.Price = HKNetWorkMessageBack.ReadString();
        item.Icon = HKNetWorkMessageBack.ReadString();
        item.Name = HKNetWorkMessageBack.ReadString();
        item.Des = HKNetWorkMessageBack.ReadString();
        item.SDKName = HKNetWorkMessageBack.ReadString();
        item.is_show_par = HKNetWorkMessageBack.ReadByte() == 1;
        return item;
    }
}
