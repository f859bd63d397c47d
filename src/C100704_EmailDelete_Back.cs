using HKNetCore;

/// <summary>
/// 删除邮件: the mail's id, removed from HKChatDataManager.mailData; event 1314 updates the tips.
/// </summary>
public class C100704_EmailDelete_Back
{
    public static void parseData()
    {
        int mailId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList.RemoveAll(m => m.mail_id == mailId);
        HKEventSystem.getInstance().broadcastEvent(1314, null);
    }
}
