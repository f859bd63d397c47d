/*
 * Handles the reply to a guild join request: it shows a waiting tip and, if the guild-get window
 * is active, tells its application sub-window to update its list for the guild id read from the
 * stream.
 */
using UnityEngine;
using HKNetCore;

/**
 * 公会主动请求 
 */
public class C_102202_GuildJoin
{

    public static void parseData()
    {
        //公会ID
        int id = HKNetWorkMessageBack.ReadInt();

        HKMsgTipsTools.GetInstance().sendRoleMsg("Registration sent, please wait the guild to confirm", false);

        GameObject guildLayer =  HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildGetWindow);
        if (guildLayer != null && guildLayer.activeInHierarchy)
        {
            HKGuildApplicationWindow window = guildLayer.GetComponent<HKGuildGetWindow>().m_GuildApplicationWin;
            window.ChangeListByApplication(id);
        }
    }
}
