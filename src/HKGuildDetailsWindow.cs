/*
 * Shows the guild member list and drives the position-change panel. SetMembers loads parallel id,
 * name and position lists into dictionaries, and Refresh redraws the rows from them. Clicking a
 * row stores selectId and opens the panel with per-position headcounts. The panel's position and
 * kick buttons check permission locally before sending a request. The reply handlers update
 * memberPlaces and call Refresh, and Refresh drops any id that no longer has a position, which is
 * how a kicked member leaves the list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会成员详情页: 点成员行打开职位变更面板，点面板上的职位发出变更
/// </summary>
public class HKGuildDetailsWindow : MonoBehaviour
{
    public GameObject guildChangeTipsObj;   //职位变更面板
    /// <summary>
    /// The button index is sent as the position type, so this array's order must match the position
    /// types.
    /// </summary>
    public UIButton[] placeBtns = new UIButton[0];  //变更面板上的职位按钮，按 HKGuildNetData.places 顺序
    public UIButton btnRemove;              //变更面板上的踢出按钮
    public List<UIButton> memberBtns = new List<UIButton>();   //成员行，行上的 UILabel 显示名字和职位
    public UILabel memberNumLabel;
    public UILabel placeLabel;              //自己的职位
    /// <summary>
    /// 成员id -> 职位
    /// </summary>
    public Dictionary<int, int> memberPlaces = new Dictionary<int, int>();
    /// <summary>
    /// Keeps the order of the rows. Refresh drops any id missing from memberPlaces.
    /// </summary>
    private List<int> memberIds = new List<int>();
    private Dictionary<int, string> memberNames = new Dictionary<int, string>();
    /// <summary>
    /// Set by OnMemberClick and read by the kick and position handlers, so a row must be clicked
    /// before either handler runs.
    /// </summary>
    private int selectId;

    /// <summary>
    /// Hooks only the rows and buttons present when the object wakes. The panel starts hidden until
    /// a row is clicked.
    /// </summary>
    private void Awake()
    {
        for (int i = 0; i < memberBtns.Count; i++)
        {
            EventDelegate.Add(memberBtns[i].onClick, OnMemberClick);
        }
        for (int i = 0; i < placeBtns.Length; i++)
        {
            EventDelegate.Add(placeBtns[i].onClick, OnPlaceClick);
        }
        EventDelegate.Add(btnRemove.onClick, OnRemoveClick);
        guildChangeTipsObj.SetActive(false);
    }

    /// <summary>
    /// 成员列表(C_102210)
    /// </summary>
    public void SetMembers(List<int> _ids, List<string> _names, List<int> _places)
    {
        // Keeps the caller's list itself, not a copy.
        memberIds = _ids;
        memberPlaces.Clear();
        memberNames.Clear();
        // The three lists are read by the same index, so _names and _places must be at least as
        // long as _ids. If an id appears twice, the later entry's name and position win.
        for (int i = 0; i < _ids.Count; i++)
        {
            memberPlaces[_ids[i]] = _places[i];
            memberNames[_ids[i]] = _names[i];
        }
        Refresh();
    }

    private void Refresh()
    {
        memberIds.RemoveAll(id => !memberPlaces.ContainsKey(id));
        HKGuildNetData net = HKGuildNetData.GetInstance();
        // 行不够时照第一行加
        for (int i = memberBtns.Count; i < memberIds.Count; i++)
        {
            memberBtns.Add(NGUITools.AddChild(memberBtns[0].transform.parent.gameObject, memberBtns[0].gameObject).GetComponent<UIButton>());
            memberBtns[i].name = "member" + i;
        }
        for (int i = 0; i < memberBtns.Count; i++)
        {
            memberBtns[i].gameObject.SetActive(i < memberIds.Count);
            if (i < memberIds.Count)
            {
                UILabel label = memberBtns[i].GetComponent<UILabel>();
                // Row text is the name, two spaces, then the position name resolved from the
                // stored position type.
                label.text = memberNames[memberIds[i]] + "  " + net.GetPlaceByType(memberPlaces[memberIds[i]]);
            }
        }
        memberNumLabel.text = memberIds.Count.ToString();
        // Also redraws the player's own position from HKGuildNetData, so it picks up changes to
        // the player's own position.
        placeLabel.text = net.GetPlaceByType(net.place);
    }

    private void OnMemberClick()
    {
        // Uses the clicked button's index to look up the member in memberIds, since both lists are
        // kept in the same order.
        int index = memberBtns.IndexOf(UIButton.current);
        selectId = memberIds[index];
        guildChangeTipsObj.SetActive(true);
        HKGuildNetData net = HKGuildNetData.GetInstance();
        // 职位按钮显示 已有人数/当前公会等级的上限
        for (int i = 0; i < placeBtns.Length; i++)
        {
            // Counts members whose position equals this button's index. For example, if three
            // members hold position 1, button 1 shows "<name> 3/<max for the current guild
            // grade>".
            int num = memberIds.FindAll(id => memberPlaces[id] == i).Count;
            placeBtns[i].GetComponent<UILabel>().text = string.Format("{0} {1}/{2}", net.GetPlaceByType(i), num, HKGuildUpManager.GetInstance().GetMaxNumByLevelId(net.grade, i));
        }
    }

    /// <summary>
    /// 没有权限、对自己或对职位不低于自己的成员时提示并不发送，回包 C_102204
    /// </summary>
    private void OnRemoveClick()
    {
        if (!HKGuildNetData.GetInstance().IsGuildRemoveMember(selectId, memberPlaces[selectId], true))
        {
            // On refusal the panel is closed. On success it stays open until OnRemoveClickBack
            // closes it.
            guildChangeTipsObj.SetActive(false);
            return;
        }
        HKRequestManager.getInstance().GuildRemoveMember(selectId);
    }

    /// <summary>
    /// 没有权限、对自己或对职位不低于自己的成员操作时提示并不发送
    /// </summary>
    private void OnPlaceClick()
    {
        // The clicked button's index in placeBtns becomes the new position type.
        int place = System.Array.IndexOf(placeBtns, UIButton.current);
        if (!HKGuildNetData.GetInstance().IsGuildChangePlace(selectId, memberPlaces[selectId], true))
        {
            guildChangeTipsObj.SetActive(false);
            return;
        }
        HKRequestManager.getInstance().GuildChangePlace(selectId, place);
    }

    /// <summary>
    /// 踢出成员成功
    /// </summary>
    public void OnRemoveClickBack(int _playerId)
    {
        guildChangeTipsObj.SetActive(false);
        // Removing the entry is enough: Refresh then removes the id from memberIds and from the
        // rows.
        memberPlaces.Remove(_playerId);
        Refresh();
    }

    /// <summary>
    /// 其他成员职位变更
    /// </summary>
    public void OnChangePlaceBack(int _playerId, int _place)
    {
        memberPlaces[_playerId] = _place;
        Refresh();
    }

    /// <summary>
    /// 自己职位变更：刷新列表中的自己和职位显示
    /// </summary>
    public void OnChangeListPlaceBack(int _playerId, int _place)
    {
        memberPlaces[_playerId] = _place;
        Refresh();
    }
}
