/*
 * Mounts or dismounts a player. The local hero's shown mount is changed directly, while other
 * players are updated only in the main city and only if found and alive.
 */
using System;

public class C_104506_MountUp_Back
{
	public static void parseData()
	{
		int playerId = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int mountId = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		int mountStage = 0;
		// The stage byte is present only when the mount id is positive; an id of 0 leaves the
		// stage at 0 and dismounts another player.
		if (mountId > 0)
		{
			mountStage = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		}
		if (playerId.ToString().Equals(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId))
		{
			HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().ChangeCurrShowMount(mountId, mountStage, true);
		}
		else if (CommonTools.IsInMainCity())
		{
			HKPlayerL hKPlayerL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(playerId + string.Empty) as HKPlayerL;
			if (!(null == hKPlayerL) && !hKPlayerL.IsDead())
			{
				if (mountId > 0)
				{
					hKPlayerL.MountModule.SpriteMountUp(mountId, mountStage);
				}
				else
				{
					hKPlayerL.MountModule.SpriteMountDown();
				}
			}
		}
	}
}
