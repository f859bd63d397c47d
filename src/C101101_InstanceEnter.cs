/// <summary>
/// 进入关卡 (answers reqInstanceEnter): no fields; loads the stage scene.
/// </summary>
public class C101101_InstanceEnter
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_HKInstance");
    }
}
