/*
 * Collects tip texts and, when ExecutiveRemind runs, shows each in list order as a role message
 * and then empties the list, so every message shows once.
 */
using System.Collections.Generic;

/// <summary>
/// 进主城后要提示玩家的消息，排队到 ExecutiveRemind 时依次显示
/// </summary>
public class HKRemindManage : HKSingletonMonoBehaviour<HKRemindManage>
{
    public List<string> remindList = new List<string>();

    public void ExecutiveRemind()
    {
        foreach (string msg in remindList)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(msg, false);
        }
        remindList.Clear();
    }
}
