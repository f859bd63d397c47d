/// <summary>
/// Adds a newly obtained mount model for the player, always at stage 1.
/// </summary>
public class C_104503_AddMount_Back
{
	public static void parseData()
	{
		int modelId = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		int showStage = 1;
		HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().AddGetModel(modelId, showStage);
	}
}
