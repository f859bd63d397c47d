/*
 * Builds a pop-up action menu for a selected player. SetData parents the window, shows the
 * player's name and gives each action a button, reusing buttons from earlier calls and hiding
 * extras. A click runs OnAction, which does one of three things: sends a network message carrying
 * the target's player_id, requests a friend add, or opens chat. It then closes the listed windows
 * and finally this menu. SetData must run before any click, because OnAction reads target and
 * closeWindows.
 */
using System.Collections.Generic;
using UnityEngine;
using HKNetCore;

/// <summary>
/// 选中其他玩家后弹出的操作菜单：每个操作一个按钮
/// </summary>
public class HKLockTargetMenuWindow : HKUIWindowBase
{
    /// <summary>查看玩家信息(答复 101900)、公会邀请(答复 102226)、切磋邀请(答复 101311)、屏蔽(答复 103708)</summary>
    private const int LOOK_TARGET_CODE = 101900;
    private const int GUILD_INVITE_CODE = 102226;
    private const int DUEL_CODE = 101311;
    private const int FORBIDDEN_CODE = 103708;

    public UILabel nameLabel;
    public UIGrid buttonGrid;
    /// <summary>按钮模板，文字在子 UILabel</summary>
    public UIButton buttonTemplate;

    private HKFriendVo target;
    private List<HKUIDefine.WindowType> closeWindows;
    /// <summary>打开来源：0主城，3排行榜</summary>
    private int fromType;
    private readonly List<UIButton> buttons = new List<UIButton>();
    private readonly List<LockTargetMenuAction> actions = new List<LockTargetMenuAction>();

    /// <summary>
    /// _parent 菜单挂的位置；_closeWindows 执行操作后要关闭的窗口
    /// </summary>
    public void SetData(Transform _parent, HKFriendVo _target, List<LockTargetMenuAction> _actions, List<HKUIDefine.WindowType> _closeWindows = null, int _fromType = 0)
    {
        // After reparenting, position and scale are reset so the menu sits at the parent's origin
        // at unit scale whatever the parent's transform is.
        transform.parent = _parent;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        target = _target;
        closeWindows = _closeWindows;
        fromType = _fromType;
        nameLabel.text = _target.player_name;
        // Actions are copied into this window's own list, because the click handlers read
        // actions[index] when clicked; a reused button therefore runs the action set by the latest
        // SetData.
        actions.Clear();
        actions.AddRange(_actions);
        for (int i = 0; i < actions.Count; i++)
        {
            if (i >= buttons.Count)
            {
                UIButton btn = NGUITools.AddChild(buttonGrid.gameObject, buttonTemplate.gameObject).GetComponent<UIButton>();
                // A per-iteration copy is captured because a C# for-loop variable is shared, and
                // capturing i would give every handler its final value.
                int index = i;
                EventDelegate.Add(btn.onClick, () => OnAction(actions[index]));
                buttons.Add(btn);
            }
            buttons[i].gameObject.SetActive(true);
            // The button text is the enum member's name.
            buttons[i].GetComponentInChildren<UILabel>().text = actions[i].ToString();
        }
        // Buttons beyond the current action count are hidden; after five actions, a call with
        // three hides buttons 3 and 4.
        for (int i = actions.Count; i < buttons.Count; i++)
        {
            buttons[i].gameObject.SetActive(false);
        }
        // The grid is re-laid out after buttons were added or toggled.
        buttonGrid.Reposition();
    }

    private void OnAction(LockTargetMenuAction _action)
    {
        switch (_action)
        {
            case LockTargetMenuAction.LookTarget:
                HKNetManager.GetInstance().Send(HKMessageBean.Instance(LOOK_TARGET_CODE).add(target.player_id));
                break;
            case LockTargetMenuAction.MakingFriend:
                HKRequestManager.getInstance().ReqMakingFriendByID(new List<int> { target.player_id });
                break;
            case LockTargetMenuAction.SendMsg:
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ChatWindow, false);
                break;
            case LockTargetMenuAction.GuildInvite:
                HKNetManager.GetInstance().Send(HKMessageBean.Instance(GUILD_INVITE_CODE).add(target.player_id));
                break;
            case LockTargetMenuAction.Duel:
                HKNetManager.GetInstance().Send(HKMessageBean.Instance(DUEL_CODE).add(target.player_id));
                break;
            case LockTargetMenuAction.Forbidden:
                HKNetManager.GetInstance().Send(HKMessageBean.Instance(FORBIDDEN_CODE).add(target.player_id));
                break;
        }
        // closeWindows is optional; when it is null only this menu closes.
        if (closeWindows != null)
        {
            foreach (HKUIDefine.WindowType type in closeWindows)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(type, false);
            }
        }
        // Every action ends by closing the menu itself, after the other windows.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.LockTargetMenuWindow, true);
    }
}
