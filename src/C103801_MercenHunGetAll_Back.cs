/// <summary>
/// Updates stored mercenary hun counts from an int-prefixed list of config id and count pairs. It
/// then recomputes the city hun tips and adds or removes the combine tip to match
/// ShowMercenHunTips.
/// </summary>
public class C103801_MercenHunGetAll_Back
{
	public static void parseData()
	{
		int hunCount = HKNetCore.HKNetWorkMessageBack.ReadInt();
		HKDebug.Log(string.Format("103801:num:{0}", hunCount), "g", "HKDEBUG");
		for (int i = 0; i < hunCount; i++)
		{
			int mercenConfigId = HKNetCore.HKNetWorkMessageBack.ReadInt();
			int mercenNum = HKNetCore.HKNetWorkMessageBack.ReadInt();
			HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpdateMercenHun(mercenConfigId, mercenNum);
		}
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenHunTipsForPackChange();
		bool showTips = HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ShowMercenHunTips();
		// The tip is removed whenever the check fails, so an earlier combine tip does not linger.
		if (showTips)
		{
			HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().AddTipsByType(HKModuleDefine.moduleType.Mercen, "Combine new mercenary");
		}
		else
		{
			HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.Mercen, "Combine new mercenary");
		}
	}
}
