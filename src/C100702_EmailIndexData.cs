/// <summary>
/// 读邮件返回: the mail again (layout of C100701_AllEmailData.ReadMail), replacing the one with
/// its id in HKChatDataManager.mailData; event 1314 updates the social tips.
/// </summary>
public class C100702_EmailIndexData
{
    public static void parseData()
    {
        HKMailVo mail = C100701_AllEmailData.ReadMail();
        var list = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList;
        int index = list.FindIndex(m => m.mail_id == mail.mail_id);
        if (index >= 0)
        {
            list[index] = mail;
        }
        else
        {
            list.Add(mail);
        }
        HKEventSystem.getInstance().broadcastEvent(1314, null);
    }
}
