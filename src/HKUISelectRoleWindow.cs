/*
 * Runs the character-select screen. SetRoleList copies the roles and resets the selection to the
 * first slot, RefreshRoles binds each slot to a role or to null, and role clicks move
 * selectedIndex. Enter and Delete act on roles[selectedIndex] and return early when that index is
 * past the list. Clicking an empty slot, or a confirmed delete that leaves no roles, closes this
 * window and opens hero creation.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 选择角色界面: 每个角色位一个 HKUISelectRoleItem(空位点了去创建角色), 选中后进入游戏或删除
/// </summary>
public class HKUISelectRoleWindow : HKUIWindowBase
{
    public HKUISelectRoleItem[] roleItems;
    public UILabel selectedLabel;
    public UIButton enterBtn;
    public UIButton deleteBtn;
    public List<HKHeroData> roles = new List<HKHeroData>();
    public int selectedIndex;

    void Awake()
    {
        // Each slot sends role clicks to OnRoleClick and empty-slot clicks to OnCreateClick.
        for (int i = 0; i < roleItems.Length; i++)
        {
            roleItems[i].OnSpriteHeroClick = OnRoleClick;
            roleItems[i].OnCreateHeroClick = OnCreateClick;
        }
        EventDelegate.Add(enterBtn.onClick, OnEnterClick);
        EventDelegate.Add(deleteBtn.onClick, OnDeleteClick);
    }

    public void SetRoleList(HKHeroData[] _roles)
    {
        // Copies the array into a new list, so later changes to the caller's array do not affect
        // the window.
        roles = new List<HKHeroData>(_roles);
        selectedIndex = 0;
        RefreshRoles();
    }

    /// <summary>
    /// 服务器确认删除了角色
    /// </summary>
    public void deleteHeroDataBack(int _heroId)
    {
        roles.RemoveAll(x => x.id == _heroId);
        selectedIndex = 0;
        if (roles.Count == 0)
        {
            // Deleting the last role sends the player straight to hero creation instead of showing
            // an empty list.
            OnCreateClick();
            return;
        }
        RefreshRoles();
    }

    private void RefreshRoles()
    {
        for (int i = 0; i < roleItems.Length; i++)
        {
            // Slots beyond the role count receive null; for example, with 2 roles and 4 slots,
            // slots 2 and 3 get null.
            roleItems[i].SetData(i < roles.Count ? roles[i] : null);
        }
        selectedLabel.text = selectedIndex < roles.Count ? roles[selectedIndex].m_name_i18n : string.Empty;
    }

    private void OnRoleClick(HKHeroData _data)
    {
        selectedIndex = roles.IndexOf(_data);
        RefreshRoles();
    }

    private void OnCreateClick()
    {
        close();
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.CreateHeroWindow, false);
        if (win != null)
        {
            // The flag tells the create window whether any roles exist; it is false when the last
            // role was just deleted.
            win.GetComponent<HKCreateRoleWindow_New>().OpenWindow(roles.Count > 0);
        }
    }

    /// <summary>
    /// 用选中的角色进入游戏
    /// </summary>
    private void OnEnterClick()
    {
        if (selectedIndex >= roles.Count)
        {
            return;
        }
        HKHeroData data = roles[selectedIndex];
        // The hero's id, occupation, data and LocalId are stored before the join request is sent;
        // the waiting overlay opened afterwards stays up until closeWaittingWindow is called.
        HKSpriteManager.heroId = data.id;
        HKSpriteManager.selectedHeroOcc = (HKSpriteDefine.HKPlayerState)data.occupation;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data = data;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId = HKSpriteManager.heroId + "";
        HKRequestManager.getInstance().reqJoinGame(HKSpriteManager.heroId);
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(HKI18NDefine.LOGIN_HERO_ING);
    }

    private void OnDeleteClick()
    {
        if (selectedIndex >= roles.Count)
        {
            return;
        }
        // The id is captured before the dialog opens, so the confirm callback deletes this role
        // even if the selection changes in the meantime.
        int heroId = roles[selectedIndex].id;
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((isYes, param) =>
        {
            if (isYes)
            {
                HKRequestManager.getInstance().reqDeleteRole(heroId);
            }
        }, "Delete " + roles[selectedIndex].m_name_i18n + "?", null, HKI18NDefine.Button_Cancle, HKI18NDefine.Button_Affirm);
    }
}
