/// <summary>
/// Passes a server parameter string to QueRomitManager.ParamToCurrentTrigger after logging it.
/// </summary>
public class C101607_AskQRTriggerServerParam
{
	public static void parseData()
	{
		string param = HKNetCore.HKNetWorkMessageBack.ReadString();
		HKDebug.Log("服务器返回参数：" + param, "g", "HKDEBUG");
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ParamToCurrentTrigger(param);
	}
}
