/*
 * Stores give_sp_count and receive_sp, read as two shorts, in the friends data manager, then
 * updates the bottom bar and list of the friends window when it is open on the Friend tab.
 */
using UnityEngine;
using HKNetCore;

public class C103707_FriendsList_Simple_Data_Back
{
    public static void parseData()
	{
          HKDebug.Log("好友信息简单数据返回", "g");

          HKFriendsListDataManager dataManager = HKFriendsListDataManager.GetInstance();

          dataManager.give_sp_count = HKNetWorkMessageBack.ReadShort();
          dataManager.receive_sp = HKNetWorkMessageBack.ReadShort();

          HKFriendsListWindow friendsWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKFriendsListWindow>(HKUIDefine.WindowType.FriendsListsWindow);

          if (friendsWin != null && friendsWin.IsOpen && friendsWin.tabStyle == HKFriendVo.Tab_Style.Friend)
          {
              friendsWin.UpdateBottomData();
              friendsWin.RefreshData();
          }
	}
}
