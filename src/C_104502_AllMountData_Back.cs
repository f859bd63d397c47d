/*
 * Rebuilds mount state from the server: a new level model holding level and experience, the set of
 * owned mount models with their stages, and the mount currently shown.
 */
using System.Collections.Generic;

public class C_104502_AllMountData_Back
{
	public static void parseData()
	{
		int level = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int currExp = HKNetCore.HKNetWorkMessageBack.ReadInt();
		HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel = new HKMountLevelModel();
		HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel.Level = level;
		HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel.currExp = currExp;
		int showMountId = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		int showMountStage = 0;
		int modelCount = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		// Keys are model ids; a repeated id in the message makes Dictionary.Add throw.
		Dictionary<int, HKMountGetModel> dictionary = new Dictionary<int, HKMountGetModel>();
		for (int i = 0; i < modelCount; i++)
		{
			int modelId = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
			int stage = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
			HKMountGetModel hKMountGetModel = new HKMountGetModel();
			hKMountGetModel.modelId = modelId;
			hKMountGetModel.Stage = stage;
			// The shown mount's stage is taken from its entry in this list; if the shown id is not
			// listed, the stage stays 0.
			if (showMountId == hKMountGetModel.modelId)
			{
				showMountStage = hKMountGetModel.Stage;
			}
			dictionary.Add(modelId, hKMountGetModel);
		}
		HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().SetGetModel(dictionary);
		// Both id and stage must be positive, so show id 3 with a listed entry (3, 2) shows mount
		// 3 at stage 2, while show id 0 or an unlisted id clears the shown mount.
		if (showMountId > 0 && showMountStage > 0)
		{
			HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().ChangeCurrShowMount(showMountId, showMountStage, false);
		}
		else
		{
			HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().ClearCurrShowMount();
		}
	}
}
