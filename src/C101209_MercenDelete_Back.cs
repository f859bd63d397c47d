/*
 * Removes the mercenaries named by id in a server message from HKMercenNetData. It then refreshes
 * the owned-kind summary, broadcasts event 1032 with the ids actually removed, and refreshes the
 * city tips.
 */
using System.Collections.Generic;

public class C101209_MercenDelete_Back
{
	public static void parseData()
	{
		List<int> resetList = new List<int>();
		int deleteCount = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		for (int i = 0; i < deleteCount; i++)
		{
			int mercenId = HKNetCore.HKNetWorkMessageBack.ReadInt();
			HKDebug.Log("删除佣兵 id = " + mercenId, "g", "HKDEBUG");
			HKMercenBaseData mercenBaseDataById = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
			if (mercenBaseDataById != null)
			{
				HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Remove(mercenBaseDataById);
				// Only ids found locally are added, so unknown ids are logged and left out of the
				// broadcast list.
				resetList.Add(mercenId);
			}
			else
			{
				HKDebug.LogOrange(string.Format("错误：服务器下发要删除佣兵但是客户端，佣兵服务器id:{0}", mercenId), "HKDEBUG");
			}
		}
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpdateHadMercenKind();
		HKEventSystem.getInstance().broadcastEvent(1032, resetList);
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenShowTips();
	}
}
