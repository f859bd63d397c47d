/// <summary>
/// 选中其他玩家后菜单里的操作
/// </summary>
public enum LockTargetMenuAction
{
    /// <summary>
    /// Values are implicit, 0 to 5 in this order; inserting a member renumbers the ones after it.
    /// </summary>
    LookTarget,     //查看
    MakingFriend,   //加好友
    SendMsg,        //私聊
    GuildInvite,    //公会邀请
    Duel,           //切磋
    Forbidden,      //屏蔽
}
