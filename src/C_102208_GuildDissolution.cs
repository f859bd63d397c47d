/*
 * Handles guild dissolution: it picks the tip text from the player's place, then resets guild data
 * and shows the tip; nothing is read from the stream.
 */
using UnityEngine;

/**
 * 公会解散
 */
public class C_102208_GuildDissolution
{

    public static void parseData()
    {
        string msg = HKGuildNetData.GetInstance().place == 0 ? "Your guild has been dismissed" : "Your guild has been dismissed";
        HKGuildNetData.GetInstance().ResetGuildInfo();
        HKMsgTipsTools.GetInstance().sendRoleMsg(msg, false);
    }
}
