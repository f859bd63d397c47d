/*
 * Applies a guild level-up: it reads the new grade as a byte and the current experience as an int,
 * stores both, shows a tip and notifies the guild manage code of the experience change.
 */
using UnityEngine;
using HKNetCore;

/**
 * 公会升级 
 */
public class C_102206_GuildUpGrade
{

    public static void parseData()
    {
        //公会等级
        byte grade = HKNetWorkMessageBack.ReadByte();
        //公会经验
        int exp = HKNetWorkMessageBack.ReadInt();

        HKGuildNetData.GetInstance().grade = grade;

        HKGuildNetData.GetInstance().ChangeGuildCurrExp(exp);

        HKMsgTipsTools.GetInstance().sendRoleMsg("Guild Level Up", false);

        HKGuildManage.OnChangeGuildExp();
    }
}
