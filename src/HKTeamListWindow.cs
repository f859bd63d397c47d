/*
 * Shows the teams of the current team type as pooled HKTeamItem rows, and turns button and row
 * clicks into requests through HKRequestManager. Team type, membership and the player's own team
 * id are read from the HKTeamListNetData singleton. SetData rebuilds every row from a full list.
 * RemoveTeam, AddTeamItem and ChangeTeamItem patch one row, found by teamID; each keeps
 * teamItemListCount in step and ends with ShowTeamBuff, which refreshes the no-team hint and the
 * bonus labels. A selected hero head is tracked by selectHeroId, selectHeroTs and the moving
 * spriteSelect frame, and is cleared on close or when that hero's team row goes away or changes.
 * OnOpen and OnClose report the window's show state to the server as 1 and 0.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class HKTeamListWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIPanel panel;
    public UIGrid table;
    public UISlider slider;
    public UISprite sprite_DragScroll;
    public GameObject leftContainer;

    public HKSocialTipManager chatTipManager;

    public UILabel label_TeamAddBuff;//队伍属性buff
    public UILabel label_TanLanAddBuff;//贪婪团属性Buff

    public UIButton btn_useDaoJu;//为自己的队伍添加buff的button
    public UILabel l_btn_useDaoJu;

    public UIButton btnInvite;               //邀请   
    public UILabel inviteBtnLabel;

    public UIButton btnJoin;              //加入队伍
    public UIButton btnCreate;                 //创建队伍

    public UISprite spriteSelect;           //选中框
    public UIButton btnRemoveHero;                 //移出某个玩家

    public UILabel labelNoTeam;             //没有队伍的提示

    /// <summary>
    /// Number of active rows. It drives the no-team hint and the slider reset, so every add or
    /// remove must adjust it.
    /// </summary>
    private int teamItemListCount;   //总数

    private string teamAddBuffStr = string.Empty;//组队战加成的buff描述
    /// <summary>
    /// 0 means nothing is selected; the remove button then sends nothing.
    /// </summary>
    private int selectHeroId;        //选中的玩家Id
    private Transform selectHeroTs;//选中的角色

    /// <summary>
    /// Row pool: rows past the current count are deactivated rather than destroyed, and SetData and
    /// AddTeamItem reuse them.
    /// </summary>
    private List<HKTeamItem> itemList = new List<HKTeamItem>();  //总队伍列表
    public List<TeamItem> curTeamItemList = new List<TeamItem>();//当前队伍列表


    void Start()
    {
        // Registers with the guide manager under this type's full name.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, GetType().FullName);

        // All five buttons share one handler, which tells them apart through UIButton.current.
        EventDelegate.Add(btnJoin.onClick, OnBtnClick);
        EventDelegate.Add(btn_useDaoJu.onClick, OnBtnClick);
        EventDelegate.Add(btnCreate.onClick, OnBtnClick);
        EventDelegate.Add(btnInvite.onClick, OnBtnClick);
        EventDelegate.Add(btnRemoveHero.onClick, OnBtnClick);

        // Caches the buff description once; ShowTeamBuff reloads it if it is still empty.
        GetTeamAddBuffStr();

        chatTipManager.CheckMsgTipData();

        chatTipManager.gameObject.SetActive(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Chat));

        // When chat opens from the tip, it is anchored to the team channel.
        chatTipManager.openChatWinCallBacll = OpenChatWin;

        // Hidden until SetInviteBtnState decides, once data arrives.
        btnInvite.gameObject.SetActive(false);

        l_btn_useDaoJu.text = HKI18NDefine.NewWB_TeamBtnName;
    }

    public override void OnOpen()
    {
        // Zeroed until the server's list arrives through SetData.
        teamItemListCount = 0;

        // Second argument 1 marks the window as shown; OnClose sends 0 for the same team type.
        HKRequestManager.getInstance().TeamWinShowState((int)HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType, 1);

        btn_useDaoJu.gameObject.SetActive(false);//页面没打开的时候永远不显示
        label_TanLanAddBuff.gameObject.SetActive(false);

        chatTipManager.ShowDotTip();

        // Climbing tower uses a shorter clip region and drag area. World boss and all other types
        // share the taller one, and only world boss shows the greed label.
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_ClimbingTower)
        {
            panel.baseClipRegion = new Vector4(-257, 30, 1226, 764);
            sprite_DragScroll.height = 765;
        }

        else if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_WorldBoss)
        {
            panel.baseClipRegion = new Vector4(-257, -23, 1226, 870);
            sprite_DragScroll.height = 866;
            label_TanLanAddBuff.gameObject.SetActive(true);
        }
        else
        {
            panel.baseClipRegion = new Vector4(-257, -23, 1226, 870);
            sprite_DragScroll.height = 866;
        }
    }

    public override void OnClose()
    {
        HKRequestManager.getInstance().TeamWinShowState((int)HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType, 0);
        ClearSelect();
    }

    //打开聊天窗
    void OpenChatWin(HKChatWindow _chatWin)
    {
        if (_chatWin != null)
            _chatWin.contactsUI.AnchorChannel(HKSocialDefine.ChatChannel.TeamChat);
    }
    //-------------------Click-------------------//
    void OnBtnClick()
    {
        UIButton tbtn = UIButton.current;

        // Invites go to world chat for world boss and to guild chat for guild monster; other team
        // types send nothing.
        if (tbtn == btnInvite)
        {
            if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_WorldBoss)
                HKRequestManager.getInstance().SendChatMessage(HKSocialDefine.ChatChannel.WorldChat, 0, HKSocialDefine.ChatType.TeamInvite, null);
            else if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_GuildMonster)
                HKRequestManager.getInstance().SendChatMessage(HKSocialDefine.ChatChannel.GuildChat, 0, HKSocialDefine.ChatType.TeamInvite, null);
        }
        else if (tbtn == btnJoin)
        {
            HKRequestManager.getInstance().TeamQuickJoin((int)HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType);
        }
        else if (tbtn == btnCreate)
        {
            HKRequestManager.getInstance().TeamCreate((int)HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType);
        }
        else if (tbtn == btnRemoveHero)
        {
            if (selectHeroId == 0)
                return;
            HKRequestManager.getInstance().TeamRemoveHero(selectHeroId);
        }//移除玩家
        else if (tbtn == btn_useDaoJu)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUseItemWindow>(HKUIDefine.WindowType.UseItemWindow, false);
        }
    }

    //友好退出公会队伍
    public void ReqCloseWindow(Action<bool> _isClose)
    {
        // While the player is in a team, closing needs confirmation. Confirm exits the team and
        // allows the close; cancel keeps the window and turns the particles back on. With no team,
        // the close is allowed at once.
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList.Count > 0)
        {
            HKSingletonMonoBehaviour<HKGuildTeamManager>.GetInstance().ChangeGuildTeamWinParticles(false);
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((r, j) =>
            {
                if (r)
                {
                    OnExitClick();
                    _isClose.Invoke(true);
                }
                else
                {
                    _isClose.Invoke(false);
                    HKSingletonMonoBehaviour<HKGuildTeamManager>.GetInstance().ChangeGuildTeamWinParticles(true);
                }
            }, "Confirm to quit the team and leave Team Page", null, "cancel", "confirm");
        }
        else
        {
            _isClose.Invoke(true);
        }
    }

    void GetTeamAddBuffStr()
    {
        // Reads the description from the buff entry fetched with these fixed arguments.
        teamAddBuffStr = HKSingletonMonoBehaviour<HKBuffDataManager>.GetInstance().GetBuffDataById(5001, 1).buff_des_i18n;
    }

    //状态改变-显示组队战相应的buff
    void ShowTeamBuff()
    {
        // The no-team hint shows whenever no row is active.
        labelNoTeam.gameObject.SetActive(teamItemListCount < 1);
        ChangeSelectItem();
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_GuildMonster)
        {
            if (teamAddBuffStr.Length == 0)
                GetTeamAddBuffStr();

            // The guild bonus counts as active only with exactly three members; the flag picks
            // both the label color and the status word.
            var temp = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList.Count == 3;
            label_TeamAddBuff.text = string.Format("[{0}]{1}（{2}）", temp ? "C6E7F1" : "5D6E76", teamAddBuffStr, temp ? "Activated" : "Not activate");
            label_TanLanAddBuff.text = string.Empty;
        }
        else if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_WorldBoss)
        {
            var heroCount = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList.Count;
            var str = new StringBuilder();
            str.AppendFormat("[7eadb8]");
            float teamBt = 0;
            if (heroCount > 0)
            {
                // 1, 2 and 3 members use the matching parameter, and any larger count falls back
                // to the one-member value. With 0 members teamBt stays 0 and the current-growth
                // text is skipped.
                teamBt = heroCount == 1 ? HKGameParam.world_boss_add_radion_one : heroCount == 2 ? HKGameParam.world_boss_add_radion_two : heroCount == 3 ? HKGameParam.world_boss_add_radion_three : HKGameParam.world_boss_add_radion_one;
                str.AppendFormat("Current Rewards growth:  [2fdcd6]{0}[-] time(s), ", teamBt);
            }
            str.AppendFormat("2 people team [2fdcd6]{0}[-] time(s) rewards, 3 people team [2fdcd6]{1}[-] time(s) rewards", HKGameParam.world_boss_add_radion_two, HKGameParam.world_boss_add_radion_three);
            label_TeamAddBuff.text = str.ToString();
            var tanLanCount = 0;
            float tanLanBt = 0;
            HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList.ForEach(s =>
            {
                if (s.isTanLan)
                    tanLanCount++;
            });

            if (tanLanCount > 0)
            {
                // Each member flagged isTanLan adds 0.5. For example, teamBt 1.5 with two flagged
                // members gives 2.5, shown as 250.
                tanLanBt = tanLanCount * 0.5f;
            }
            float result = teamBt + tanLanBt;

            label_TanLanAddBuff.text = string.Format(HKI18NDefine.WB_team_tanlan_tips, result * 100);
        }
        else if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_ClimbingTower)
        {
            // Climbing tower clears the team label; OnOpen already hid the greed label for this
            // type.
            label_TeamAddBuff.text = string.Empty;
        }
    }

    void ChangeSelectItem()
    {
        // With fewer than three rows, the slider is set back to 0.
        if (teamItemListCount < 3)
            slider.value = 0;
    }


    public void SetData(List<TeamItem> list)
    {
        // Keeps the caller's list reference, not a copy.
        curTeamItemList = list;

        teamItemListCount = list.Count;

        SetButtonState();
        for (int i = 0; i < list.Count; i++)
        {
            HKTeamItem item;
            // Pooled rows are reused in order, and new ones are created only when the pool is too
            // short.
            if (itemList.Count > i)
            {
                item = itemList[i];
                item.gameObject.SetActive(true);
            }
            else
            {
                item = InstantiateItem();
                itemList.Add(item);
            }
            // The row name holds orderId. ChangeTeamItem parses it back with int.Parse, so it must
            // stay an integer string.
            item.name = list[i].orderId.ToString();
            item.SetData(list[i]);
        }

        // Hides leftover pooled rows beyond the new list's length.
        if (list.Count < itemList.Count)
        {
            for (int j = list.Count; j < itemList.Count; j++)
            {
                itemList[j].gameObject.SetActive(false);
            }
        }

        ShowTeamBuff(); //保持顺序　先改变teamItem的属性　再显示队伍buff
        table.Reposition();
        slider.value = 0;
    }

    HKTeamItem InstantiateItem()
    {
        // Loads the row prefab and parents it under the table, resetting the local transform so
        // the grid sets its position.
        GameObject tempObj = HKResLoad.GetInstance().Load("TeamItem", true, AssetBundleType.Prefab, "HKUI/Prefab/Team", true) as GameObject;
        HKTeamItem tTeamItem = tempObj.GetComponent<HKTeamItem>();
        tTeamItem.transform.parent = table.transform;

        tTeamItem.transform.localPosition = Vector3.zero;
        tTeamItem.transform.localScale = Vector3.one;

        // Row events are subscribed once, at creation; reused rows keep these handlers.
        tTeamItem.OnExitClick += OnExitClick;
        tTeamItem.OnGoFightClick += OnGoFightClick;
        tTeamItem.OnHeadClick += OnHeadClick;
        tTeamItem.OnJiaHaoClick += OnJiaHaoClick;
        tTeamItem.OnJoinClick += OnJoinClick;

        return tTeamItem;
    }

    void ChangeSelectHero(Transform tr, bool isSelect)
    {
        // Hides the name label on the selected head while the frame is shown on it.
        tr.FindChild("Label_Name").gameObject.SetActive(!isSelect);
    }
    //清除所有选择状态
    void ClearSelect()
    {
        ClearSelectHero();
    }

    void ClearSelectHero()
    {
        if (selectHeroTs != null)
        {
            ChangeSelectHero(selectHeroTs, false);
        }

        selectHeroId = 0;
        selectHeroTs = null;
        spriteSelect.gameObject.SetActive(false);
    }
    //---------Item响应-------------//
    public void OnExitClick()
    {
        // Sends an exit only while the player is in a team.
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList.Count > 0)
            HKRequestManager.getInstance().TeamExit();
    }

    void OnGoFightClick(string _managerHeroId)
    {
        // World boss applies for entry; every other type calls EnterWorldBossScene directly.
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_WorldBoss)
            HKRequestManager.getInstance().reqApplayEnterWorldBossScene();
        else
            HKRequestManager.getInstance().EnterWorldBossScene();
    }

    void OnJoinClick(string _managerHeroId)
    {
        HKRequestManager.getInstance().TeamJoin((int)HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType, _managerHeroId, 1);
    }

    void OnHeadClick(Transform tr, int heroId)
    {
        // Clicking the selected head again clears the selection.
        if (selectHeroId == heroId)
        {
            ClearSelectHero();
            return;
        }

        if (selectHeroTs != null)
        {
            ChangeSelectHero(selectHeroTs, false);
        }

        selectHeroTs = tr;
        selectHeroId = heroId;

        ChangeSelectHero(selectHeroTs, true);
        // Reparents the frame under the clicked head so it follows that row.
        spriteSelect.transform.parent = tr;
        spriteSelect.transform.localPosition = Vector3.zero;
        spriteSelect.gameObject.SetActive(true);
    }

    void OnJiaHaoClick()
    {
        HKSingletonMonoBehaviour<HKHeroListManager>.GetInstance().SendTeamInviteList();
    }




    public void SetButtonState()
    {
        // An empty myTeamID means no team, which shows create and join.
        var noTeam = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().myTeamID.Length == 0;
        btnCreate.gameObject.SetActive(noTeam);
        btnJoin.gameObject.SetActive(noTeam);
        // The use-item button appears only for world boss, and only when the player has a team.
        btn_useDaoJu.gameObject.SetActive(false);
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType == (int)HKSocialDefine.TeamType.EsTeamType_WorldBoss)
        {
            btn_useDaoJu.gameObject.SetActive(!noTeam);
        }
        SetInviteBtnState();
    }

    public void SetInviteBtnState()
    {
        var type = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamType;
        // Invite shows only for the team manager, and never for climbing tower.
        btnInvite.gameObject.SetActive(type != (int)HKSocialDefine.TeamType.EsTeamType_ClimbingTower && HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().IsTeamManager(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id));
        if (type == (int)HKSocialDefine.TeamType.EsTeamType_WorldBoss)
        {
            inviteBtnLabel.text = "World Request";
        }
        else if (type == (int)HKSocialDefine.TeamType.EsTeamType_GuildMonster)
        {
            inviteBtnLabel.text = "Guild Request";
        }
    }

    public void RemoveTeam(string _teamID)
    {
        var isRemove = false;
        HKTeamItem teamItem = null;
        // Linear search for an active row with this team id; inactive pooled rows are skipped, so
        // their stale ids never match.
        for (int i = 0, count = itemList.Count; i < count; i++)
        {
            teamItem = itemList[i];
            if (teamItem.gameObject.activeInHierarchy && _teamID == teamItem.teamID)
            {
                isRemove = true;
                break;
            }
        }

        if (!isRemove || teamItem == null)
        {
            return;
        }

        teamItem.gameObject.SetActive(false);
        table.Reposition();
        teamItemListCount--;

        ShowTeamBuff();

        if (selectHeroTs == null)
        {
            return;
        }

        // If the selected hero was in the removed team, the selection is cleared too.
        if (teamItem.currTeamItem.teamHeroItemList.Where(l => l.heroId == selectHeroId).Count() > 0)
        {
            ClearSelectHero();
        }
    }

    public void AddTeamItem(TeamItem teamItem)
    {
        HKTeamItem item = null;
        for (int i = 0, count = itemList.Count; i < count; i++)
        {
            // Reuses the first inactive pooled row before creating a new one.
            if (!itemList[i].gameObject.activeInHierarchy)
            {
                item = itemList[i];
                break;
            }
        }

        if (item != null)
        {
            item.gameObject.SetActive(true);
            item.SetData(teamItem);
        }
        else
        {
            item = InstantiateItem();
            itemList.Add(item);
            item.SetData(teamItem);
        }

        item.name = teamItem.orderId.ToString();
        teamItemListCount++;
        table.Reposition();
        ShowTeamBuff();
    }

    public void ChangeTeamItem(TeamItem teamItem)
    {
        var isChange = false;
        HKTeamItem hkTeam = null;
        for (int i = 0, count = itemList.Count; i < count; i++)
        {
            hkTeam = itemList[i];
            if (hkTeam.gameObject.activeInHierarchy && teamItem.teamID == hkTeam.teamID)
            {
                isChange = true;
                break;
            }
        }

        if (!isChange || hkTeam == null)
        {
            return;
        }

        // The order sign follows whether the player has a team. With a team, a row named "4"
        // becomes -4; without one, -4 becomes 4. The table is repositioned only when the sign
        // flips.
        var orderId = int.Parse(hkTeam.name);
        var isResort = false;

        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().myTeamID.Length > 0 && orderId > 0)
        {
            isResort = true;
            orderId = 0 - orderId;
        }
        else if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().myTeamID.Length == 0 && orderId < 0)
        {
            isResort = true;
            orderId *= -1;
        }

        teamItem.orderId = orderId;
        hkTeam.name = orderId.ToString();

        hkTeam.SetData(teamItem);
        if (isResort)
        {
            table.Reposition();
        }

        ShowTeamBuff();

        if (selectHeroTs == null)
        {
            return;
        }

        // The selection is cleared if the selected head's name no longer equals the hero id, or if
        // the hero has left this team.
        if (selectHeroId.ToString() != selectHeroTs.name || hkTeam.currTeamItem.teamHeroItemList.Where(l => l.heroId == selectHeroId).Count() == 0)
        {
            ClearSelectHero();
        }
    }

    //设置所有按钮的状态
    public void ChangeItemBtns()
    {
        // Refreshes buttons on active rows only.
        HKTeamItem tTeamItem = null;
        for (int i = 0, count = itemList.Count; i < count; i++)
        {
            tTeamItem = itemList[i];
            if (tTeamItem.gameObject.activeInHierarchy)
            {
                tTeamItem.SetButtonState();
            }
        }
    }


    #region HKGuideCommpant 成员
    /// <summary>
    /// Required by HKGuideCommpant; both members do nothing.
    /// </summary>
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }
    public void GuideClear()
    {
    }
    #endregion
}

/// <summary>
/// Plain data holder with no behavior.
/// </summary>
public class PlayerItemModel
{
    public int id;
    public int job;
    public string MemberName;  //角色名
    public int grade;   //等级
    public int fightNum;//战力
}

public class TeamItem
{
    public int teamHeroNum;
    public string teamID;//队伍唯一ID
    public int teamState; //state 等于1 进行中  等于 5 匹配
    public int orderId = 1;//队伍序号，如果有队伍，负表示队伍在第一
    public List<TeamHeroItem> teamHeroItemList = new List<TeamHeroItem>();//队伍信息
}

/// <summary>
/// Entry in TeamItem.teamHeroItemList. heroId is matched against the head selection, and isTanLan
/// is counted for the world boss greed bonus.
/// </summary>
public class TeamHeroItem
{
    public int heroId;
    public bool isManager;//是否队长
    public string heroName;
    public int power;
    public int grade;
    public int job;
    public string jobStr;
    public bool isOnline;
    public float currHP;
    public bool isTanLan;//是否贪婪团
}
