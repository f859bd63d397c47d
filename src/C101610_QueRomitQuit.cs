/// <summary>
/// Carries no payload; it only tells QueRomitManager to run ServerQuit.
/// </summary>
public class C101610_QueRomitQuit
{
	public static void parseData()
	{
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ServerQuit();
	}
}
