/*
 * Initializes the friends system from three short-counted sections in fixed order: friends,
 * forbidden players and friend-making requests. Each section is parsed into a fresh dictionary
 * keyed by player id and swapped into the data manager, so the three reads must stay in this
 * order. The friend-making section also rebuilds the tip list, and the city main menu friends tip
 * is rechecked at the end.
 */
using System.Collections.Generic;
using UnityEngine;
using HKNetCore;

public class C103711_FriendsList_Data_Init
{
    public static void parseData()
	{
          HKDebug.Log("初始化好友系统", "g");

          HKFriendsListDataManager dataManager = HKFriendsListDataManager.GetInstance();

          int length = HKNetWorkMessageBack.ReadShort();
          Dictionary<int, HKFriendVo> dic = new Dictionary<int, HKFriendVo>();
          HKFriendVo playerInfo = null;
          for (int i = 0; i < length; i++)
          {
              playerInfo = HKFriendInfoCommand.parsePlayerInfoData(HKFriendVo.Tab_Style.Friend);

              if (playerInfo == null)
              {
                  continue;
              }

              // For a duplicate id the first record is kept; later ones are logged and skipped.
              // The forbidden section below does the same.
              if (dic.ContainsKey(playerInfo.player_id))
              {
                  HKDebug.Error("列表中已经存在:" + playerInfo.player_id);
                  continue;
              }

              dic.Add(playerInfo.player_id, playerInfo);
          }

          dataManager.friendsDict = dic;


          Dictionary<int, HKFriendVo> forbidDic = new Dictionary<int, HKFriendVo>();
          List<HKFriendVo> forbidderList = new List<HKFriendVo>();
          length = HKNetWorkMessageBack.ReadShort();

          for (int i = 0; i < length; i++)
          {
              playerInfo = HKFriendInfoCommand.parsePlayerInfoData(HKFriendVo.Tab_Style.Forbidden);

              if (playerInfo == null)
              {
                  continue;
              }

              if (forbidDic.ContainsKey(playerInfo.player_id))
              {
                  HKDebug.Error("列表中已经存在:" + playerInfo.player_id);
                  continue;
              }

              forbidDic.Add(playerInfo.player_id, playerInfo);
          }

          dataManager.forbiddenDict = forbidDic;

          
          Dictionary<int,HKFriendVo> makingFriendDict = new Dictionary<int,HKFriendVo>();
          length = HKNetWorkMessageBack.ReadShort();

           //清理征友提示数据
          dataManager.makingFriendTipList.Clear();

          for (int i = 0; i < length; i++)
          {
              playerInfo = HKFriendInfoCommand.parsePlayerInfoData(HKFriendVo.Tab_Style.MakingFriends);

              if (playerInfo == null)
              {
                  continue;
              }

              // Unlike the first two sections, a duplicate record still reaches the tip step; the
              // Contains check keeps each id in the tip list only once.
              if (makingFriendDict.ContainsKey(playerInfo.player_id))
              {
                  HKDebug.Error("列表中已经存在:" + playerInfo.player_id);
              }
              else
              {
                  makingFriendDict.Add(playerInfo.player_id, playerInfo);
              }

              if (!dataManager.makingFriendTipList.Contains(playerInfo.player_id))
              {
                  //初始化 征友提示
                  dataManager.makingFriendTipList.Add(playerInfo.player_id);
              }
          }

          dataManager.makingFriendsDict = makingFriendDict;

          // Runs after all three lists are swapped in, so the tip reflects the new data.
          HKCityMainManager.GetInstance().CheckFriendsListTip();
	}
}
