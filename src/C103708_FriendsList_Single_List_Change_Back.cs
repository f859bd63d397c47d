/*
 * Applies an incremental change to one friends-system list. It reads the tab type, a change type
 * and a short count, then removes that many player ids (change type 0) or adds that many player
 * records (change type 1) in the matching dictionary of the data manager. The MakingFriends tip
 * list follows the same adds and removes. Afterward the open friends window refreshes and rechecks
 * its tip, and the city main menu friends tip is rechecked in every case.
 */
using System.Collections.Generic;
using UnityEngine;
using HKNetCore;

public class C103708_FriendsList_Single_List_Change_Back
{
    public static void parseData()
    {
        HKDebug.Log("好友系统某列表数据发生变化  增加.删除", "g");

        int type = HKNetWorkMessageBack.ReadByte();
        HKFriendVo.Tab_Style tabStyle = (HKFriendVo.Tab_Style)type;

        // 0 removes by id and 1 adds full records; any other value reads nothing after the count
        // and only runs the refresh steps at the end.
        int changeType = HKNetWorkMessageBack.ReadByte();

        int length = HKNetWorkMessageBack.ReadShort();

        HKFriendsListDataManager dataManager = HKFriendsListDataManager.GetInstance();

        if (changeType == 0)
        {
            Dictionary<int, HKFriendVo> dict = null;
            switch (tabStyle)
            {
                case HKFriendVo.Tab_Style.Friend:
                    dict = dataManager.friendsDict;
                    break;
                case HKFriendVo.Tab_Style.Forbidden:
                    dict = dataManager.forbiddenDict;
                    break;
                case HKFriendVo.Tab_Style.MakingFriends:
                    dict = dataManager.makingFriendsDict;
                    break;
                default:
                    break;
            }

            // Each entry is a bare int id; an id that is not in the list is logged and the loop
            // goes on.
            int playerId = 0;
            for (int i = 0; i < length; i++)
            {
                playerId = HKNetWorkMessageBack.ReadInt();

                if (dict.ContainsKey(playerId))
                {
                    dict.Remove(playerId);
                }else{
                    HKDebug.Error("列表中不存在:" + tabStyle + "_" + playerId);
                }

                //有人的审请送精力消失后 提示消失
                if (tabStyle == HKFriendVo.Tab_Style.MakingFriends &&
                    dataManager.makingFriendTipList.Contains(playerId))
                {
					dataManager.makingFriendTipList.Remove(playerId);
                }
            }
        }
        else if (changeType == 1)
        {
            Dictionary<int, HKFriendVo> dict = null;
            switch (tabStyle)
            {
                case HKFriendVo.Tab_Style.Friend:
                    dict = dataManager.friendsDict;
                    break;
                case HKFriendVo.Tab_Style.Forbidden:
                    dict = dataManager.forbiddenDict;
                    break;
                case HKFriendVo.Tab_Style.MakingFriends:
                    dict = dataManager.makingFriendsDict;
                    break;
                default:
                    break;
            }

            HKFriendVo playerInfo = null;
            for (int i = 0; i < length; i++)
            {
                playerInfo = HKFriendInfoCommand.parsePlayerInfoData(tabStyle);

                if (playerInfo == null)
                {
                    continue;
                }

                // Unlike removal, an id that is already present keeps its existing record and is
                // logged, but the tip step below still runs for it.
                if (dict.ContainsKey(playerInfo.player_id))
                {
                    HKDebug.Error("列表中已经存在:" + tabStyle + "_" + playerInfo.player_id);
                }
                else
                {
                    dict.Add(playerInfo.player_id, playerInfo);
                }
                // A new MakingFriends entry adds its id to the tip list once, even when the record
                // itself was a duplicate.
                if (tabStyle == HKFriendVo.Tab_Style.MakingFriends &&
                    !dataManager.makingFriendTipList.Contains(playerInfo.player_id))
                {
                    dataManager.makingFriendTipList.Add(playerInfo.player_id);
                }
            }
        }

        HKFriendsListWindow friendsWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);

        if (friendsWin != null && friendsWin.IsOpen)
        {
            if (friendsWin.tabStyle == tabStyle)
            {
                friendsWin.RefreshData();
            }
            // When the open window already shows MakingFriends, pending tip ids are cleared before
            // CheckMakingFrinedTip runs.
            if (friendsWin.tabStyle == HKFriendVo.Tab_Style.MakingFriends)
            {
                dataManager.makingFriendTipList.Clear();
            }
            friendsWin.CheckMakingFrinedTip();
        }



        // Runs whether or not the friends window is open.
        HKCityMainManager.GetInstance().CheckFriendsListTip();
    }
}
