/// <summary>
/// Passes the one-byte result of an entry request to QueRomitManager.OnGetCityInfo_Back.
/// </summary>
public class C101601_ApplayEnterQueRomit
{
	public static void parseData()
	{
		byte result = HKNetCore.HKNetWorkMessageBack.ReadByte();
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().OnGetCityInfo_Back(result);
	}
}
