/*
 * Shows the latest chat messages and notices as a short preview, one per label, plus a dot while
 * chat has unread items. AppendMsg pushes an entry and drops the oldest once there are more
 * entries than labels. CheckMsgTipData drops mail and invite entries that no longer have data
 * behind them. Both end in ShowTipMsg, which formats each entry by channel into NGUI color markup
 * and then refreshes the dot. Tapping the background opens the chat window and hands it to
 * openChatWinCallBacll.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKSocialTipManager : MonoBehaviour {
    public delegate void OpenChatWinCallBackDelegate(HKChatWindow _chatWin);
    public UIButton mainBtn;
    //界面聊天显示
    public List<UILabel> msgLabelList;
    public UISprite tipSp;
    public UISprite backgroundSp;
    /// <summary>
    /// Scratch reference: AppendMsg stores the new entry here, and ShowTipMsg overwrites it with
    /// each entry it formats.
    /// </summary>
    private HKContactVo dataVo;
    /// <summary>
    /// Oldest entry first; after each AppendMsg it holds at most one entry per label.
    /// </summary>
    private List<HKContactVo> tipDataList = new List<HKContactVo>();
    public OpenChatWinCallBackDelegate openChatWinCallBacll;

    void Awake()
    {
        UIEventListener.Get(this.backgroundSp.gameObject).onClick += this.OnBgClick;
        ShowDotTip();
    }

    void OnBgClick(GameObject go)
    {
        HKChatWindow chatWin=HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow);
        // The callback runs only when a window was returned.
        if (chatWin != null && openChatWinCallBacll != null)
        {
            this.openChatWinCallBacll(chatWin);
        }
    }

    public void AppendMsg( HKContactVo _data )
    {
        dataVo = _data;
        tipDataList.Add(dataVo);
        // Example: with 3 labels showing A, B and C, appending D drops A, and the labels then show
        // B, C and D from top to bottom.
        while (tipDataList.Count > msgLabelList.Count)
        {
            tipDataList.RemoveAt(0);
        }
        ShowTipMsg();
    }

    public void CheckMsgTipData()
    {
        for (int i = 0; i < tipDataList.Count; i++)
        {
            HKContactVo tempHKContactVo = tipDataList[i];
            // Channels without a case here, such as chat messages, are kept as they are.
            switch (tempHKContactVo.channel)
            {
                case HKSocialDefine.ChatChannel.None:
                    break;
                case HKSocialDefine.ChatChannel.SysNotice:
                    break;
                case HKSocialDefine.ChatChannel.SysEmail:
                    List<HKMailVo> mailVoList = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().mailData.MailList;
                    bool isExist = false;
                    for (int j = 0; j < mailVoList.Count; j++)
                    {
                        // A mail entry stays only while a mail with the same mail_id is still in
                        // the mail list.
                        if (mailVoList[j].mail_id == tempHKContactVo.mail_id)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        tipDataList.RemoveAt(i);
                        // Stepping i back after RemoveAt makes the loop check the entry that moved
                        // into slot i.
                        i--;
                    }
                    break;
                case HKSocialDefine.ChatChannel.TeamInvite:
                    List<HKTeamInviteVo> teamInvitedVoList = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().teamInviteData.TeamIntaiveList;
                    // Invite entries are not matched one by one: they stay while any invite of
                    // that kind remains and are all removed once that list is empty.
                    if (teamInvitedVoList.Count> 0)
                    {
                        break;
                    }
                    tipDataList.RemoveAt(i);
                    i--;
                    break;
                case HKSocialDefine.ChatChannel.GuildInvite:
                    List<HKGuildInviteVo> guildInviedVoList = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().guildInviteData.GuildIntaiveList;
                    if (guildInviedVoList.Count > 0)
                    {
                        break;
                    }
                    tipDataList.RemoveAt(i);
                    i--;
                    break;
            }
        }
        ShowTipMsg();
    }

    public void ShowTipMsg()
    {
        string tipText   = string.Empty;
        string vipText   = string.Empty;

        for (int i = 0; i < msgLabelList.Count; i++)
        {
            // Labels beyond the number of entries are cleared.
            if (i < tipDataList.Count)
            {
                dataVo = tipDataList[i];
                if (dataVo != null)
                {
                    switch (dataVo.channel)
                    {
                        case HKSocialDefine.ChatChannel.WorldChat:
                            // The channel decides the entry's subtype: chat channels are cast to
                            // HKChatVo and SysEmail to HKMailVo.
                            HKChatVo worldChatVo = dataVo as HKChatVo;
                            // A positive VIP level adds a tag before the name; level 3 gives
                            // "[VIP3]" in GetVipColor(3)'s color, and level 0 adds nothing.
                            vipText   = (worldChatVo.vipLevel > 0) ? HKUIFontColor.GetVipColor(worldChatVo.vipLevel) + "[VIP" + worldChatVo.vipLevel + "][-]" : string.Empty;
                            tipText   = "[2fdcd6]【World】[-]" + vipText + "[c7e8ef]" + worldChatVo.sender_name + ":[-][7eadb8]" + worldChatVo.content + "[-]";
                            break;
                        case HKSocialDefine.ChatChannel.GuildChat:
                            HKChatVo guildChatVo = dataVo as HKChatVo;
                            vipText   = (guildChatVo.vipLevel > 0) ? HKUIFontColor.GetVipColor(guildChatVo.vipLevel) + "[VIP" + guildChatVo.vipLevel + "][-]" : string.Empty;
                            tipText   = "[2fdcd6]【Guild】[-]" + vipText + "[c7e8ef]" + guildChatVo.sender_name + ":[-][7eadb8]" + guildChatVo.content + "[-]";
                            break;
                        case HKSocialDefine.ChatChannel.TeamChat:
                            HKChatVo teamChatVo = dataVo as HKChatVo;
                            vipText   = (teamChatVo.vipLevel > 0) ? HKUIFontColor.GetVipColor(teamChatVo.vipLevel) + "[VIP" + teamChatVo.vipLevel + "][-]" : string.Empty;
                            tipText   = "[2fdcd6]【Team-up】[-]" + vipText + "[c7e8ef]" + teamChatVo.sender_name + ":[-][7eadb8]" + teamChatVo.content + "[-]";
                            break;
                        case HKSocialDefine.ChatChannel.SysEmail:
                            HKMailVo vo1 = dataVo as HKMailVo;
                            tipText   = "[2fdcd6]【Mail】[-]" + vo1.title + ":[-]";
                            break;
                        case HKSocialDefine.ChatChannel.Private:
                            HKChatVo privateChatVo = dataVo as HKChatVo;
                            vipText   = (privateChatVo.vipLevel > 0) ? HKUIFontColor.GetVipColor(privateChatVo.vipLevel) + "[VIP" + privateChatVo.vipLevel + "][-]" : string.Empty;
                            tipText = "[2fdcd6]【PM】[-]" + vipText + "[c7e8ef]" + privateChatVo.sender_name + ":[-][7eadb8]" + privateChatVo.content + "[-]";
                            break;
                        case HKSocialDefine.ChatChannel.TeamInvite:
                            // Invite lines show the current count of invites of that kind, not
                            // details of this entry.
                            string tempTeamInvitedText = string.Format("You received {0}Team-up message", HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().teamInviteData.TeamIntaiveList.Count);
                            tipText = "[2fdcd6]【Team-up】[-][7eadb8]" + tempTeamInvitedText + "[-]";
                            break;
                        case HKSocialDefine.ChatChannel.GuildInvite:
                            string tempGuildInvitedText = string.Format("You received {0}Guild invitation", HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().guildInviteData.GuildIntaiveList.Count);
                            tipText = "[2fdcd6]【Guild】[-][7eadb8]" + tempGuildInvitedText + "[-]";
                            break;
                    }
                }
                msgLabelList[i].text = tipText;
            }
            else
            {
                msgLabelList[i].text = string.Empty;
            }

        }

        ShowDotTip();
    }

    public void ShowDotTip()
    {
        // The dot is hidden whenever the Chat module is not open, regardless of unread items.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Chat))
        {
            this.tipSp.enabled = false;
            return;
        }
        this.tipSp.enabled = HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().HasUnRead();
    }
}
