/// <summary>
/// Maps chat channels to the English labels shown for them, and declares enums for chat channels,
/// chat message kinds and team kinds. GetChannelName starts from an empty string and overwrites it
/// only for the eight named channels. ChatChannel.None, or any cast value outside the enum,
/// therefore comes back as an empty string, not null. TeamType is numbered from 1, so its default
/// value 0 matches no member.
/// </summary>
public class HKSocialDefine
{
	public static string GetChannelName(HKSocialDefine.ChatChannel channel)
	{
		string result = "";
		switch (channel)
		{
		case HKSocialDefine.ChatChannel.SysNotice:
			result = "System notice";
			break;
		case HKSocialDefine.ChatChannel.SysEmail:
			result = "Mail";
			break;
		case HKSocialDefine.ChatChannel.WorldChat:
			result = "World";
			break;
		case HKSocialDefine.ChatChannel.GuildChat:
			result = "Guild";
			break;
		case HKSocialDefine.ChatChannel.Private:
			result = "Chat";
			break;
		case HKSocialDefine.ChatChannel.TeamChat:
			result = "Create team";
			break;
		case HKSocialDefine.ChatChannel.TeamInvite:
			result = "Team request";
			break;
		case HKSocialDefine.ChatChannel.GuildInvite:
			result = "Guild Request";
			break;
		}
		return result;
	}

	public enum ChatChannel
	{
		None,
		SysNotice,
		SysEmail,
		WorldChat,
		GuildChat,
		Private,
		TeamChat,
		TeamInvite,
		GuildInvite
	}

	public enum ChatType
	{
		NormalChat,
		ItemData,
		TeamInvite
	}

	/// <summary>
	/// 组队类型，与组队协议和队伍列表窗口的类型值一致
	/// </summary>
	public enum TeamType
	{
		EsTeamType_WorldBoss = 1,
		EsTeamType_GuildMonster = 2,
		EsTeamType_ClimbingTower = 3
	}
}
