/*
 * Lists guilds that can be joined, one button row per guild, cloned from the first row as needed.
 * The row's index maps to the id list from the last SetGuildList call, and a click sends a join
 * request. Guild ids with an application sent are kept and counted in the tips label.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 可申请加入的公会列表
/// </summary>
public class HKGuildApplicationWindow : MonoBehaviour
{
    public UILabel tipsLabel;
    /// <summary>
    /// 已发出申请的公会id
    /// </summary>
    public List<int> appliedGuildIds = new List<int>();
    public List<UIButton> guildBtns = new List<UIButton>();    //公会行，点击申请加入，行上的 UILabel 显示名字和等级
    private List<int> guildIds = new List<int>();

    private void Awake()
    {
        for (int i = 0; i < guildBtns.Count; i++)
        {
            EventDelegate.Add(guildBtns[i].onClick, OnGuildClick);
        }
    }

    /// <summary>
    /// 公会列表(C_102209)
    /// </summary>
    public void SetGuildList(List<int> _ids, List<string> _names, List<int> _grades)
    {
        // The caller's list is kept as it is, and clicks look ids up in it by row index, so it
        // must stay in step with the rows.
        guildIds = _ids;
        // 行不够时照第一行加
        for (int i = guildBtns.Count; i < _ids.Count; i++)
        {
            // The first row is the template, so at least one row must exist before the list can
            // grow.
            guildBtns.Add(NGUITools.AddChild(guildBtns[0].transform.parent.gameObject, guildBtns[0].gameObject).GetComponent<UIButton>());
            guildBtns[i].name = "guild" + i;
        }
        for (int i = 0; i < guildBtns.Count; i++)
        {
            guildBtns[i].gameObject.SetActive(i < _ids.Count);
            if (i < _ids.Count)
            {
                // Each row needs a UILabel on the button's own object. Names and grades are read
                // at the same index as the ids.
                guildBtns[i].GetComponent<UILabel>().text = _names[i] + "  Lv." + _grades[i];
            }
        }
    }

    /// <summary>
    /// 申请加入，回包 C_102202
    /// </summary>
    private void OnGuildClick()
    {
        // The clicked button's index in guildBtns picks the guild id.
        HKRequestManager.getInstance().GuildJoin(guildIds[guildBtns.IndexOf(UIButton.current)]);
    }

    /// <summary>
    /// 申请发出后，把该公会标记为已申请
    /// </summary>
    public void ChangeListByApplication(int _guildId)
    {
        // Duplicate ids are ignored, so the count in the tips label counts each guild only once.
        if (!appliedGuildIds.Contains(_guildId))
        {
            appliedGuildIds.Add(_guildId);
        }
        if (tipsLabel != null)
        {
            tipsLabel.text = string.Format("Applied: {0}", appliedGuildIds.Count);
        }
    }
}
