/// <summary>
/// Reads a trigger index, a position, an index and a string value in that order and passes all four
/// to QueRomitManager.ShowRewardItems.
/// </summary>
public class C101604_QueRomitTriggerFinish
{
	public static void parseData()
	{
		int triggerIndex = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int position = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int index = HKNetCore.HKNetWorkMessageBack.ReadInt();
		string value = HKNetCore.HKNetWorkMessageBack.ReadString();
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ShowRewardItems(triggerIndex, position, index, value);
	}
}
