/*
 * Handles the reply to approving a join request: it shows a tip and, when the guild manage window
 * is active, passes the player id to the list of its check sub-window.
 */
using UnityEngine;
using HKNetCore;

/**
 * 会长审批申请   
 */
public class C_102203_GuildReplyJoin
{

    public static void parseData()
    {
        //玩家ID
        int playerId = HKNetWorkMessageBack.ReadInt();

        HKMsgTipsTools.GetInstance().sendRoleMsg("Register in progress", false);

        GameObject guildLayer = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildManageWindow);
        if (guildLayer != null && guildLayer.activeInHierarchy)
        {
            HKGuildCheckWindow window = guildLayer.GetComponent<HKGuildManageWindow>().m_GuildCheckWin;
            window.SetListForManage(playerId);
        }
    }
}
