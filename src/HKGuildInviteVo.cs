/// <summary>
/// 公会邀请消息
/// </summary>
public class HKGuildInviteVo : HKContactVo
{
    public int guildId;                 //邀请加入的公会
    public int sender_id;               //邀请者id
    public string sendInviteHeroName;   //邀请者名字
    public int sendInviteHeroLv;        //邀请者等级
    public int sendInviteHeroGs;        //邀请者战力
    public string subTitle;             //邀请内容
    public bool isFail;                 //已失效
    public bool isForbidden;            //已处理

    public HKGuildInviteVo()
    {
        // Every invite is tagged with the GuildInvite channel when built, so callers need not set
        // it.
        channel = HKSocialDefine.ChatChannel.GuildInvite;
    }
}
