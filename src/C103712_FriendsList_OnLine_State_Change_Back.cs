/*
 * Handles a player's online-state change: it reads an int id and a byte flag (1 means online, any
 * other value offline), updates the chat data manager, and refreshes the friends window when it is
 * open on the Friend tab.
 */
using UnityEngine;
using HKNetCore;

public class C103712_FriendsList_OnLine_State_Change_Back
{    
     public static void parseData()
     {          
          int copyId = HKNetWorkMessageBack.ReadInt();
          bool onLine = HKNetWorkMessageBack.ReadByte() == 1;

          HKChatDataManager.GetInstance().ChangeOnLineState(copyId, onLine);

          HKFriendsListWindow friendsWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);

          if (friendsWin != null && friendsWin.IsOpen && friendsWin.tabStyle == HKFriendVo.Tab_Style.Friend)
          {
               friendsWin.RefreshData();
          }          
     }
}
