/*
 * Holds the hunt-kill mode state: whether this client is the host that drives robots, which ids
 * are robots, and the settlement info shown after the kill tips close.
 */
using System.Collections.Generic;

/// <summary>
/// 猎杀玩法：房主、机器人、结算
/// </summary>
public class HKHuntKillManager : HKSingletonMonoBehaviour<HKHuntKillManager>
{
    /// <summary>本客户端是房主(负责机器人)</summary>
    public bool isHostRole;
    /// <summary>猎杀场景里可以同步位置</summary>
    public bool IsCanSendPostion;
    /// <summary>本局的机器人 id</summary>
    public List<int> robotIds = new List<int>();
    /// <summary>结算信息，击杀提示关闭后显示</summary>
    public GradeInfo gradeInfo;
    /// <summary>击杀提示窗口正在显示</summary>
    public bool isShowHuntKillTipsWin;
    /// <summary>击杀提示关闭后要做的事：0无，2显示结算</summary>
    public int closeKillTipsWinExecuteType;

    /// <summary>
    /// 在猎杀战斗中且本客户端是房主
    /// </summary>
    public bool IsHuntKillHostRole()
    {
        // The host flag alone is not enough; it counts only while CommonTools reports a hunt-kill
        // fight.
        return isHostRole && CommonTools.IsInHuntKillFight();
    }

    public bool IsHuntKillRobotById(int _id)
    {
        return robotIds.Contains(_id);
    }
}
