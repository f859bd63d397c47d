/// <summary>
/// 队长接收到申请防守的通知: no fields; HKRiftNetData.RiftApplyDenseNoticeBack lights the apply tip.
/// </summary>
public class C_104003_RiftApplyDenseNotice_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().RiftApplyDenseNoticeBack();
    }
}
