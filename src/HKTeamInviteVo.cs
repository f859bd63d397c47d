/// <summary>
/// 组队邀请消息
/// </summary>
public class HKTeamInviteVo : HKContactVo
{
    public string team_Id;      //队伍id
    public int team_Type;       //HKSocialDefine.TeamType
    public int sender_id;       //邀请者(队长)id
    public string leader_name;
    public int leader_lv;
    public int leader_gs;
    public string subTitle;
    /// <summary>
    /// Compared against Time.time, so it is a game-time moment, not a duration.
    /// </summary>
    public float validity;      //失效时刻(Time.time)
    public bool isFail;         //已失效
    public bool isForbidden;    //已处理

    public HKTeamInviteVo()
    {
        // Every invite is tagged with the TeamInvite channel at construction.
        channel = HKSocialDefine.ChatChannel.TeamInvite;
    }
}
