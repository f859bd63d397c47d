/*
 * Sends client requests: most request methods pack a code and their arguments into an
 * HKMessageBean via bean or addList and pass it to send, which hands failures to sendMsgFail. That
 * handler is guarded by the static isNetCloseed flag, so a run of failed sends closes the socket,
 * stops the heartbeat and opens the relogin dialog once. Several methods share a code and differ
 * only in how many arguments they write or of what type. The single instance is made lazily by
 * getInstance and holds no state of its own.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using HKNetCore;

/// <summary>
/// 请求管理: each req method builds one request whose code is the (positive) code of the reply
/// that answers it, with the arguments in their order, and sends it through HKNetManager.
/// Arguments whose type the callers decide are written by their run-time type (enums as int).
/// Lists go as a byte count, then the items.
/// </summary>
public class HKRequestManager
{
    /// <summary>
    /// Created by the first getInstance call and kept for the rest of the run.
    /// </summary>
    private static HKRequestManager instance;
    /// <summary>网络是否已经关闭 (set once the loss has been reported, cleared on connect).</summary>
    public static bool isNetCloseed = false;

    public static HKRequestManager getInstance()
    {
        if (instance == null)
        {
            instance = new HKRequestManager();
        }
        return instance;
    }

    /// <summary>发送失败/断线: closes the socket once and sends the player back to login.</summary>
    public static void sendMsgFail()
    {
        // Once the loss is reported, later failures return here without closing again or opening a
        // second dialog.
        if (isNetCloseed)
        {
            return;
        }
        // The flag is set before Close and the dialog, so a failure raised while they run stops at
        // the check above.
        isNetCloseed = true;
        HKDebug.Error("网络连接已断开", "HKDEBUG");
        HKNetManager.GetInstance().Close();
        // 停止心跳检测, 否则断线后 ping 超时又打开 "network unstable" 遮住重新登录
        HKSingletonMonoBehaviour<HKHeartPackageSendToServer>.GetInstance().stop();
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        // The only button reopens login through ReloginWindow(true).
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(o => HKApplicationEvent.ReloginWindow(true), "Network disconnected, please log in again.");
    }

    /// <summary>
    /// Arguments are added left to right; send(code) with none passes an empty array, so only the
    /// code is written.
    /// </summary>
    private static HKMessageBean bean(int code, params object[] args)
    {
        HKMessageBean b = HKMessageBean.Instance(code);
        foreach (object a in args)
        {
            b.add(a);
        }
        return b;
    }

    private static HKMessageBean addList<T>(HKMessageBean b, List<T> list)
    {
        // A null list writes a count of 0 and no items; the count is a single byte, so it holds 0
        // to 255.
        b.add((byte)(list == null ? 0 : list.Count));
        if (list != null)
        {
            foreach (T v in list)
            {
                // Casting to object sends every item through the same add(object) call that bean
                // uses.
                b.add((object)v);
            }
        }
        return b;
    }

    private void send(HKMessageBean b)
    {
        // A false return from Send is the only failure handled: it logs the code and takes the
        // one-time disconnect path.
        if (!HKNetManager.GetInstance().Send(b))
        {
            HKDebug.Error("请求" + b.code + "发送失败", "HKDEBUG");
            sendMsgFail();
        }
    }

    /// <summary>
    /// Wraps the code and loose arguments in a fresh bean on each call.
    /// </summary>
    private void send(int code, params object[] args)
    {
        send(bean(code, args));
    }

    // ---- 登录 / 角色 ----
    public void reqLoginAccount(string account, string password) { send(100001, account, password); }
    public void reqRoleList() { send(100003); }
    public void reqJoinGame(int heroId) { send(100004, heroId); }
    /// <summary>100007 has no reply: the server is only told the hero leaves the city.</summary>
    public void MainCityLeave() { send(100007); }
    /// <summary>
    /// The occupation follows the name as a single byte.
    /// </summary>
    public void reqCreateRole(string name, int occupation) { send(100008, name, (byte)occupation); }
    public void reqDeleteRole(int heroId) { send(100009, heroId); }

    // ---- 视野 / 移动 / 战斗 ----
    public void reqOpenOrCloseView(bool open) { send(100101, open); }
    public void reqMercenLBornInInstance(object serverId) { send(100104, serverId); }
    public void ReqChangeElement(byte element) { send(100106, element); }
    /// <summary>
    /// Writes the type byte, the position, then the facing float, in that order.
    /// </summary>
    public void reqPointInfo(byte type, Vector3 pos, float direction) { send(100201, type, pos, direction); }
    public void EatHpMpPool(int id, bool isHp) { send(100912, id, isHp); }
    public void sendShenfuDropBlood() { send(101306); }

    // ---- 背包 / 锻造 ----
    // 镶嵌/摘除/开孔都以装备的新数据(100508)应答, Inlay_Type 记下是哪一种, HKInlay.Refresh 按它提示
    public void reqOpenSlot(object equipPos) { HKForgeDataManager.GetInstance().Inlay_Type = 3; send(100508, equipPos); }
    /// <summary>
    /// Inlay_Type is set before sending, even if the send then fails, so it is in place for the
    /// 100508 reply: 1 inlays, 2 removes, 3 opens a slot.
    /// </summary>
    public void reqStoneItem_Add(object equipPos, byte slot, object stonePos) { HKForgeDataManager.GetInstance().Inlay_Type = 1; send(100508, equipPos, slot, stonePos); }
    public void reqStoneItem_Del(object equipPos, byte slot) { HKForgeDataManager.GetInstance().Inlay_Type = 2; send(100508, equipPos, slot); }
    /// <summary>
    /// Writes the equipment position, then a byte count and each material position as a short.
    /// </summary>
    public void reqGrowupPreview(object equipPos, List<short> materialPos) { send(addList(bean(101700, equipPos), materialPos)); }

    // ---- 邮件 / 好友 / 聊天 ----
    public void ReadEmail(object mailId) { send(100702, mailId); }
    public void AddLinkMan(int targetId) { send(101006, targetId); }
    public void SendChatMessage(HKSocialDefine.ChatChannel channel, int targetId, HKSocialDefine.ChatType type, object content)
    {
        // A null content goes as an empty string; any other object goes as its ToString text.
        send(101011, channel, targetId, type, content == null ? string.Empty : content.ToString());
    }
    /// <summary>
    /// Three requests share 103708 and differ only by payload: the id list alone here, an agree int
    /// before the list, or one player id.
    /// </summary>
    public void ReqMakingFriendByID(List<int> ids) { send(addList(bean(103708), ids)); }
    public void ReqMakingFriendHandler(int agree, List<int> ids) { send(addList(bean(103708, agree), ids)); }
    public void ReqDeleteForbiddenById(object playerId) { send(103708, playerId); }
    public void ReqGiveSpById(object playerId) { send(103707, playerId); }    // 赠送体力: answered by the give/receive counts

    // ---- 任务 ----
    public void sendMessageMarkIsFinish(object guideId) { send(100833, guideId); }
    public void TaskGuideGetReward(int id) { send(100833, id); }
    public void TaskTargetGetReward() { send(100852); }
    public void reqCommitTask(int taskId) { send(100802, taskId); }    // 提交任务(领奖): answered by the task state

    // ---- 副本 ----
    public void reqInstanceEnter(int instanceId, object configId) { send(101101, instanceId, configId); }
    /// <summary>The callback runs once the enter request is on its way.</summary>
    public void ReqClientInstanceEnter(Action callBack)
    {
        // The callback runs right after send returns, also when the send failed and sendMsgFail
        // has already run.
        send(101101);
        if (callBack != null)
        {
            callBack();
        }
    }
    public void reqinstanceGoCity(object pos, HKUIDefine.WindowType windowType) { send(101102, pos, windowType); }
    public void InstanceOfLeague() { send(101117); }
    public void UnlockLinHun(int instanceId) { send(101119, instanceId); }

    // ---- 佣兵 ----
    public void MercenEnlist(int num) { send(101201, (byte)num); }
    /// <summary>佣兵之魂合成(魂的物品id), 与招募同一返回</summary>
    public void MercenHunHeCheng(int itemId) { send(101201, itemId); }
    /// <summary>
    /// Writes the mercenary id, then a byte count and each material id as an int.
    /// </summary>
    public void MercenUpdateQuality(object mercenId, List<int> materialIds) { send(addList(bean(101203, mercenId), materialIds)); }
    public void MerceHaloUpdate(int mercenId) { send(101205, mercenId); }
    /// <summary>
    /// Shares 101205 with MerceHaloUpdate; the extra item index int is the only difference.
    /// </summary>
    public void MercenGetHalo(int mercenId, int itemIndex) { send(101205, mercenId, itemIndex); }
    public void MercenIndex(object mercenId, object index) { send(101206, mercenId, index); }
    public void MercenStoneExchange(object mercenId, object itemPos, int num) { send(101211, mercenId, itemPos, num); }
    public void MercenBuyPostion() { send(101215); }

    // ---- 世界boss / 公会boss / 时空 ----
    public void EnterWorldBossScene() { send(101331); }
    /// <summary>
    /// Sends the same bytes as EnterWorldBossScene: code 101331 with no arguments.
    /// </summary>
    public void reqApplayEnterWorldBossScene() { send(101331); }
    public void reqWorldBossData() { send(101334); }
    public void GuildBossResetTeamLevel(int type, int resetType) { send(101344, type, resetType); }
    public void GuildBossRecord() { send(101337); }
    public void reqBuyTimeSpaceEnterTimes() { send(102903); }
    public void GetTaiTanSaoDang(int type) { send(102911, type); }

    // ---- 雀劫 ----
    public void reqQueRomitCityInfo() { send(101601); }
    public void reqQueRomitEnter() { send(101602); }
    /// <summary>
    /// The current dice index goes as one byte.
    /// </summary>
    public void reqQueRomitNextDice(int currentIndex) { send(101603, (byte)currentIndex); }
    public void reqQueRomitBuyDice() { send(101605); }
    // 用钻石买体力/精力/金币(HKBuySpConfirmUI.styleTypeDefine), 以属性变化(100401)应答
    public void reqBuySp(byte type) { send(100401, type); }
    public void reqQueRomitNextRoom() { send(101606); }
    public void reqQueRomitQuit() { send(101610); }

    // ---- 暗影地牢 ----
    public void reqDungeonRemoveModel(int modelType, int modelId) { send(101238, (byte)modelType, modelId); }
    public void reqDungeonGatherSingleRoom(int roomId) { send(101240, (byte)roomId); }
    public void reqDungeonGatherAllRoom() { send(101241); }
    public void reqDungeonScoreList() { send(101244); }
    public void reqDungeonGetDiamondSurprise(int index) { send(101245, (byte)index); }

    // ---- 商城 / 排行 / 签到 / 礼包 / 活动 / 充值 / VIP ----
    public void GetShopList(int shopType, int page, int refresh) { send(101801, shopType, page, refresh); }
    public void BuyShopItem(object itemId, int num, object shopType) { send(101802, itemId, num, shopType); }
    public void reqRankingListData(int type) { send(102301, type); }
    public void reqJingJiChang1V1RankingList() { send(101310); }
    public void reqDoSign(short signId) { send(102402, signId); }
    public void reqGetGift(byte day) { send(102501, day); }
    public void ReqGetActivityReward(object id) { send(103302, id); }
    public void ReqActivitySingleTabData(object welfareType) { send(103303, welfareType); }
    /// <summary>
    /// Shares 103303 with ReqActivitySingleTabData, which sends one caller-typed value instead of
    /// two ints.
    /// </summary>
    public void ReqActivityProgressUpdate(int activityId, int progress) { send(103303, activityId, progress); }
    public void ReqBuyGrowupFund(byte fundId) { send(103601, fundId); }
    public void reqRechargeInfo() { send(103201); }
    public void RequestVIPBuyItem(byte vipLevel) { send(104102, vipLevel); }
    public void RequsetVIPReceiveGift(byte vipLevel) { send(104103, vipLevel); }

    // ---- 公会 ----
    public void GuildCreate(string guildName) { send(102201, guildName); }
    /// <summary>
    /// The player id goes as an int, the place as a byte.
    /// </summary>
    public void GuildChangePlace(int playerId, int place) { send(102207, playerId, (byte)place); }
    public void GuildGetMemberList() { send(102210); }
    public void GuildGetList() { send(102209); }
    public void GuildJoin(int guildId) { send(102202, guildId); }
    public void GuildRemoveMember(int playerId) { send(102204, playerId); }
    public void GuildUpGrade() { send(102206); }
    public void GuildDissolution() { send(102208); }
    /// <summary>
    /// Both indices are narrowed to bytes.
    /// </summary>
    public void GuildSetLimit(int typeIndex, int gradeIndex) { send(102220, (byte)typeIndex, (byte)gradeIndex); }
    public void GuildChangeIcon(int icon) { send(102222, (byte)icon); }
    public void GuildChangeNotice(string notice) { send(102223, notice); }
    public void GuildDonation(int type) { send(102214, (byte)type); }
    public void GuildReplyInvite(object guildId, object senderId, int agree) { send(102226, guildId, senderId, agree); }
    public void GuildMercenHunList() { send(104301); }
    public void SendGuildMercenHunMsg(object itemId) { send(104303, itemId); }
    public void DonationGuildMercenHun(object id) { send(104304, id); }

    // ---- 组队 ----
    public void TeamWinShowState(int teamType, int show) { send(102801, teamType, show); }
    public void TeamCreate(int teamType) { send(102802, teamType); }
    public void TeamExit() { send(102803); }
    /// <summary>
    /// Shares 102803 with TeamExit, which sends the code alone; the hero id is the only difference.
    /// </summary>
    public void TeamRemoveHero(int heroId) { send(102803, heroId); }
    public void TeamSendInvite(int agree, object teamId, object teamType, object senderId) { send(102808, agree, teamId, teamType, senderId); }
    /// <summary>
    /// managerHeroId goes as a string, unlike the int hero ids elsewhere.
    /// </summary>
    public void TeamJoin(int teamType, string managerHeroId, int join) { send(102809, teamType, managerHeroId, join); }
    /// <summary>
    /// Shares 102809 with TeamJoin but sends only the team type.
    /// </summary>
    public void TeamQuickJoin(int teamType) { send(102809, teamType); }

    // ---- 时空裂隙 ----
    public void RiftGetList() { send(104001); }
    public void RiftEnterForDefense(int riftId) { send(104002, riftId); }
    /// <summary>
    /// Same code and int argument as RiftEnterForDefense, so the two send identical requests.
    /// </summary>
    public void RiftEnterForDekaron(int riftId) { send(104002, riftId); }
    public void RiftApplyDefense(int riftId) { send(104003, riftId); }
    public void RiftHandleApplyDefense(int riftId, int typeId) { send(104004, riftId, typeId); }
    /// <summary>104005 has no reply: the server is only told the rift window closed.</summary>
    public void RiftCloseWin() { send(104005); }
    public void RiftCheckDetail(int riftId) { send(104007, riftId); }
    public void RiftGetProfit() { send(104008); }
    public void RiftTeamApplyList() { send(104009); }
    /// <summary>
    /// Same bytes as RiftTeamApplyList: code 104009 alone.
    /// </summary>
    public void RiftClearTeamApplyList() { send(104009); }
    public void RiftReceiveIdByTime(object id) { send(104021, id); }
    public void RiftBuyBuff(int buffId) { send(101401, buffId); }

    // ---- 坐骑 / 装备收集 ----
    public void ReqMountCompose(object mountId) { send(104503, mountId); }
    public void ReqMountUpStage(object mountId) { send(104504, mountId); }
    public void ReqMountUpGrade(int type) { send(104505, type); }
    /// <summary>骑上坐骑(id)或下坐骑(0)</summary>
    public void ReqMountUp(int mountId) { send(104506, mountId); }
    public void ReqGetGatherEquipReward(byte id) { send(104702, id); }

    /// <summary>心跳: PingValueUtil's packet, with the send time noted for the ping.</summary>
    public void sendHertPackage()
    {
        // Stored before sending so it is set however quickly the reply returns; Ticks count
        // 100-nanosecond steps of local time.
        PingValueUtil.Instance.setSendTime(DateTime.Now.Ticks);
        // A failed heartbeat takes the same disconnect path as any request.
        send(PingValueUtil.Instance.getPingNetPackget());
    }
}
