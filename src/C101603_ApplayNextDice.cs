/*
 * Handles the server's next dice number for the QueRomit map. It stores Dice_666, checks that the
 * reply belongs to the current step, and shifts the pending number into CurrentNumber.
 */
using UnityEngine;

public class C101603_ApplayNextDice : MonoBehaviour
{
	public static void parseData()
	{
		byte remoteIndex = HKNetCore.HKNetWorkMessageBack.ReadByte();
		byte nextNumber = HKNetCore.HKNetWorkMessageBack.ReadByte();
		// With no map installed, the method returns before reading the trailing short.
		if (HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map == null)
		{
			HKDebug.Error(" 发生了奇怪的错误。联系Alex", "HKDEBUG");
			return;
		}
		// Dice_666 is updated before the index check, so even a reply for another step changes it.
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.Dice_666 = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
		if ((int)HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentIndex != (int)remoteIndex)
		{
			HKDebug.Error("不是这一次的消息，如果多次打印此条联系Alex", "HKDEBUG");
			HKDebug.Error(string.Concat(new object[]
			{
				"本地ID:",
				HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentIndex,
				" 远程ID:",
				remoteIndex
			}), "HKDEBUG");
			return;
		}
		HKDebug.Log("下个骰子数有了：" + nextNumber + "666:" + HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.Dice_666, "g", "HKDEBUG");
		// The previous NextNumber becomes CurrentNumber and the new value waits as NextNumber;
		// with NextNumber 4 and a reply of 6, CurrentNumber becomes 4 and NextNumber becomes 6.
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.CurrentNumber = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.NextNumber;
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.NextNumber = (int)nextNumber;
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ChangeGQTaskInfo();
	}
}
