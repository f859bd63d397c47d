/*
 * Stores the purchased position count in HKMercenNetData. Only when the mercenary window and its
 * fight panel are both active does it refresh that panel with SetData(null).
 */
using UnityEngine;

public class C101215_MercenBuyPostion_Back
{
	public static void parseData()
	{
		byte positionNum = HKNetCore.HKNetWorkMessageBack.ReadByte();
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum = (int)positionNum;
		GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
		if (null == window || !window.activeInHierarchy)
		{
			return;
		}
		MercenGoFight fightWin = window.GetComponent<HKMercenWindowManager>().fightWin;
		if (!fightWin.gameObject.activeInHierarchy)
		{
			return;
		}
		fightWin.SetData(null);
	}
}
