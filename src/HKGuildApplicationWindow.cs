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

    /// <summary>
    /// 申请发出后，把该公会标记为已申请
    /// </summary>
    public void ChangeListByApplication(int _guildId)
    {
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
