/*
 * Singleton holding the local player's team state: own team id, member list and a member id to
 * remaining revives map. The query methods only read these fields; IdleAll walks the member list,
 * finds each member's scene sprite by the id's string form and forces the living ones to idle.
 */
using System.Collections.Generic;

/// <summary>
/// 组队数据：当前打开的队伍列表类型和自己的队伍
/// </summary>
public class HKTeamListNetData : HKSingletonMonoBehaviour<HKTeamListNetData>
{
    public int teamType;                        //HKSocialDefine.TeamType
    public string myTeamID = string.Empty;      //自己的队伍，空为没有队伍
    /// <summary>
    /// 自己队伍的成员
    /// </summary>
    public List<TeamHeroItem> guildTeamHeroList = new List<TeamHeroItem>();
    public bool GuildTeamIsStart;               //公会BOSS活动是否开启
    public int guildHistoryMaxLevel;            //公会BOSS历史最高层
    /// <summary>
    /// 队员id -> 剩余复活次数
    /// </summary>
    public Dictionary<int, int> teamRebornNums = new Dictionary<int, int>();

    public bool IsHaveTeam()
    {
        // Only the length is checked, so any non-empty id counts as having a team.
        return myTeamID.Length > 0;
    }

    public bool IsTeamManager(int _heroId)
    {
        // Needs one member with both this id and isManager set; an empty list gives false.
        return guildTeamHeroList.Exists(l => l.heroId == _heroId && l.isManager);
    }

    /// <summary>
    /// 队员剩余复活次数，没有记录为0
    /// </summary>
    public int GetTeamRebornNum(int _heroId)
    {
        int num;
        return teamRebornNums.TryGetValue(_heroId, out num) ? num : 0;
    }

    /// <summary>
    /// 战斗结束时让场景里活着的队员都停下待机
    /// </summary>
    public void IdleAll()
    {
        HKSpriteManager spriteManager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        foreach (TeamHeroItem hero in guildTeamHeroList)
        {
            HKSpriteL sprite = spriteManager.FindPlayrById(hero.heroId.ToString());
            if (sprite != null && !sprite.IsDead())
            {
                sprite.IdleForce();
            }
        }
    }
}
