/// <summary>
/// 进入试炼之地: no fields; loads the trial scene (HKScene_ShiLianZhiDi).
/// </summary>
public class C_101502_EnterShiLianZhiDi
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_ShiLianZhiDi", null);
    }
}
