/*
 * Applies the guild-create reply, where an id of zero or below means the player has no guild. In
 * that case the code resets guild data, closes guild windows, clears guild invites and chat,
 * realigns the chat contacts if guild chat is selected, and returns without reading more. A
 * positive id reads the creator, guild and altar fields in fixed order and stores them in
 * HKGuildNetData. It then swaps the guild-get window for the manage window if that window is
 * showing, clears invites and chat, and rechecks the message tips.
 */
using UnityEngine;
using HKNetCore;

/**
 * 创建公会 
 */
public class C_102201_GuildCreate
{

    public static void parseData()
    {
        //公会ID 
        int id = HKNetWorkMessageBack.ReadInt();

        // Looked up once before the branch because both paths can realign its contacts list.
        HKChatWindow chatWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow);
        // In this case nothing after the id is read from the stream.
        if (id <= 0)
        {
            HKGuildNetData.GetInstance().ResetGuildInfo();


            HKCityMainManager.GetInstance().GuildShowTips();

            HKCityMainManager.GetInstance().ResetNpcDialogueWin();

            if (HKGuildManage.IsGuildWindow())
            {
                HKGuildManage.CloseGuildAllWinForRemove();
            }

            HKChatDataManager.GetInstance().guildInviteData.GuildIntaiveList.Clear();
            HKChatDataManager.GetInstance().guildChatData.ChatList.Clear();

            //聊天组页面已打开- 重置当前选中是公会聊天时重置聊天
            if (chatWindow != null && chatWindow.gameObject.activeInHierarchy)
            {
                // The list is realigned only when the selected contact is on the guild chat
                // channel, whose messages were just cleared.
                if (chatWindow.contactsUI.currItem != null)
                {
                    if (chatWindow.contactsUI.currItem.data.channel == HKSocialDefine.ChatChannel.GuildChat)
                    {
                        chatWindow.contactsUI.Realign();
                    }
                }
            }

            return;
        }

        //角色信息
        byte job = HKNetWorkMessageBack.ReadByte();
        // Level arrives as a byte and is widened to int; job and vipLevel stay bytes.
        int level = (int)HKNetWorkMessageBack.ReadByte();
        byte vipLevel = HKNetWorkMessageBack.ReadByte();
        string name = HKNetWorkMessageBack.ReadString();
        string playerName = HKNetWorkMessageBack.ReadString();
        //公会等级
        int grade = HKNetWorkMessageBack.ReadInt();
        //公会经验
        int exp = HKNetWorkMessageBack.ReadInt();
        //可加入公会等级限制类型
        HKGuildNetData.GetInstance().guildLimitTypeIndex = HKNetWorkMessageBack.ReadByte();
        //可加入公会等级限制
        HKGuildNetData.GetInstance().guildLimitGradeIndex = HKNetWorkMessageBack.ReadByte();

        //==================================
        //公会祭坛基本数据
        //==================================
        //公会祭坛等级
        byte AltarLevel = HKNetWorkMessageBack.ReadByte();
        // Three single-byte values, each 0 to 255, are packed into one array for
        // SetGuildAltarLastNums.
        int[] AltarLastNums = new int[3];
        //公会祭坛经验最大值 
        AltarLastNums[0] = HKNetWorkMessageBack.ReadByte();
        //公会祭坛今日已经获得的经验值
        AltarLastNums[1] = HKNetWorkMessageBack.ReadByte();      
        //公会祭坛今日剩余的经验礼包份数
        AltarLastNums[2] = HKNetWorkMessageBack.ReadByte();

        //公会祭坛已升级次数 
        int AltarUpGrade = HKNetWorkMessageBack.ReadByte();
        //公会祭坛名称 
        string AltarName = HKNetWorkMessageBack.ReadString();

        // Every field is read before any setter runs, so the stream is fully consumed even if a
        // setter depends on other guild state.
        HKGuildNetData.GetInstance().SetDataForCreate(id, job, vipLevel, name, AltarLevel, grade, level, playerName);



        // Guild experience is passed in together with the altar data.
        HKGuildNetData.GetInstance().SetGuildAltarData(AltarUpGrade, AltarName, exp);

        HKGuildNetData.GetInstance().SetGuildAltarLastNums(AltarLastNums);

        HKCityMainManager.GetInstance().GuildShowTips();

        HKCityMainManager.GetInstance().ResetNpcDialogueWin();
        //自动刷新当前窗口 
        GameObject guildGetWin = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.GuildGetWindow);
        // If the guild-get window is showing, it is closed and the manage window is opened in its
        // place.
        if (guildGetWin != null && guildGetWin.activeInHierarchy)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildGetWindow, true);
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildManageWindow, false);
        }
        // Always true at this point, because non-positive ids returned earlier.
        if (id > 0)
        {
            HKChatDataManager.GetInstance().guildInviteData.GuildIntaiveList.Clear();
            HKChatDataManager.GetInstance().guildChatData.ChatList.Clear();
            //聊天组页面已打开- 重置当前选中是公会邀请时重置聊天
            if (chatWindow != null && chatWindow.gameObject.activeInHierarchy)
            {
                if (chatWindow.contactsUI.currItem != null)
                {
                    // Here the check is for the guild-invite channel, whose list was just cleared.
                    if (chatWindow.contactsUI.currItem.data.channel == HKSocialDefine.ChatChannel.GuildInvite)
                    {
                        chatWindow.contactsUI.Realign();
                    }
                }
            }

            HKCityMainWindowLayer cityWin = HKUIManager.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity);
            if (cityWin != null)
            {
                // Both tip managers recheck so their tips match the cleared invite and chat lists.
                cityWin.tipManager.CheckMsgTipData();
            }
            HKTeamListWindow teamListWinw = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow);
            if (teamListWinw != null)
            {
                teamListWinw.chatTipManager.CheckMsgTipData();
            }            
        }
    }
}
