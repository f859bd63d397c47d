/// <summary>
/// 新邮件: one mail (layout of C100701_AllEmailData.ReadMail) added to HKChatDataManager.mailData;
/// event 1314 updates the social tips.
/// </summary>
public class C100703_NewEmailData
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList.Add(C100701_AllEmailData.ReadMail());
        HKEventSystem.getInstance().broadcastEvent(1314, null);
    }
}
