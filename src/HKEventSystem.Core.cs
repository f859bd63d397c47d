/*
 * Central int-keyed event bus: a lazily created singleton maps each id to an ordered list of
 * Action<object> listeners. broadcastEvent runs a snapshot of that list, so listeners may add or
 * remove listeners during a broadcast. The uint, enum and two-value overloads only convert to the
 * int form. init wires every handler in this class to its id once; broadcasts for those ids reach
 * nothing until it has run. The class also carries a few fields of state shared by the handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 事件系统核心: listeners are void X(object obj) under an int id; broadcastEvent calls every
/// listener of the id, in the order they were added. init registers the listeners of the partial
/// files under the ids their broadcasters send.
/// </summary>
public partial class HKEventSystem
{
    /// <summary>
    /// Its single value 1210 is the id that init registers for CanNoBattle.
    /// </summary>
    public enum Event_Type
    {
        ChooseMercenUIEvent = 1210,
    }

    private static HKEventSystem instance;
    /// <summary>
    /// One list per id; the order of addition is the call order.
    /// </summary>
    private readonly Dictionary<int, List<Action<object>>> listeners = new Dictionary<int, List<Action<object>>>();
    private bool isInit = false;

    /// <summary>当前锁定的目标 (OnOtherPlayerClick).</summary>
    public HKSpriteL lastLockTarget;
    /// <summary>签到奖励提示里显示的物品.</summary>
    public HKItemDataL currTipData;
    /// <summary>物品变化时要刷新的窗口 (Equip and Bag are refreshed even while hidden).</summary>
    public HKUIDefine.WindowType[] needUpdateWindow = new HKUIDefine.WindowType[] { HKUIDefine.WindowType.EquipWindow, HKUIDefine.WindowType.BagWindow, HKUIDefine.WindowType.ForgeWindow };

    public static HKEventSystem getInstance()
    {
        if (instance == null)
        {
            // Created with new on first call rather than as a Unity component, so it needs no
            // scene object.
            instance = new HKEventSystem();
        }
        return instance;
    }

    public void addEventListener(int id, Action<object> listener)
    {
        List<Action<object>> list;
        if (!listeners.TryGetValue(id, out list))
        {
            listeners[id] = list = new List<Action<object>>();
        }
        // Registering the same delegate twice is ignored, so it is still called once. Delegates
        // are equal when they share target and method.
        if (!list.Contains(listener))
        {
            list.Add(listener);
        }
    }

    public void removeEventListener(int id, Action<object> listener)
    {
        List<Action<object>> list;
        if (listeners.TryGetValue(id, out list))
        {
            // Removing an unknown id or listener does nothing; an emptied list stays in the map
            // and broadcastEvent treats it like no entry.
            list.Remove(listener);
        }
    }

    public void broadcastEvent(int id, object obj)
    {
        List<Action<object>> list;
        // A missing or empty list is only logged, so sending before init or after all listeners
        // are removed is silent apart from the log.
        if (!listeners.TryGetValue(id, out list) || list.Count == 0)
        {
            HKDebug.Log("事件" + id + "没有监听者", null, "HKEVENT");
            return;
        }
        // ToArray takes a snapshot: listeners added or removed during the loop take effect from
        // the next broadcast. An exception from one listener propagates and skips the rest.
        foreach (Action<object> listener in list.ToArray())
        {
            listener(obj);
        }
    }

    public void broadcastEvent(uint id, object obj)
    {
        // In the default unchecked context, uint values above int.MaxValue wrap to negative ids.
        broadcastEvent((int)id, obj);
    }

    public void broadcastEvent(HKApplicationDefine.HKSystemEvent id, object obj)
    {
        broadcastEvent((int)id, obj);
    }

    /// <summary>Two payload values travel as object[] { a, b }.</summary>
    public void broadcastEvent(int id, object a, object b)
    {
        // Listeners of such ids receive one object[] of length 2 and must unpack it themselves.
        broadcastEvent(id, new object[] { a, b });
    }

    /// <summary>签到提示飞出结束: closes both item tip windows.</summary>
    public void CloseTipTweenFinished()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonItemTipsWindow, true);
        // Cleared only after both windows are closed.
        currTipData = null;
    }

    /// <summary>
    /// Registers each listener under the id its broadcasters send (numbers as they write them;
    /// named ids in HKCommandId, HKRoleEvent, HKEvent, ...). Idempotent.
    /// </summary>
    public void init()
    {
        // The flag makes a second call register nothing.
        if (isInit)
        {
            return;
        }
        isInit = true;
        // This alias binds addEventListener on this instance, so each on(id, handler) below is one
        // addEventListener call with this instance's method as the handler.
        Action<int, Action<object>> on = addEventListener;

        // 登录 / 角色 (C100001, C100003, C100008, C100009)
        on(1001, LoginState);
        on(1002, roleListBack);
        on(1003, createroleDataBack);
        on(1004, deleteRoleDataBack);
        on(1005, AddSocialMsg);                 // C101011 聊天
        // 地下城
        on(1006, UpdateDungeonInfoByDeploy);
        on(1008, UpdateDungeonInfoByMove);
        on(1009, DungeonMatchEnemyBack);
        on(HKCommandId.MSG_1010, DungeonScoreRankList);
        on(HKCommandId.MSG_1011, DunongeDiamondSurprise);
        on(1012, DungeonOutputSort);
        on(1013, DungeonUpgradeSuccess);
        on(1014, DungeonOutput);
        on(1048, DungeonWindowLayer);           // 主菜单 Dungeon
        on(HKCommandId.MSG_1049, RefreshDungeonMapOutput);
        on(HKCommandId.MSG_1055, DungeonRemoveModel);
        on(HKCommandId.MSG_1084, UpdateMessageLabel);
        // This is the id HKDungeonWindowManager.OnLayerButtonClick sends, with the button name as
        // payload.
        on(1118, DungeonOpenLayer);             // EnterDungeon: "Button_BattleInfo"
        // 物品 / 装备
        on(1021, updateItemNum);
        on((int)HKApplicationDefine.HKSystemEvent.HeiAnMuTaoModelUpdate, RefreshItemLayer);  // 物品 9450 数量变化
        on(1022, deleteItem);
        on(1023, updateItemInfo);
        on(1024, exchangeItem);
        on(1025, heroShapeshift);
        on(1026, autoEquipOver);
        on(HKCommandId.MSG_1161, GetGatherEquipReward);
        on((int)HKUIDefine.WindowMsgType.Inlay_FunBtnClick, OnFunBtnClick);
        on((int)HKUIDefine.WindowMsgType.Pack_ItemClick, OnPackItemClick);
        on(HKEventDefineEnum.PopItemAdvice, OpenItemFromWindowByBuy);   // object[] {item, num, window}; = HKEvent.On_Click_Enough_Item
        // 主城 / NPC / 菜单
        on(1016, OpenNpcDialogueWindow);
        on(1017, closeNpcDialogueWindow);        // HKNpcDialogueWindow 关闭, HKNpcL
        on(1018, clickNpcJobsButton);           // HKNpcDialogueJobButton 职能代码
        on(HKRoleEvent.OPEN_MODUGLE, OnMenuBtnClick);       // 1019 moduleType
        on(1020, RefreshPlayerTreaSure);
        on(1090, OnMoneyChange);
        on(1093, NavToTargetNPC);               // int[] { npcId, NavToNpcType }
        on(1097, TreaSureItemClick);
        on(1098, TreaSureBGClick);
        on(1060, properytyChange);              // (HKProperty, HKSpriteL)
        on(1089, GuideOfConstraint);
        on(1137, DiamondMissing);
        on(HKEventDefineEnum.ShowMoreStrongMenuLayer, ShowFunctionDetailsItem);
        on(1059, PlayerLevelUpgrade);
        on(1058, PlayerLevelUpgradeUIClose);    // HkPlayerLevelUpgradeWindow 关闭
        on(1105, OpenTaskAwardWindow);
        on(1106, CloseTaskAwardWindow);         // HKTaskAwardWindow 确定
        on(1109, SetTaskListDefaultButton);
        on((int)EventTypeEnum.SDKLoginSuccessful, IphoneLoginVerify);
        // 副本 / 世界地图
        on(HKRoleEvent.ENTER_INSTANCE, ShowInstanceDes);    // 1028 instanceId
        on(1102, OpenWorldMapByInstanceId);
        on(1123, reqinstanceGoCity);            // 时空裂隙 结算 type 0
        on(1132, OpenPathFindWin);
        on(1159, CloseWindowByItemFormWindow);
        on((int)EventTypeDefine.EVENTTYPE.UITELEPORT, EnterInstance);
        // 佣兵
        on(1032, RefreshMercenInfo);
        on(1040, MercenUpdatePreview);
        on(1043, RefreshMercenSpellPoint);
        on((int)Event_Type.ChooseMercenUIEvent, CanNoBattle);
        on(HKUICommandDefine.COMMAND_SHOW_MERCEN_DETAIL, OpenMercenRecruitWin);
        // The lambdas fetch their manager singleton when the event fires, not when init runs.
        on(HKUICommandDefine.COMMAND_SEND_MERCENLIST_GROW, o => HKSingletonMonoBehaviour<HKMercenListManager>.GetInstance().OpenMercenList(o));   // 1070 { 来源, 数量 }
        on(1141, o => HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ShowMercenHunList(o));   // 佣兵之魂列表 (来源)
        on(HKEvent.ON_GUILD_MAIN_ANNEX_VIEW_UPDATE, o => HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().RequestDonation());   // 1204 选好了要请求的魂
        on(HKEvent.ON_CLOSE_MERCEN_HUNTVIEW, o => HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().CloseMercenHunList(o));   // 1205
        // Looks up the MercenWindow, takes its HKMercenWindowManager and casts the payload to
        // MercenHunItemModel; a payload of another type throws InvalidCastException.
        on(HKEvent.ON_OPEN_MERCENMAIN_RIGHTVIEW, o => HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false).GetComponent<HKMercenWindowManager>().detailInfo.ShowMercenHunDetail((MercenHunItemModel)o));   // 1206 选中的魂
        // 世界boss / 公会 / 组队
        on(1117, ChangeGuildTeam3dModel);
        on(HKClientEvent.refreshRiftListNum, CloseTeamListWindow);
        on(HKClientEvent.refreshTeamDefenseNum, showTeamListWindow);
        on(1160, ShowTuiJianElementLayerByWorldBoss);
        on((int)EventTypeDefine.EVENTTYPE.ENTERBUTTONSTATE, ShowOrHideWorldBossModel);   // 1162
        // 其他协议返回 (reply handlers)
        on(1301, LiveNesGetReward);
        on(1302, StarBoxGetReward);
        on(1303, RefreshInstanceUnlockLinHun);
        on(1304, RefreshInstanceBestPass);
        on(1305, InstanceQunickAttackResultBack);
        on(1306, QuickAttackOfMoRi);
        on(1307, ShowTaskTargetRewards);
        on(1308, RefreshTaskTargetWindow);
        on(1309, EnlistMercenDataBack);
        on(1310, MercenSpellAndHaloDataBack);
        on(1311, RefreshMercenQualityPit);
        on(1312, RefreshMercenUpdateLayer);
        on(1313, RefreshMercenIndexs);
        on(1314, RefreshSimpleSocialTipState);
        on(1315, RefreshQuickTaskDes);
        on(1316, RefreshTaskGuideLayer);
        // 战斗 (HKSpriteDefine.HKSpriteEvent; HKSpriteL 受伤, HKHeroL 碰到倒下的队友)
        on(HKSpriteDefine.HKSpriteEvent.INJURED_DAM, InjuredDam);
        on(HKSpriteDefine.HKSpriteEvent.ROBOT_INJURED_DAM, RobotInJureDam);
        on(HKSpriteDefine.HKSpriteEvent.OPEN_HERO_TRIGGER, OpenHeroTrigger);
        on(HKSpriteDefine.HKSpriteEvent.CLOSE_HERO_TRIGGER, closeHeroTrigger);
        on(HKSpriteDefine.HKSpriteEvent.PLAYER_HP_CHANGE, PlayerHpChange);
    }
}
