using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 全部邮件: a short count of mails (layout of ReadMail) that replace HKChatDataManager.mailData's
/// list; HKEventSystem.RefreshSimpleSocialTipState (event 1314) updates the social tips.
/// </summary>
public class C100701_AllEmailData
{
    public static void parseData()
    {
        List<HKMailVo> list = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList;
        list.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            list.Add(ReadMail());
        }
        HKEventSystem.getInstance().broadcastEvent(1314, null);
    }

    /// <summary>
    /// One HKMailVo: mail_id int, then its fields in order (title, content, Date long, isRead,
    /// isGetReward bools, gold, diamond, honor, peerage, guildMoney, sp, exp ints, a short count of
    /// attachments as item id and count ints).
    /// </summary>
    public static HKMailVo ReadMail()
    {
        HKMailVo mail = new HKMailVo();
        mail.mail_id = HKNetWorkMessageBack.ReadInt();
        mail.title = HKNetWorkMessageBack.ReadString();
        mail.content = HKNetWorkMessageBack.ReadString();
        mail.Date = HKNetWorkMessageBack.ReadLong();
        mail.isRead = HKNetWorkMessageBack.ReadBool();
        mail.isGetReward = HKNetWorkMessageBack.ReadBool();
        mail.gold = HKNetWorkMessageBack.ReadInt();
        mail.diamond = HKNetWorkMessageBack.ReadInt();
        mail.honor = HKNetWorkMessageBack.ReadInt();
        mail.peerage = HKNetWorkMessageBack.ReadInt();
        mail.guildMoney = HKNetWorkMessageBack.ReadInt();
        mail.sp = HKNetWorkMessageBack.ReadInt();
        mail.exp = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            EmailFujianItem item = new EmailFujianItem();
            item.itemId = HKNetWorkMessageBack.ReadInt();
            item.num = HKNetWorkMessageBack.ReadInt();
            mail.goodsList.Add(item);
        }
        return mail;
    }
}
