/*
 * Guild trial window. Each open requests the boss record. The team button swaps the boss page for
 * the guild-monster team list, and the back button closes it as a first-level window.
 */
using UnityEngine;

/// <summary>
/// 公会试炼(公会BOSS组队)窗口
/// </summary>
public class HKGuildTeamWindow : HKUIWindowBase
{
    public UIButton btnBack;
    public HKGuildBossLayer guildBossObj;
    public GameObject teamListWin;     //组队列表的挂点
    public UIButton btnTeam;           //切到组队列表

    private void Start()
    {
        EventDelegate.Add(btnBack.onClick, OnBackClick);
        EventDelegate.Add(btnTeam.onClick, OnTeamClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Requests the record on every open, so the boss page shows current data.
        HKRequestManager.getInstance().GuildBossRecord();
    }

    /// <summary>
    /// 公会试炼的组队列表(队伍类型 2)挂到本窗口下打开
    /// </summary>
    private void OnTeamClick()
    {
        SetOpenTeamListWin(true);
        // Switches pages before asking for the team list, so the list appears under this window
        // with the boss page hidden.
        HKEventSystem.getInstance().showTeamListWindow((int)HKSocialDefine.TeamType.EsTeamType_GuildMonster);
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseFirstLevelWin(HKUIDefine.WindowType.GuildTeamWindow);
    }

    /// <summary>
    /// 切换到组队列表页或BOSS页
    /// </summary>
    public void SetOpenTeamListWin(bool _open)
    {
        // The two pages are shown one at a time: opening one hides the other.
        teamListWin.SetActive(_open);
        guildBossObj.gameObject.SetActive(!_open);
    }
}
