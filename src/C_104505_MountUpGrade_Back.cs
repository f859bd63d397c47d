/// <summary>
/// Reads level, a parameter and current experience, then passes them to MountUpGradeBack in the
/// order parameter, experience, level.
/// </summary>
public class C_104505_MountUpGrade_Back
{
	public static void parseData()
	{
		int level = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		int mountParam = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int curr_exp = HKNetCore.HKNetWorkMessageBack.ReadInt();
		HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().MountUpGradeBack(mountParam, curr_exp, level);
	}
}
