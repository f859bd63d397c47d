/*
 * Tracks the players waiting for application review, and keeps the shared pending-count in
 * HKGuildNetData and its label in step as each one is handled.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会申请审核页
/// </summary>
public class HKGuildCheckWindow : MonoBehaviour
{
    public UILabel applyNumLabel;
    /// <summary>
    /// 等待审核的玩家id
    /// </summary>
    public List<int> applyPlayerIds = new List<int>();

    /// <summary>
    /// 审核完一名申请者后，把他从列表移除并减少待审核数
    /// </summary>
    public void SetListForManage(int _playerId)
    {
        // Removes only the first matching id; an id not in the list leaves the list unchanged.
        applyPlayerIds.Remove(_playerId);
        HKGuildNetData net = HKGuildNetData.GetInstance();
        // Clamps at zero so repeated calls never make the shared pending count negative.
        if (net.checkApplyNum > 0)
        {
            net.checkApplyNum--;
        }
        if (applyNumLabel != null)
        {
            applyNumLabel.text = net.checkApplyNum.ToString();
        }
    }
}
