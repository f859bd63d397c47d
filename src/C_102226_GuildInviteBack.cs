using HKNetCore;

/// <summary>
/// 收到公会邀请: HKGuildInviteVo's fields in order (guildId int, sender_id int, sendInviteHeroName,
/// sendInviteHeroLv, sendInviteHeroGs ints, subTitle). It joins HKChatDataManager.guildInviteData
/// and HKEventSystem.RefreshSimpleSocialTipState (event 1314) lights the social tips.
/// </summary>
public class C_102226_GuildInviteBack
{
    public static void parseData()
    {
        HKGuildInviteVo vo = new HKGuildInviteVo();
        vo.guildId = HKNetWorkMessageBack.ReadInt();
        vo.sender_id = HKNetWorkMessageBack.ReadInt();
        vo.sendInviteHeroName = HKNetWorkMessageBack.ReadString();
        vo.sendInviteHeroLv = HKNetWorkMessageBack.ReadInt();
        vo.sendInviteHeroGs = HKNetWorkMessageBack.ReadInt();
        vo.subTitle = HKNetWorkMessageBack.ReadString();
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().guildInviteData.GuildIntaiveList.Add(vo);
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().guildInviteData.unReadNum++;
        HKEventSystem.getInstance().broadcastEvent(1314, null);
    }
}
