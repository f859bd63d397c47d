/// <summary>
/// 副本结束: no fields; HKRiftNetData.LordSceneTimeOut.
/// </summary>
public class C_104015_RiftLoadSceneTimeout_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().LordSceneTimeOut();
    }
}
