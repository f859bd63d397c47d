/// <summary>
/// Applies a dice purchase reply to the current QueRomit map, setting the remaining dice steps and
/// the diamond cost of the next purchase.
/// </summary>
public class C101605_QueRomitBuyDiceNumBack
{
	public static void parseData()
	{
		byte diceNum = HKNetCore.HKNetWorkMessageBack.ReadByte();
		short nextDiamond = HKNetCore.HKNetWorkMessageBack.ReadShort();
		HKDebug.LogBlue("骰子买好了，现有：" + diceNum + "步，下一次需要钻石：" + nextDiamond, "HKDEBUG");
		QueRomitMapInfo map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;
		map.RemainingNumber = (int)diceNum;
		map.NextDiamond = (int)nextDiamond;
	}
}
