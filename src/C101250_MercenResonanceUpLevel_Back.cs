/// <summary>
/// Reads a mercenary id and its two resonance values and passes them, in that order, to
/// HKMercenNetData.MercenResonanceUpLevel_Back.
/// </summary>
public class C101250_MercenResonanceUpLevel_Back
{
	public static void parseData()
	{
		int mercenId = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int resonanceServer = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int resonanceExpServer = HKNetCore.HKNetWorkMessageBack.ReadInt();
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().MercenResonanceUpLevel_Back(mercenId, resonanceServer, resonanceExpServer);
	}
}
