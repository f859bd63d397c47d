/// <summary>
/// 进入主城: no fields; loads the main city scene, whose state HKScene_MainCity.EnterScene runs.
/// </summary>
public class C100006_EnterMainCity
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_MainCity", null);
    }
}
