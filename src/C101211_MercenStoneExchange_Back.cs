/// <summary>
/// Updates one mercenary's spell point total from a server reply, broadcasts event 1043 with the
/// matching record, then refreshes the city tips. When the id is not found locally, nothing is
/// changed and the broadcast carries null.
/// </summary>
public class C101211_MercenStoneExchange_Back
{
	public static void parseData()
	{
		int mercenId = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int spellPoint = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
		HKDebug.Log("tempMercenId = " + mercenId + " tempSpellPoint = " + spellPoint, "g", "HKDEBUG");
		HKMercenBaseData mercenBaseDataById = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
		if (mercenBaseDataById != null)
		{
			mercenBaseDataById.spellPoint = spellPoint;
		}
		HKEventSystem.getInstance().broadcastEvent(1043, mercenBaseDataById);
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenShowTips();
	}
}
