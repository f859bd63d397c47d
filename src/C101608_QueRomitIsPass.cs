/// <summary>
/// Stores whether the QueRomit run is finished, together with the buff id, in QueRomitManager's
/// static fields, which are shared rather than held per instance.
/// </summary>
public class C101608_QueRomitIsPass
{
	public static void parseData()
	{
		bool isFinish = HKNetCore.HKNetWorkMessageBack.ReadBool();
		int buffId = HKNetCore.HKNetWorkMessageBack.ReadInt();
		HKDebug.Log(string.Concat(new object[]
		{
			"服务器返回，梅洛密室是否通关：",
			isFinish,
			"Buff Id:",
			buffId
		}), "g", "HKDEBUG");
		QueRomitManager.IsFinish = isFinish;
		QueRomitManager.BuffId = buffId;
	}
}
