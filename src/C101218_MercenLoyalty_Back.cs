/*
 * Stores a mercenary's new loyalty value and refreshes the city tips. It forwards the change to
 * the detail panel only if the mercenary window and that panel are both present and active.
 */
using UnityEngine;

public class C101218_MercenLoyalty_Back
{
	public static void parseData()
	{
		int mercenId = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int loyalty = HKNetCore.HKNetWorkMessageBack.ReadInt();
		HKMercenBaseData mercenBaseDataById = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
		if (mercenBaseDataById != null)
		{
			// An unknown id leaves stored data unchanged, yet the detail panel below is still
			// called with that id.
			mercenBaseDataById.loyalty = loyalty;
		}
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenShowTips();
		GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
		if (null == window || !window.activeInHierarchy)
		{
			return;
		}
		HKMercenDetailInfo detailInfo = window.GetComponent<HKMercenWindowManager>().detailInfo;
		if (null == detailInfo || !detailInfo.gameObject.activeInHierarchy)
		{
			return;
		}
		detailInfo.ChangeLoyaltyForBack(mercenId, loyalty);
	}
}
