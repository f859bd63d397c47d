/*
 * Mail entry on the system-mail channel, holding text, read and claim flags, currency amounts and
 * attached items.
 */
using System.Collections.Generic;

/// <summary>
/// 一封邮件
/// </summary>
public class HKMailVo : HKContactVo
{
    public string title;
    public string content;
    public long Date;           //发送时间(Unix 秒)
    public bool isRead;
    public bool isGetReward;    //附件已领取
    public int gold;
    public int diamond;
    public int honor;
    public int peerage;
    public int guildMoney;
    public int sp;
    public int exp;
    public List<EmailFujianItem> goodsList = new List<EmailFujianItem>();

    public HKMailVo()
    {
        channel = HKSocialDefine.ChatChannel.SysEmail;
    }

    /// <summary>
    /// 是否带附件(货币或物品)
    /// </summary>
    public bool HasFujian()
    {
        // Any nonzero currency amount, negative ones included, or at least one goods entry counts
        // as an attachment.
        return gold != 0 || diamond != 0 || honor != 0 || peerage != 0 || guildMoney != 0 || sp != 0 || exp != 0 || goodsList.Count > 0;
    }
}
