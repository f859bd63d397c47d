/// <summary>
/// 一条社交消息(聊天、邮件、邀请)的公共部分
/// </summary>
public class HKContactVo
{
    /// <summary>
    /// Stays None until set. GetChannelData returns null for it.
    /// </summary>
    public HKSocialDefine.ChatChannel channel = HKSocialDefine.ChatChannel.None;
    public int mail_id;     //邮件id，非邮件为0
}
