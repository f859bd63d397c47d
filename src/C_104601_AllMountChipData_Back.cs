/*
 * Reads an int-prefixed list of chip id and count pairs into a dictionary and hands it to
 * HKMountDataManager.SetMountChips; a repeated chip id makes Dictionary.Add throw.
 */
using System.Collections.Generic;

public class C_104601_AllMountChipData_Back
{
	public static void parseData()
	{
		int chipCount = HKNetCore.HKNetWorkMessageBack.ReadInt();
		Dictionary<int, int> dictionary = new Dictionary<int, int>();
		for (int i = 0; i < chipCount; i++)
		{
			int chipId = HKNetCore.HKNetWorkMessageBack.ReadInt();
			int chipNum = HKNetCore.HKNetWorkMessageBack.ReadInt();
			dictionary.Add(chipId, chipNum);
		}
		HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().SetMountChips(dictionary);
	}
}
