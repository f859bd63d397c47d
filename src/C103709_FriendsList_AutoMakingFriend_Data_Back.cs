/*
 * Parses a byte-counted list of player records for auto friend-making, using the FilterList tab
 * style, and passes them to the friends window if it is open. The list is not stored anywhere
 * else.
 */
using System.Collections.Generic;
using UnityEngine;
using HKNetCore;

public class C103709_FriendsList_AutoMakingFriend_Data_Back
{
    public static void parseData()
    {
          HKDebug.Log("一键征友列表信息返回", "g");

          int length = HKNetWorkMessageBack.ReadByte();
          List<HKFriendVo> makingFriendList = new List<HKFriendVo>();

          for (int i = 0; i < length; i++)
          {
               HKFriendVo playerInfo = HKFriendInfoCommand.parsePlayerInfoData(HKFriendVo.Tab_Style.FilterList);

               // Null records are dropped, so the list can be shorter than the count.
               if (playerInfo == null)
               {
                    continue;
               }

               makingFriendList.Add(playerInfo);
          }

          HKFriendsListWindow friendsWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);

          if (friendsWin != null && friendsWin.IsOpen)
          {
               friendsWin.SetAutoMakingFriendData(makingFriendList);
          }
	}
}
