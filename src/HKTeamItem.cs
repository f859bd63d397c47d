/*
 * One team entry in the team list. SetData fills member heads and names from a TeamItem, then
 * SetButtonState picks buttons by comparing this team with the player's own team in
 * HKTeamListNetData. Button and head clicks go to optional Action callbacks that the list owner
 * sets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 队伍列表中的一支队伍：成员头像和加入/退出/出战按钮
/// </summary>
public class HKTeamItem : MonoBehaviour
{
    public UIButton btnJoin;
    public UIButton btnExit;
    public UIButton btnGoFight;
    public UIButton btnJiaHao;              //邀请队员
    /// <summary>
    /// SetData names each head after the member's hero id, and OnHeadObjClick parses that name
    /// back.
    /// </summary>
    public List<GameObject> heroHeads = new List<GameObject>();   //成员头像，名字为成员id
    public List<UILabel> heroNameLabels = new List<UILabel>();

    public Action OnExitClick;
    public Action<string> OnGoFightClick;   //队长id
    public Action<Transform, int> OnHeadClick;
    public Action OnJiaHaoClick;
    public Action<string> OnJoinClick;      //队长id

    public TeamItem currTeamItem;
    public string teamID;

    private void Awake()
    {
        // All four buttons share OnBtnClick, which tells them apart through UIButton.current.
        EventDelegate.Add(btnJoin.onClick, OnBtnClick);
        EventDelegate.Add(btnExit.onClick, OnBtnClick);
        EventDelegate.Add(btnGoFight.onClick, OnBtnClick);
        EventDelegate.Add(btnJiaHao.onClick, OnBtnClick);
        for (int i = 0; i < heroHeads.Count; i++)
        {
            // Listeners go only on heads present at Awake, so heads added later get none.
            UIEventListener.Get(heroHeads[i]).onClick += OnHeadObjClick;
        }
    }

    public void SetData(TeamItem _item)
    {
        currTeamItem = _item;
        teamID = _item.teamID;
        for (int i = 0; i < heroHeads.Count; i++)
        {
            // Heads beyond the member count are hidden; extra members beyond the heads are not
            // shown.
            bool has = i < _item.teamHeroItemList.Count;
            heroHeads[i].SetActive(has);
            if (!has) continue;
            TeamHeroItem hero = _item.teamHeroItemList[i];
            heroHeads[i].name = hero.heroId.ToString();
            // The name label is optional per slot; fewer labels than heads leave the rest
            // untouched.
            if (i < heroNameLabels.Count)
            {
                // The team manager's name is coloured.
                heroNameLabels[i].text = hero.isManager ? "[2fdcd6]" + hero.heroName + "[-]" : hero.heroName;
            }
        }
        SetButtonState();
    }

    /// <summary>
    /// 自己的队伍显示退出/出战/邀请，其他队伍在自己没有队伍时显示加入
    /// </summary>
    public void SetButtonState()
    {
        if (currTeamItem == null) return;
        HKTeamListNetData net = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance();
        bool isMine = net.myTeamID == teamID;
        // A team counts as full at three members, which hides both join and invite.
        bool full = currTeamItem.teamHeroItemList.Count >= 3;
        // Join shows only on another team, when the player has no team (empty myTeamID) and there
        // is room. myTeamID must be non-null, since its Length is read.
        btnJoin.gameObject.SetActive(!isMine && net.myTeamID.Length == 0 && !full);
        btnExit.gameObject.SetActive(isMine);
        // Fight shows on the player's own team, and only for the team manager.
        btnGoFight.gameObject.SetActive(isMine && net.IsTeamManager(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id));
        btnJiaHao.gameObject.SetActive(isMine && !full);
    }

    private string ManagerId()
    {
        // Empty when no member is flagged as manager, so join or fight callbacks get "".
        TeamHeroItem manager = currTeamItem.teamHeroItemList.Find(l => l.isManager);
        return manager == null ? string.Empty : manager.heroId.ToString();
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        // Each callback is optional; an unset one makes its button do nothing.
        if (btn == btnJoin && OnJoinClick != null) OnJoinClick(ManagerId());
        else if (btn == btnExit && OnExitClick != null) OnExitClick();
        else if (btn == btnGoFight && OnGoFightClick != null) OnGoFightClick(ManagerId());
        else if (btn == btnJiaHao && OnJiaHaoClick != null) OnJiaHaoClick();
    }

    private void OnHeadObjClick(GameObject _go)
    {
        int heroId;
        // Heads whose name is not an integer are ignored.
        if (OnHeadClick != null && int.TryParse(_go.name, out heroId))
        {
            OnHeadClick(_go.transform, heroId);
        }
    }
}
