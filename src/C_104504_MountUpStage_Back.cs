/*
 * Applies a mount stage increase only when the player id, compared as a string with the hero's
 * LocalId, is the local hero; messages for other players are read and ignored.
 */
using System;

public class C_104504_MountUpStage_Back
{
	public static void parseData()
	{
		int playerId = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int modelId = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		int showStage = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		if (playerId.ToString().Equals(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId))
		{
			HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().AddGetModel(modelId, showStage);
		}
	}
}
