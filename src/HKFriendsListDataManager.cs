/*
 * Holds the friend-system state as a singleton, with friends, blacklist and requests in
 * dictionaries keyed by player id. HKFriendsListWindow reads this state, clears the unseen-request
 * list and shows the stamina counters.
 */
using System.Collections.Generic;

/// <summary>
/// 好友系统数据
/// </summary>
public class HKFriendsListDataManager : HKSingletonMonoBehaviour<HKFriendsListDataManager>
{
    public Dictionary<int, HKFriendVo> friendsDict = new Dictionary<int, HKFriendVo>();          //好友
    public Dictionary<int, HKFriendVo> forbiddenDict = new Dictionary<int, HKFriendVo>();        //黑名单
    public Dictionary<int, HKFriendVo> makingFriendsDict = new Dictionary<int, HKFriendVo>();    //好友申请
    /// <summary>
    /// 还没看过的好友申请
    /// </summary>
    public List<int> makingFriendTipList = new List<int>();
    public int give_sp_count;   //今天还能赠送体力的次数
    public int receive_sp;      //今天收到的体力

    public bool Exist_Friend(int _playerId)
    {
        return friendsDict.ContainsKey(_playerId);
    }
}
