/*
 * Runs the friend window: one list of HKFriendItem rows refilled for the current tab, plus stamina
 * counters and a red dot for unseen requests. The friend, blacklist and request tabs read
 * HKFriendsListDataManager, while the recommend tab shows a list handed in by
 * SetAutoMakingFriendData. Rows are cloned from the first row when more are needed and hidden when
 * not.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 好友窗口：好友、黑名单、好友申请、一键征友四个页签
/// </summary>
public class HKFriendsListWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public UIButton[] tabBtns = new UIButton[0];   //按 HKFriendVo.Tab_Style 顺序
    public List<HKFriendItem> items = new List<HKFriendItem>();
    public UILabel giveSpLabel;                 //剩余赠送次数
    public UILabel receiveSpLabel;              //今日收到体力
    public UILabel emptyLabel;
    public UISprite makingFriendTip;            //好友申请红点
    public HKFriendVo.Tab_Style tabStyle = HKFriendVo.Tab_Style.Friend;
    private List<HKFriendVo> autoMakingFriends = new List<HKFriendVo>();

    public bool IsOpen
    {
        // True only when the window and all its parents are active.
        get { return gameObject.activeInHierarchy; }
    }

    private void Awake()
    {
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
        for (int i = 0; i < tabBtns.Length; i++)
        {
            EventDelegate.Add(tabBtns[i].onClick, OnBtnClick);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        UpdateBottomData();
        RefreshData();
        CheckMakingFrinedTip();
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnClose)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.FriendsListsWindow, true);
            return;
        }
        // The close button and the tab buttons share one handler. The tab's index in tabBtns
        // becomes the Tab_Style.
        int index = System.Array.IndexOf(tabBtns, btn);
        if (index >= 0)
        {
            tabStyle = (HKFriendVo.Tab_Style)index;
            if (tabStyle == HKFriendVo.Tab_Style.MakingFriends)
            {
                // Opening the requests tab counts every pending request as seen, so the red dot
                // goes off on the CheckMakingFrinedTip call below.
                HKFriendsListDataManager.GetInstance().makingFriendTipList.Clear();
            }
            RefreshData();
            CheckMakingFrinedTip();
        }
    }

    /// <summary>
    /// 按当前页签重填列表
    /// </summary>
    public void RefreshData()
    {
        HKFriendsListDataManager mgr = HKFriendsListDataManager.GetInstance();
        List<HKFriendVo> list;
        switch (tabStyle)
        {
            // The dictionary tabs are copied into a new list, so sorting never reorders the
            // manager's data.
            case HKFriendVo.Tab_Style.Friend: list = new List<HKFriendVo>(mgr.friendsDict.Values); break;
            case HKFriendVo.Tab_Style.Forbidden: list = new List<HKFriendVo>(mgr.forbiddenDict.Values); break;
            case HKFriendVo.Tab_Style.MakingFriends: list = new List<HKFriendVo>(mgr.makingFriendsDict.Values); break;
            // The recommend tab uses the stored list directly, without copying it.
            default: list = autoMakingFriends; break;
        }
        // 在线的好友排在前面
        if (tabStyle == HKFriendVo.Tab_Style.Friend)
        {
            // This compares b to a, so online players (true) come before offline ones.
            list.Sort((a, b) => b.onLine.CompareTo(a.onLine));
        }
        // 行不够时照第一行加
        for (int i = items.Count; i < list.Count; i++)
        {
            // Clones the first row under the same parent, so items must hold at least one row
            // before more players than rows can be shown.
            items.Add(NGUITools.AddChild(items[0].transform.parent.gameObject, items[0].gameObject).GetComponent<HKFriendItem>());
            items[i].name = "items" + i;
        }
        for (int i = 0; i < items.Count; i++)
        {
            // Rows past the end of the list stay in items but are hidden, so later refreshes can
            // reuse them.
            items[i].gameObject.SetActive(i < list.Count);
            if (i < list.Count) items[i].OnSetItemData(i, list[i]);
        }
        if (emptyLabel != null)
        {
            emptyLabel.gameObject.SetActive(list.Count == 0);
        }
    }

    /// <summary>
    /// 底部的体力赠送/收取数
    /// </summary>
    public void UpdateBottomData()
    {
        HKFriendsListDataManager mgr = HKFriendsListDataManager.GetInstance();
        giveSpLabel.text = mgr.give_sp_count.ToString();
        receiveSpLabel.text = mgr.receive_sp.ToString();
    }

    /// <summary>
    /// 一键征友返回的推荐玩家，切到推荐页显示
    /// </summary>
    public void SetAutoMakingFriendData(List<HKFriendVo> _list)
    {
        // The caller's list is kept as it is, and the tab is forced to the recommend page, so the
        // refresh shows it at once.
        autoMakingFriends = _list;
        tabStyle = HKFriendVo.Tab_Style.FilterList;
        RefreshData();
    }

    /// <summary>
    /// 有未看的好友申请时显示红点
    /// </summary>
    public void CheckMakingFrinedTip()
    {
        if (makingFriendTip != null)
        {
            // The dot is shown while any request id is still in the unseen list.
            makingFriendTip.enabled = HKFriendsListDataManager.GetInstance().makingFriendTipList.Count > 0;
        }
    }
}
