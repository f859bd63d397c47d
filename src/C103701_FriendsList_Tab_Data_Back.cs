/*
 * Replaces one friends-system tab list with the server's copy. It reads the tab type, a short
 * count and that many player records, builds a fresh dictionary keyed by player id, then swaps it
 * into the data manager for the Friend, Forbidden or MakingFriends tab. Other tab types are parsed
 * but not stored. The friends window refreshes only when it shows the same tab.
 */
using System.Collections.Generic;
using UnityEngine;
using HKNetCore;

public class C103701_FriendsList_Tab_Data_Back
{
    public static void parseData()
	{
          HKDebug.Log("返回指定好友系统 Tab列表", "g");

          int tabType = HKNetWorkMessageBack.ReadByte();
          HKFriendVo.Tab_Style tabStyle = (HKFriendVo.Tab_Style)tabType;

          HKFriendsListDataManager dataManager = HKFriendsListDataManager.GetInstance();

          int length = HKNetWorkMessageBack.ReadShort();
          // A new dictionary is built in place of clearing the old one, so the stored list stays
          // whole until the swap below.
          Dictionary<int, HKFriendVo> tabDic = new Dictionary<int, HKFriendVo>();

          HKFriendVo playerInfo = null;
          for (int i = 0; i < length; i++)
          {
              playerInfo = HKFriendInfoCommand.parsePlayerInfoData(tabStyle);

              if (playerInfo == null)
              {
                  continue;
              }

              // For a duplicate id the first record is kept and the later one is logged and
              // skipped.
              if (tabDic.ContainsKey(playerInfo.player_id))
              {
                  HKDebug.Error("列表中已经存在:" + playerInfo.player_id);
                  continue;
              }

              tabDic.Add(playerInfo.player_id, playerInfo);
          }

          switch (tabStyle)
          {
              case HKFriendVo.Tab_Style.Friend:
                   dataManager.friendsDict = tabDic;
                  break;
              case HKFriendVo.Tab_Style.Forbidden:
                   dataManager.forbiddenDict = tabDic;
                  break;
              case HKFriendVo.Tab_Style.MakingFriends:
                   dataManager.makingFriendsDict = tabDic;
                  break;
              default:
                  break;
          }

          HKFriendsListWindow friendsWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);

          if (friendsWin != null && tabStyle == friendsWin.tabStyle)
          {
              friendsWin.RefreshData();
          }
	}
}
