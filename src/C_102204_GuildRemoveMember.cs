/*
 * Handles removal of a guild member. If the removed id is the local hero, guild data is reset and
 * a kicked tip is shown. Otherwise a success tip is shown and the details sub-window, when active,
 * drops that member. The guild tip is rechecked in both cases.
 */
using UnityEngine;
using HKNetCore;

/**
 * 移除公会成员 
 */
public class C_102204_GuildRemoveMember
{

    public static void parseData()
    {
        //玩家ID 
        int id = HKNetWorkMessageBack.ReadInt();

        if (id == HKSpriteManager.heroId)
        {
            HKGuildNetData.GetInstance().ResetGuildInfo();
            HKMsgTipsTools.GetInstance().sendRoleMsg("You have been kicked out from the guild by the admin", false);
        }
        else
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Successfully kicked", false);
            GameObject guildLayer = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildManageWindow);
            if (guildLayer != null)
            {
                HKGuildDetailsWindow window = guildLayer.GetComponent<HKGuildManageWindow>().m_GuildDetailsWin;
                if (window != null && window.gameObject.activeInHierarchy)
                {
                    window.OnRemoveClickBack(id);
                }
            }
        }

        HKCityMainManager.GetInstance().GuildShowTips();
    }
}
