/// <summary>
/// 离开副本 (answers reqinstanceGoCity): no fields; loads the main city scene again.
/// </summary>
public class C101102_InstanceLeave
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_MainCity", null);
    }
}
