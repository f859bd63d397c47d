/// <summary>
/// Replaces the recharge item list with the server's catalogue, then opens and refreshes the
/// recharge menu window. Each entry is read as id, float price, price text, icon, name,
/// description, SDK name and a flag byte.
/// </summary>
public class C103201_RechargeInfoBack
{
	public static void parseData()
	{
		// The list is cleared first so that entries from an earlier message do not remain.
		HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().Commondities.Clear();
		HKRechargeDefine.RechargeItemData item = null;
		int itemCount = HKNetCore.HKNetWorkMessageBack.ReadInt();
		for (int i = 0; i < itemCount; i++)
		{
			item = new HKRechargeDefine.RechargeItemData();
			item.Id = HKNetCore.HKNetWorkMessageBack.ReadString();
			item.fPrice = HKNetCore.HKNetWorkMessageBack.ReadFloat();
			item.Price = HKNetCore.HKNetWorkMessageBack.ReadString();
			item.Icon = HKNetCore.HKNetWorkMessageBack.ReadString();
			item.Name = HKNetCore.HKNetWorkMessageBack.ReadString();
			item.Des = HKNetCore.HKNetWorkMessageBack.ReadString();
			item.SDKName = HKNetCore.HKNetWorkMessageBack.ReadString();
			// Only a byte of exactly 1 sets is_show_par; 0 or any other value leaves it false.
			item.is_show_par = (HKNetCore.HKNetWorkMessageBack.ReadByte() == 1);
			HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().Commondities.Add(item);
			HKDebug.Log("Icon:" + item.Icon, "g", "HKDEBUG");
		}
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeMenuWindow, false);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.RechargeMenuWindow);
	}
}
