/*
 * Maps negative integer message codes to handler delegates that take no arguments, so an incoming
 * server message can be routed by its code. Outside code reaches the one instance through
 * getInstance. Calling init on it fills the shared static cmmdMap once through InitCmmdMap, then
 * builds an HKHotFixItem from ScriptName. Lookups go through isContain and getMsgPress, and
 * removeMsgPress deletes an entry. The table is static and public, but the one-shot guard lives on
 * the instance, so the table holds whatever the latest registration or removal left, whichever
 * path made it.
 */
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using HKDungeonSys;
using Gartanor.Net;

/// <summary>
/// Handlers take no arguments and return nothing, so the table records only which routine runs for
/// a code; nothing about the message itself passes through this delegate.
/// </summary>
public delegate void HKHixFixPressHandler();

/// <summary>
/// Holds the code-to-handler table for incoming protocol replies. The private constructor and the
/// static instance field leave getInstance as the only way for other classes to reach an instance.
/// </summary>
public class HKMsgPressDefine
{
    /// <summary>
    /// Created eagerly during static initialization, so getInstance never returns null and every
    /// caller shares this object and its isInit flag.
    /// </summary>
    static HKMsgPressDefine msgPressDefine = new HKMsgPressDefine();
    /// <summary>
    /// Static and public, so the whole process shares one table, and any code can read or edit it
    /// directly without going through isContain, getMsgPress or removeMsgPress. Keys are negative
    /// message codes; for example, -100001 is registered to C100001_LoginBack.parseData.
    /// </summary>
    public static Dictionary<int, HKHixFixPressHandler> cmmdMap = new Dictionary<int, HKHixFixPressHandler>();
    /// <summary>
    /// One-shot guard for init. It is never reset, so a second init call does nothing, even after
    /// entries were removed.
    /// </summary>
    bool isInit = false;
    /// <summary>
    /// Stays null until init runs with ScriptName non-null. It is assigned only there, and only
    /// while still null, so init creates at most one item.
    /// </summary>
    public HKHotFixItem hotFixItem;
    /// <summary>
    /// Passed as the first argument when init builds hotFixItem; setting it to null before the
    /// first init call skips that creation.
    /// </summary>
    public string ScriptName = "L_HKMsgPressDefine";
    /// <summary>
    /// Private, so the static field holds the only instance and no other class can construct one.
    /// </summary>
    private HKMsgPressDefine()
    {
    }
    /// <summary>
    /// Returns the eagerly built instance without calling init, so the table stays empty until
    /// someone calls init or InitCmmdMap.
    /// </summary>
    public static HKMsgPressDefine getInstance()
    {
        return msgPressDefine;
    }

    /// <summary>
    /// A plain key test that logs nothing. Use it before getMsgPress when a code may be
    /// unregistered, because getMsgPress indexes the dictionary even after logging its error.
    /// </summary>
    public bool isContain(int msgCode)
    {
        return cmmdMap.ContainsKey(msgCode);
    }

    /// <summary>
    /// Returns the stored delegate without invoking it. For an unknown code it logs an error and
    /// then still reads the dictionary indexer, so the call ends in a KeyNotFoundException after
    /// the log line.
    /// </summary>
    public HKHixFixPressHandler getMsgPress(int msgCode)
    {

        // Example: once the table is filled, getMsgPress(-100003) passes this check and returns
        // C100003_RoleListBack.parseData, while getMsgPress(100003) fails it because keys are
        // stored with a negative sign.
        if (!cmmdMap.ContainsKey(msgCode))
        {
            Debug.LogError("消息接口：" + msgCode + "没有定义");
        }

        return cmmdMap[msgCode];
    }

    /// <summary>
    /// Dictionary.Remove returns false and changes nothing when the code is absent, so removing a
    /// code twice does no harm. The removal lasts, because init will not refill the table once
    /// isInit is true, but a direct InitCmmdMap call registers the code again.
    /// </summary>
    public void removeMsgPress(int msgCode)
    {
        cmmdMap.Remove(msgCode);
    }

    /// <summary>
    /// Fills the table and then prepares the hot-fix item, once per instance. The guard flag is set
    /// before InitCmmdMap runs, so an init call nested inside registration returns at once instead
    /// of starting the registration over.
    /// </summary>
    public void init()
    {
        if (isInit == true)
        {
            return;
        }

        // If InitCmmdMap throws part way through, the flag is already true, so later init calls
        // will not retry the registration.
        isInit = true;
        InitCmmdMap();

        // Runs after the table is filled, so HKHotFixItem receives this instance with the handlers
        // already in cmmdMap. The null check keeps any item that was assigned to the public
        // hotFixItem field beforehand.
        if (hotFixItem == null && ScriptName != null)
        {
            hotFixItem = new HKHotFixItem(ScriptName, typeof(HKMsgPressDefine), this);
        }
    }

    /// <summary>
    /// Registers the reply handlers. It has no guard of its own, so calling it directly rather than
    /// through init repeats every registration on the existing static table. Each line pairs one
    /// negative code with a parseData method group, which C# converts to an HKHixFixPressHandler
    /// delegate. Because the dictionary is keyed by code, the order of the lines has no effect on
    /// lookups.
    /// </summary>
    public void InitCmmdMap()
    {
        // Logged before any registration, so the line appears even if a later registration throws.
        HKDebug.Log("初始化协议处理。。。", "g", "HKDEBUG");

        //心跳断线检查协议
        cmmdMap.AddOrReplace(-299999, C299999_NoMessage.parseData);

        //登录协议
        cmmdMap.AddOrReplace(-100001, C100001_LoginBack.parseData);
        // The key is the negated number from the handler's class name: -100003 pairs with
        // C100003_RoleListBack. Codes such as -100002 and -100007 are registered nowhere in this
        // method, so getMsgPress would log and then throw for them.
        cmmdMap.AddOrReplace(-100003, C100003_RoleListBack.parseData);
        cmmdMap.AddOrReplace(-100004, C100004_JoinGameBack.parseData);
        cmmdMap.AddOrReplace(-100005, C100005_ReqSceneInfoBack.parseData);
        cmmdMap.AddOrReplace(-100006, C100006_EnterMainCity.parseData);
        cmmdMap.AddOrReplace(-100008, C100008_CreateRoleBack.parseData);
        cmmdMap.AddOrReplace(-100009, C100009_DeleteRoleBack.parseData);

        //视野管理
        cmmdMap.AddOrReplace(-100101, C100101_EnterEyeShot.parseData);
        cmmdMap.AddOrReplace(-100102, C100102_LeaveEyeShot.parseData);
        cmmdMap.AddOrReplace(-100103, C100103_PlayerChangeAvatar.parseData);
        cmmdMap.AddOrReplace(-100106, C100106_ElementOtherPlayerRefresh.parseData);

        //角色移动
        cmmdMap.AddOrReplace(-100201, C100201_RoleMoveBack.parseData);
        // Keys in a block need not be contiguous; -100203 and -100204 are absent, so only the
        // codes listed here resolve in this range.
        cmmdMap.AddOrReplace(-100202, C100202_MainCityRoleMoveBack.parseData);
        cmmdMap.AddOrReplace(-100205, C100205_RoleMoveForSkillBack.parseData);
        cmmdMap.AddOrReplace(-100206, C100206_RobotMoveBack.parseData);

        //属性变化协议
        cmmdMap.AddOrReplace(-100401, C100401_SpriteProperty.parseData);
        cmmdMap.AddOrReplace(-100403, C100403_SpriteDie.parseData);

        // 金币精力更新协议
        cmmdMap.AddOrReplace(-100603, C100603_RecoverSp_Time_Sync.parseData);
        cmmdMap.AddOrReplace(-100606, C100606_DiamondUpdate_Back.parseData);
        cmmdMap.AddOrReplace(-100607, C100607_ModuleOpen_Back.parseData);

        //背包协议
        cmmdMap.AddOrReplace(-100500, C100500_BodyItem.parseData);
        // The bag block is not in numeric order (-100500, -100501, -100513, -100604, -100505, and
        // so on). The dictionary does not care about this order, and -100604 is placed here even
        // though its number falls in the -1006xx range registered just above.
        cmmdMap.AddOrReplace(-100501, C100501ItemInit.parseData);
        cmmdMap.AddOrReplace(-100513, C100513_ItemBagCount.parseData);
        cmmdMap.AddOrReplace(-100604, C_100604_OtherData.parseData);
        cmmdMap.AddOrReplace(-100505, C100505_UpdateItemNum.parseData);
        cmmdMap.AddOrReplace(-100502, C100502_DeleteItem.parseData);
        cmmdMap.AddOrReplace(-100506, C100506_UpdateItemPostion.parseData);
        cmmdMap.AddOrReplace(-100508, C100508_OneItemBack.parseData);
        cmmdMap.AddOrReplace(-100509, C100509_AutoPutOnEquipOver.parseData);

        // This run of instance codes has no heading. It covers -101101 to -101120 out of order,
        // with -101119 and -101120 registered before -101104.
        cmmdMap.AddOrReplace(-101101, C101101_InstanceEnter.parseData);
        cmmdMap.AddOrReplace(-101102, C101102_InstanceLeave.parseData);
        cmmdMap.AddOrReplace(-101103, C101103_InstanceInfoSync.parseData);
        cmmdMap.AddOrReplace(-101119, C101119_InstanceUnlockLinHun_Back.parseData);
        cmmdMap.AddOrReplace(-101120, C101120_InstanceGetUnlockLinHunLanWei.parseData);
        cmmdMap.AddOrReplace(-101104, C101104_InstanceEnterNumClear.parseData);
        cmmdMap.AddOrReplace(-101106, C101106_InstanceUnlock.parseData);
        cmmdMap.AddOrReplace(-101107, C101107_InstanceState.parseData);
        cmmdMap.AddOrReplace(-101108, C101108_InstanceTryAgain.parseData);
        cmmdMap.AddOrReplace(-101109, C101109_InstanceReborn.parseData);
        // -101111 and -101113 are skipped in this run, so those codes get no handler.
        cmmdMap.AddOrReplace(-101110, C101110_QuickAttack_Back.parseData);
        cmmdMap.AddOrReplace(-101112, C101112_BuyInstanceTimes_Back.parseData);
        cmmdMap.AddOrReplace(-101114, C101114_QuickAttackOfMoRi_Back.parseData);
        cmmdMap.AddOrReplace(-101115, C101115_InstanceStarBox_Back.parseData);
        cmmdMap.AddOrReplace(-101116, C101116_HasGetInstanceStarBox_Back.parseData);
        cmmdMap.AddOrReplace(-101117, C101117_InstanceOfLeague_Back.parseData);
        cmmdMap.AddOrReplace(-101118, C101118_InstanceBestPass_Back.parseData);

        //技能协议
        cmmdMap.AddOrReplace(-100301, C100301_AllSkill_BACK.parseData);
        cmmdMap.AddOrReplace(-100302, C100302_SkillData_BACK.parseData);

        cmmdMap.AddOrReplace(-100311, C100311_AllPassive_BACK.parseData);
        cmmdMap.AddOrReplace(-100313, C100313_PassiveData_BACK.parseData);

        //BUFF协议
        cmmdMap.AddOrReplace(-101401, C101401_AddBuff_BACK.parseData);
        // The buff codes -101401 to -101404 form one contiguous run, each bound to its own
        // handler.
        cmmdMap.AddOrReplace(-101402, C101402_RemoveBuff_BACK.parseData);
        cmmdMap.AddOrReplace(-101403, C101403_BuffExec_BACK.parseData);
        cmmdMap.AddOrReplace(-101404, C101404_AddBuffList_BACK.parseData);

        //邮件协议处理
        cmmdMap.AddOrReplace(-100701, C100701_AllEmailData.parseData);
        cmmdMap.AddOrReplace(-100702, C100702_EmailIndexData.parseData);
        cmmdMap.AddOrReplace(-100703, C100703_NewEmailData.parseData);
        cmmdMap.AddOrReplace(-100704, C100704_EmailDelete_Back.parseData);

        // Friend-list codes start a separate range at -103701 without a heading comment; -103712
        // is registered first, which again has no effect on dispatch.
        cmmdMap.AddOrReplace(-103712, C103712_FriendsList_OnLine_State_Change_Back.parseData);
        cmmdMap.AddOrReplace(-103711, C103711_FriendsList_Data_Init.parseData);
        cmmdMap.AddOrReplace(-103701, C103701_FriendsList_Tab_Data_Back.parseData);
        cmmdMap.AddOrReplace(-103707, C103707_FriendsList_Simple_Data_Back.parseData);
        cmmdMap.AddOrReplace(-103709, C103709_FriendsList_AutoMakingFriend_Data_Back.parseData);
        cmmdMap.AddOrReplace(-103708, C103708_FriendsList_Single_List_Change_Back.parseData);

        //聊天
        cmmdMap.AddOrReplace(-101001, C101001_AlllLinkManData.parseData);
        cmmdMap.AddOrReplace(-101004, C101004_DeleteLinkMan_Back.parseData);
        cmmdMap.AddOrReplace(-101005, C101005_LinkManOnLine_Back.parseData);
        cmmdMap.AddOrReplace(-101006, C101006_AddLinkMan_Back.parseData);
        cmmdMap.AddOrReplace(-101007, C101007_LinkManLevel_Back.parseData);
        cmmdMap.AddOrReplace(-101008, C101008_StartSendMessage_Back.parseData);
        cmmdMap.AddOrReplace(-101011, C101011_Chat_Back.parseData);

        //铁匠功能
        cmmdMap.AddOrReplace(-101201, C101201_Enlist_Back.parseData);
        // The -10120x blacksmith codes continue directly into the -10120x and -10121x codes of the
        // next heading; only the heading comments split them.
        cmmdMap.AddOrReplace(-101202, C101202_Intensify_Back.parseData);
        cmmdMap.AddOrReplace(-101203, C101203_Quality_Back.parseData);
        cmmdMap.AddOrReplace(-101204, C101204_UpgradeSpell_Back.parseData);
        cmmdMap.AddOrReplace(-101205, C101205_UpgradeHalo_Back.parseData);
        cmmdMap.AddOrReplace(-101206, C101206_JoinWar_Back.parseData);

        //冒险家
        cmmdMap.AddOrReplace(-101207, C101207_AllMercenData_Back.parseData);
        cmmdMap.AddOrReplace(-101209, C101209_MercenDelete_Back.parseData);
        cmmdMap.AddOrReplace(-101210, C101210_MercenUpdatePreview_Back.parseData);
        cmmdMap.AddOrReplace(-101211, C101211_MercenStoneExchange_Back.parseData);
        // -101213, -101214, -101216 and -101217 are not registered, so only the listed codes in
        // this part of the range reach a handler.
        cmmdMap.AddOrReplace(-101212, C101212_OpenMercenRecruitWin_Back.parseData);
        cmmdMap.AddOrReplace(-101215, C101215_MercenBuyPostion_Back.parseData);
        cmmdMap.AddOrReplace(-101218, C101218_MercenLoyalty_Back.parseData);
        cmmdMap.AddOrReplace(-101250, C101250_MercenResonanceUpLevel_Back.parseData);
        // -101227 sits among the adventurer entries although its handler name refers to the
        // dungeon; its position in the method does not tie it to any group.
        cmmdMap.AddOrReplace(-101227, C101227_DungeonKillModel_Back.parseData);
        cmmdMap.AddOrReplace(-103801, C103801_MercenHunGetAll_Back.parseData);

        //冒险家经营系统
        cmmdMap.AddOrReplace(-101221, C101221_DungeonUnlock_Back.parseData);
        cmmdMap.AddOrReplace(-101222, C101222_DungeonUpgrade_Back.parseData);
        cmmdMap.AddOrReplace(-101223, C101223_DungeonHarvest_Back.parseData);
        cmmdMap.AddOrReplace(-101233, C101233_DungeonTrapOutput_Back.parseData);
        cmmdMap.AddOrReplace(-101234, C101234_DungeonMercenOutput_Back.parseData);
        cmmdMap.AddOrReplace(-101224, C101224_DungeonTrapData_Back.parseData);
        cmmdMap.AddOrReplace(-101225, C101225_DungeonAttckData_Back.parseData);
        cmmdMap.AddOrReplace(-101232, C101232_HKDungeonBaseData_Back.parseData);
        cmmdMap.AddOrReplace(-101230, C101230_DungeonBattleData_Back.parseData);
        cmmdMap.AddOrReplace(-101228, C101228_DungeonMatchData_Back.parseData);
        cmmdMap.AddOrReplace(-101231, C101231_DungeonOutputSort_Back.parseData);

        // Blank lines inside the dungeon block only group the lines visually; every entry goes
        // into the same table.
        cmmdMap.AddOrReplace(-101235, C101235_DungeonSearch_Back.parseData);

        cmmdMap.AddOrReplace(-101237, C101237_DungeonDeployModel_Back.parseData);
        cmmdMap.AddOrReplace(-101238, C101238_DungeonRemoveModel_Back.parseData);
        cmmdMap.AddOrReplace(-101229, C101229_DungeonMoveModel_Back.parseData);
        cmmdMap.AddOrReplace(-101226, C101226_DungeonBattleAward_Back.parseData);
        cmmdMap.AddOrReplace(-101240, C101240_DungeonGatherSigleRoom_Back.parseData);
        cmmdMap.AddOrReplace(-101241, C101241_DungeonGatherAllRoom_Back.parseData);
        cmmdMap.AddOrReplace(-101243, C101243_DungeonHotMessage_Back.parseData);
        cmmdMap.AddOrReplace(-101244, C101244_DungeonScoreList_Back.parseData);

        cmmdMap.AddOrReplace(-101246, C101246_DungeonDiamondSurprise_Back.parseData);
        cmmdMap.AddOrReplace(-101245, C101245_DungeonGetDiamondSurprise_Back.parseData);

        cmmdMap.AddOrReplace(-101247, C101247_DungeonBattleNotice_Back.parseData);

        // This group without a heading mixes the -1006xx and -1008xx ranges; -100608 stays
        // separate from the other -1006xx entries above.
        cmmdMap.AddOrReplace(-100608, C100608_LiveNessValue_Back.parseData);
        cmmdMap.AddOrReplace(-100841, C100841_LiveNessActiveSyc_Back.parseData);
        cmmdMap.AddOrReplace(-100842, C100842_LiveNessActive_Back.parseData);
        cmmdMap.AddOrReplace(-100843, C100843_LiveNessGetReward_Back.parseData);

        // 转职
        cmmdMap.AddOrReplace(-105001, C105001_TurnedInfoBack.parseData);
        cmmdMap.AddOrReplace(-105002, C105002_TurnedUpgrageback.parseData);
        cmmdMap.AddOrReplace(-105004, C105004_TurnedAddFormBack.parseData);
        cmmdMap.AddOrReplace(-105005, C105005_TurnedSpellUpgradeBack.parseData);
        cmmdMap.AddOrReplace(-105006, C105006_TurnedConditionBack.parseData);
        cmmdMap.AddOrReplace(-105007, C105007_TurnedColumnUpdate.parseData);

        //任务玩法
        cmmdMap.AddOrReplace(-100801, C100801_TaskData_Back.parseData);
        // -100806 pairs with C100806__Movement_Back, whose name has a double underscore; the key
        // still follows the number in the name.
        cmmdMap.AddOrReplace(-100802, C100802_TaskState_Back.parseData);
        cmmdMap.AddOrReplace(-100806, C100806__Movement_Back.parseData);
        cmmdMap.AddOrReplace(-100821, C100821_TaskDailyData_Back.parseData);
        cmmdMap.AddOrReplace(-100822, C100822_TaskDailyUpdate_Back.parseData);
        //策划新手任务表
        cmmdMap.AddOrReplace(-100831, C100831_TaskGuideNoviceAllData_Back.parseData);
        cmmdMap.AddOrReplace(-100833, C100833_TaskGuideNoviceData_Back.parseData);
        //新手目标
        cmmdMap.AddOrReplace(-100851, C100851_TaskTargetNew_Back.parseData);
        cmmdMap.AddOrReplace(-100852, C100852_TaskTargetGetReward_Back.parseData);

        //系统协议返回
        cmmdMap.AddOrReplace(-40000, C40000_DATAERROR.parseData);
        // The system replies use the shorter codes -40000 and -40001, so keys are not limited to
        // six digits; the negative sign still applies.
        cmmdMap.AddOrReplace(-40001, C40001_SessionClose.parseData);

        //战斗协议
        cmmdMap.AddOrReplace(-100901, C100901_AttackHurtBack.parseData);
        cmmdMap.AddOrReplace(-100902, C100902_SpritePlaySkill.parseData);
        // This handler class has an underscore after the C (C_100906_BianShen_Back), but its key
        // still follows the number: -100906.
        cmmdMap.AddOrReplace(-100906, C_100906_BianShen_Back.parseData);

        //竞技场
        cmmdMap.AddOrReplace(-101301, C_101301_StartMathTarget.parseData);
        cmmdMap.AddOrReplace(-101302, C_101302_EnterJingjiChang.parseData);
        cmmdMap.AddOrReplace(-101303, C_101303_RedyFightCountDownTime.parseData);
        cmmdMap.AddOrReplace(-101304, C_101304_RewardJingJiChang.parseData);
        cmmdMap.AddOrReplace(-101305, C_101305_ShenFuShowOrHide.parseData);
        cmmdMap.AddOrReplace(-101306, C_101306_ShenFuResult.parseData);
        cmmdMap.AddOrReplace(-101307, C_101307_CancelMatchingBack.parseData);
        cmmdMap.AddOrReplace(-101308, C_101308_SingleFightingDataBack.parseData);
        cmmdMap.AddOrReplace(-101309, C_101309_OtherPlayerInfoBack.parseData);
        cmmdMap.AddOrReplace(-101310, C_101310_1V1RankingListDataBack.parseData);
        cmmdMap.AddOrReplace(-101311, C_101311_JingJiChangInvitationAsk.parseData);
        cmmdMap.AddOrReplace(-101321, C_101321_LeiTaiSai_Open.parseData);
        cmmdMap.AddOrReplace(-101326, C_101326_LeiTaiSai_ApplyResult.parseData);
        cmmdMap.AddOrReplace(-101322, C_101322_LeiTaiSaiMatchIngRole.parseData);
        cmmdMap.AddOrReplace(-101323, C_101323_LeiTaiSaiRedayFight_Back.parseData);
        // C101324_FightResult_Back sits among the C_1013xx arena handlers and is keyed at -101324.
        // Within this block -101326 is registered before -101322, which again leaves the table
        // unchanged.
        cmmdMap.AddOrReplace(-101324, C101324_FightResult_Back.parseData);
        cmmdMap.AddOrReplace(-101325, C_101325_LeiTaiSaiInfo.parseData);

        //猎杀模式
        cmmdMap.AddOrReplace(-101361, C101361_HuntKillJoinMatch.parseData);
        // The hunt-kill run from -101361 to -101379 skips -101367, -101369 and -101375.
        cmmdMap.AddOrReplace(-101362, C101362_HuntKillCancelMatch.parseData);
        cmmdMap.AddOrReplace(-101363, C101363_HuntKillEnterLieShaScene.parseData);
        cmmdMap.AddOrReplace(-101364, C101364_RedyFightCountDownTime.parseData);
        cmmdMap.AddOrReplace(-101365, C101365_HuntKillRoleDead.parseData);
        cmmdMap.AddOrReplace(-101366, C101366_Settlement.parseData);
        cmmdMap.AddOrReplace(-101368, C101368_HuntKillOtherJoinMatch.parseData);
        cmmdMap.AddOrReplace(-101370, C101370_HuntKillEnterXueXingScene.parseData);
        cmmdMap.AddOrReplace(-101371, C101371_huntkillChangeRoomName.parseData);
        cmmdMap.AddOrReplace(-101372, C101372_HuntKillRecord.parseData);
        cmmdMap.AddOrReplace(-101373, C101373_HuntKillMyRanking.parseData);
        cmmdMap.AddOrReplace(-101374, C101374_HuntKillChangeHost.parseData);
        cmmdMap.AddOrReplace(-101376, C101376_HuntKillXueXingLastTime.parseData);
        cmmdMap.AddOrReplace(-101377, C101377_AddBuffShenFu.parseData);
        cmmdMap.AddOrReplace(-101378, C101378_ClearBuffShenFu.parseData);
        cmmdMap.AddOrReplace(-101379, C101379_HuntKillKilledTips.parseData);

        //天梯系统
        cmmdMap.AddOrReplace(-102701, C102701_Ladder_Data_Back.parseData);
        // The ladder codes -102701 to -102708 skip only -102705.
        cmmdMap.AddOrReplace(-102702, C102702_Employee_Layout_Data_Back.parseData);
        cmmdMap.AddOrReplace(-102703, C102703_Employee_Layout_Save_Back.parseData);
        cmmdMap.AddOrReplace(-102704, C102704_Ladder_Fight_Init.parseData);
        cmmdMap.AddOrReplace(-102706, C102706_Ladder_Fight_Over_Back.parseData);
        cmmdMap.AddOrReplace(-102707, C102707_Ladder_Battle_Log_Back.parseData);
        cmmdMap.AddOrReplace(-102708, C102708_Ladder_Battle_Ready_Back.parseData);

        //试炼系统
        cmmdMap.AddOrReplace(-101501, C_101501_ShiLianSetMercenBack.parseData);
        // The trial codes skip -101503, -101512 and -101514, so only the listed ones resolve.
        cmmdMap.AddOrReplace(-101502, C_101502_EnterShiLianZhiDi.parseData);
        cmmdMap.AddOrReplace(-101504, C_101504_ShiLianSkipGroup.parseData);
        cmmdMap.AddOrReplace(-101505, C_101505_MonsterBirth.parseData);
        cmmdMap.AddOrReplace(-101506, C_101506_UpdateBossHP.parseData);
        cmmdMap.AddOrReplace(-101507, C_101507_ShowEndlessTip.parseData);
        cmmdMap.AddOrReplace(-101508, C_101508_ShiLianBattleAward.parseData);
        cmmdMap.AddOrReplace(-101509, C_101509_ShiLianReconnection.parseData);
        cmmdMap.AddOrReplace(-101510, C_101510_ShiLianReleaseSkill.parseData);
        cmmdMap.AddOrReplace(-101511, C_101511_ShiLianShenfuDead.parseData);
        cmmdMap.AddOrReplace(-101513, C_101513_GetSkipLastCDTime.parseData);
        cmmdMap.AddOrReplace(-101515, C_101515_ShiLianBasicData.parseData);

        //雀劫战
        cmmdMap.AddOrReplace(-101601, C101601_ApplayEnterQueRomit.parseData);
        // -101609 is the only gap in this run up to -101610.
        cmmdMap.AddOrReplace(-101602, C101602_QueRomitMapInfoBack.parseData);
        cmmdMap.AddOrReplace(-101603, C101603_ApplayNextDice.parseData);
        cmmdMap.AddOrReplace(-101604, C101604_QueRomitTriggerFinish.parseData);
        cmmdMap.AddOrReplace(-101605, C101605_QueRomitBuyDiceNumBack.parseData);
        cmmdMap.AddOrReplace(-101606, C101606_ApplayNextRoomBack.parseData);
        cmmdMap.AddOrReplace(-101607, C101607_AskQRTriggerServerParam.parseData);
        cmmdMap.AddOrReplace(-101608, C101608_QueRomitIsPass.parseData);
        cmmdMap.AddOrReplace(-101610, C101610_QueRomitQuit.parseData);

        //网络静默处理异常协议
        cmmdMap.AddOrReplace(-200002, C_200002ConnectionServer.parseData);
        cmmdMap.AddOrReplace(-200001, C_200002ConnectionServer.parseData);

        // Guild codes start at -102201 without a heading comment. Numbers such as -102205, -102211
        // and -102216 have no entry anywhere in this method.
        cmmdMap.AddOrReplace(-102201, C_102201_GuildCreate.parseData);
        cmmdMap.AddOrReplace(-102202, C_102202_GuildJoin.parseData);
        cmmdMap.AddOrReplace(-102203, C_102203_GuildReplyJoin.parseData);
        cmmdMap.AddOrReplace(-102204, C_102204_GuildRemoveMember.parseData);
        cmmdMap.AddOrReplace(-102206, C_102206_GuildUpGrade.parseData);
        cmmdMap.AddOrReplace(-102207, C_102207_GuildChangeplaces.parseData);
        cmmdMap.AddOrReplace(-102208, C_102208_GuildDissolution.parseData);
        cmmdMap.AddOrReplace(-102209, C_102209_GuildGetList.parseData);
        cmmdMap.AddOrReplace(-102210, C_102210_GuildGetMemberList.parseData);
        cmmdMap.AddOrReplace(-102212, C_102212_GuildGetReplyList.parseData);
        cmmdMap.AddOrReplace(-102213, C_102213_GuildAllRefuset.parseData);
        cmmdMap.AddOrReplace(-102214, C_102214_GuildDonation.parseData);
        cmmdMap.AddOrReplace(-102215, C_102215_GuildDonation_ResetNum.parseData);
        cmmdMap.AddOrReplace(-102217, C_102217_GuildOfflineRewards.parseData);
        cmmdMap.AddOrReplace(-102218, C_102218_GuildReceiveAltarGift.parseData);
        cmmdMap.AddOrReplace(-102219, C_102219_GuildTips.parseData);
        cmmdMap.AddOrReplace(-102220, C_102220_GuildSetLimit.parseData);
        cmmdMap.AddOrReplace(-102221, C_102221_GuildGetLog.parseData);
        cmmdMap.AddOrReplace(-102222, C_102222_GuildChangeIcon.parseData);
        cmmdMap.AddOrReplace(-102223, C_102223_GuildChangeNotice.parseData);
        cmmdMap.AddOrReplace(-102224, C_102224_GuildWelfareUpGrade.parseData);
        cmmdMap.AddOrReplace(-102225, C_102225_GuildOtherPlayerRefresh.parseData);
        cmmdMap.AddOrReplace(-102226, C_102226_GuildInviteBack.parseData);
        cmmdMap.AddOrReplace(-102227, C_102227_GuildExpChangeBack.parseData);

        // A second guild-related range begins at -104301; -104302 has no entry.
        cmmdMap.AddOrReplace(-104301, C_104301_GuildMercenHunList.parseData);
        cmmdMap.AddOrReplace(-104303, C_104303_SendGuildMercenHunMsg.parseData);
        cmmdMap.AddOrReplace(-104304, C_104304_DonationGuildMercenHun.parseData);
        cmmdMap.AddOrReplace(-104305, C_104305_ReceiveGuildMercenHun.parseData);

        cmmdMap.AddOrReplace(-102801, C_102801_GetTeamList.parseData);
        // Team codes -102801 to -102810 skip -102805 and -102806.
        cmmdMap.AddOrReplace(-102802, C_102802_ChangeTeam.parseData);
        cmmdMap.AddOrReplace(-102803, C_102803_RemoveTeam.parseData);
        cmmdMap.AddOrReplace(-102804, C_102804_IsHaveTeam.parseData);
        cmmdMap.AddOrReplace(-102807, C_102807_TeamInviteList_Back.parseData);
        cmmdMap.AddOrReplace(-102808, C_102808_GetTeamSendInvite.parseData);
        cmmdMap.AddOrReplace(-102809, C_102809_JoinTeamSuccess.parseData);
        cmmdMap.AddOrReplace(-102810, C_102810_TeamTanLanBuff.parseData);

        // -104006 is registered in the rift block, though its handler name refers to team invites;
        // being listed here has no effect on how it is dispatched.
        cmmdMap.AddOrReplace(-104001, C_104001_RiftGetList_Back.parseData);
        cmmdMap.AddOrReplace(-104002, C_104002_RiftEnterForDefense_Back.parseData);
        cmmdMap.AddOrReplace(-104003, C_104003_RiftApplyDenseNotice_Back.parseData);
        cmmdMap.AddOrReplace(-104004, C_104004_RiftHandleApplyDefense_Back.parseData);
        cmmdMap.AddOrReplace(-104006, C_104006_TeamClassifyInviteList_Back.parseData);
        cmmdMap.AddOrReplace(-104007, C_104007_RiftCheckDetail_Back.parseData);
        cmmdMap.AddOrReplace(-104008, C_104008_RiftGetProfit_Back.parseData);
        cmmdMap.AddOrReplace(-104009, C_104009_RiftTeamApplyList_Back.parseData);
        cmmdMap.AddOrReplace(-104010, C_104010_RiftShowGrade_Back.parseData);
        cmmdMap.AddOrReplace(-104014, C_104014_RiftTeamPlayerLord_Back.parseData);
        cmmdMap.AddOrReplace(-104015, C_104015_RiftLoadSceneTimeout_Back.parseData);
        cmmdMap.AddOrReplace(-104016, C_104016_RiftReborn_Back.parseData);
        cmmdMap.AddOrReplace(-104017, C_104017_RiftSetLastTiem_Back.parseData);
        cmmdMap.AddOrReplace(-104018, C_104018_RiftRebornCrystal_Back.parseData);
        cmmdMap.AddOrReplace(-104021, C_104021_RiftReceiveTimeReward.parseData);

        //商城
        cmmdMap.AddOrReplace(-101801, C_101801_SetShopList.parseData);
        cmmdMap.AddOrReplace(-101802, C_101802_BuyShopItem_Back.parseData);
        // -101804 has no entry, so the shop run resolves only the seven listed codes.
        cmmdMap.AddOrReplace(-101803, C_101803_GuildShop_Back.parseData);
        cmmdMap.AddOrReplace(-101805, C_101805_JingJiChangShop_Back.parseData);
        cmmdMap.AddOrReplace(-101806, C_101806_PersonalLimitShopPrice_Back.parseData);
        cmmdMap.AddOrReplace(-101807, C_101807_Shop_SingleItem_Back.parseData);
        cmmdMap.AddOrReplace(-101808, C_101808_LimitTimeShop_Back.parseData);

        cmmdMap.AddOrReplace(-101700, C101700_GrowupPreview.parseData);
        cmmdMap.AddOrReplace(-101701, C101701_Growup_Back.parseData);

        // These three codes are grouped without a heading. -102000 and -102002 pair with
        // C_102000HeartBack and C_102002_NetDelayTest, following the same sign rule as elsewhere.
        cmmdMap.AddOrReplace(-100601, C100601_PlayerLevelUp.parseData);
        cmmdMap.AddOrReplace(-102002, C_102002_NetDelayTest.parseData);
        cmmdMap.AddOrReplace(-102000, C_102000HeartBack.parseData);

        //实时排行榜
        cmmdMap.AddOrReplace(-102301, C_102301_RankingListData_Back.parseData);

        //签到福利
        cmmdMap.AddOrReplace(-102401, C102401_SignInData_Back.parseData);
        cmmdMap.AddOrReplace(-102402, C102402_DoSignIn_Back.parseData);

        //礼包兑换
        cmmdMap.AddOrReplace(-102502, C102502_GiftData_Back.parseData);
        // -102502 is registered before -102501; either order yields the same table.
        cmmdMap.AddOrReplace(-102501, C102501_GiftState_Back.parseData);

        //活动
        cmmdMap.AddOrReplace(-102503, C102503_GetActivityAllState_Back.parseData);
        // The activity codes -102503 and -102506 sit between the gift and holy-light entries,
        // which use -102504 and -102505, so the -1025xx range is spread over three groups.
        cmmdMap.AddOrReplace(-102506, C102506_ActivitySwith.parseData);

        //成长基金
        cmmdMap.AddOrReplace(-103601, C103601_GrowupFund_Init.parseData);

        //圣光沐浴
        cmmdMap.AddOrReplace(-102504, C102504_BathHolyLightEnterExit.parseData);
        cmmdMap.AddOrReplace(-102505, C102505_BathHolyLightUpdateTimes.parseData);

        //嘉年华
        cmmdMap.AddOrReplace(-103304, C103304_Carnival_Data_Back.parseData);
        // -103304 is registered before -103301 to -103303, with no effect on lookups.
        cmmdMap.AddOrReplace(-103301, C103301_Activity_Init.parseData);
        cmmdMap.AddOrReplace(-103302, C103302_Activity_GetReward_Back.parseData);
        cmmdMap.AddOrReplace(-103303, C103303_Activity_Single_Tab_Data_Back.parseData);
        //查看玩家资料
        cmmdMap.AddOrReplace(-101900, C101900_OtherHeroInfoData_Back.parseData);
        cmmdMap.AddOrReplace(-101901, C101901_OtherHeroInfo_Vibrate_Back.parseData);

        // These -1005xx item codes continue the bag range begun far above, which shows that one
        // range can be split across the method.
        cmmdMap.AddOrReplace(-100514, C100514_Chest_Open_Back.parseData);
        cmmdMap.AddOrReplace(-100515, C100515_ItemRefinerly.parseData);
        cmmdMap.AddOrReplace(-100516, C100516_RefinerlySave.parseData);
        cmmdMap.AddOrReplace(-100517, C100517_ItemMerge_Back.parseData);

        //世界Boss
        cmmdMap.AddOrReplace(-101331, C101331_EnterWorldBossScene_Back.parseData);
        cmmdMap.AddOrReplace(-101332, C_101332_WorldBossHP_Back.parseData);
        cmmdMap.AddOrReplace(-101334, C_101334_WorldBoss_Back.parseData);
        // From -101336 onward, the handlers in this block carry the C_ prefix with a guild-boss
        // name, while -101331 uses the plain C prefix.
        cmmdMap.AddOrReplace(-101336, C_101336_GuildWorldBossHP_Back.parseData);
        cmmdMap.AddOrReplace(-101337, C_101337_GuildWorldBossRecord_Back.parseData);
        cmmdMap.AddOrReplace(-101338, C_101338_GuildWorldBossState_Back.parseData);
        cmmdMap.AddOrReplace(-101340, C_101340_GuildWorldBossHurtTop_Back.parseData);
        cmmdMap.AddOrReplace(-101341, C_101341_GuildBossReviveLife_Back.parseData);
        cmmdMap.AddOrReplace(-101342, C_101342_GuildBossDead_Back.parseData);

        cmmdMap.AddOrReplace(-101343, C_101343_GuildBossBuyEnterNum_Back.parseData);
        cmmdMap.AddOrReplace(-101344, C_101344_GuildBossResetLevel_Back.parseData);

        //吃药协议
        cmmdMap.AddOrReplace(-100912, C100912_EatHpMpPool_Back.parseData);

        //时空裂缝
        cmmdMap.AddOrReplace(-102902, C102902_TimeSpaceDataBack.parseData);
        cmmdMap.AddOrReplace(-102903, C102903_TimeSpaceBuyTimesBack.parseData);
        cmmdMap.AddOrReplace(-102901, C102901_EnterTimeSpaceScene.parseData);
        // The time-space codes are registered in the order -102902, -102903, -102901 and -102904,
        // again without affecting lookups.
        cmmdMap.AddOrReplace(-102904, C102904_TimeSpaceGradeBack.parseData);
        cmmdMap.AddOrReplace(-102905, C102905_TimeSpaceHeroReborn.parseData);
        cmmdMap.AddOrReplace(-102906, C102906_TimeSpaceRebornDamBack.parseData);

        //怪物移动战斗相关协议
        cmmdMap.AddOrReplace(-102601, C102601_MonsterEnterEyes.parseData);
        cmmdMap.AddOrReplace(-102602, C102602_MonsterMoveToPoint.parseData);
        // -100011 sits among the monster entries but is a separate code with its own handler; its
        // position in the method does not link it to the monster group.
        cmmdMap.AddOrReplace(-100011, C100011_GameParam.parseData);

        cmmdMap.AddOrReplace(-100908, C100908_ServerRequestMonsters_Back.parseData);
        cmmdMap.AddOrReplace(-100909, C100909_MonsterMoveTarget.parseData);

        cmmdMap.AddOrReplace(-100013, C100013_TokyoHot.parseData);

        cmmdMap.AddOrReplace(-100104, C100104_MercenEnterEyes.parseData);
        // -100911 is registered before -100910, with the same result as the reverse order.
        cmmdMap.AddOrReplace(-100911, C100911_MercenPlaySpellMultiPlayer_Back.parseData);
        cmmdMap.AddOrReplace(-100910, C100910_MercenFloow_Back.parseData);

        //时装系统
        cmmdMap.AddOrReplace(-103101, C103101_FashionState_Back.parseData);
        // The entries under this heading span -1031xx to -1046xx; the heading comment does not
        // limit which codes follow it.
        cmmdMap.AddOrReplace(-103201, C103201_RechargeInfoBack.parseData);
        cmmdMap.AddOrReplace(-103202, C103202_RechargeItemBack.parseData);
        cmmdMap.AddOrReplace(-103203, C103203_YhlbInfoBack.parseData);
        cmmdMap.AddOrReplace(-103204, C103204_YhlbItemBack.parseData);
        cmmdMap.AddOrReplace(-103401, C_103041_PeerageInfo_Back.parseData);
        cmmdMap.AddOrReplace(-103501, C103501_TitleInfoBack.parseData);
        cmmdMap.AddOrReplace(-103502, C103502_TitleUninstall.parseData);
        cmmdMap.AddOrReplace(-103503, C103503_TitleProcInfoBack.parseData);
        cmmdMap.AddOrReplace(-103504, C103504_Title_OtherPlayerRefresh.parseData);
        cmmdMap.AddOrReplace(-104103, C104103_ReceiveVipGift.parseData);
        cmmdMap.AddOrReplace(-104102, C104102_BuyVipItem.parseData);
        cmmdMap.AddOrReplace(-104101, C104101_ViewViewBack.parseData);
        // RedTips_104201_Back has no C prefix, yet it is keyed by its negated number, -104201.
        cmmdMap.AddOrReplace(-104201, RedTips_104201_Back.parseData);
        cmmdMap.AddOrReplace(-102101, C102101_CDK_Back.parseData);
        cmmdMap.AddOrReplace(-100920, C_100920_HurtBack.parseData);
        cmmdMap.AddOrReplace(-103901, C_103901_InnerAdInfo_Back.parseData);
        cmmdMap.AddOrReplace(-104401, C104401_XianshitehuiTypeList.parseData);
        cmmdMap.AddOrReplace(-104402, C104402_XianshitehuiItemList.parseData);
        cmmdMap.AddOrReplace(-104403, C104403_XianshitehuiItemBuy_Back.parseData);
        cmmdMap.AddOrReplace(-104404, C104404_XianshitehuiPackBuy_Back.parseData);
        cmmdMap.AddOrReplace(-104502, C_104502_AllMountData_Back.parseData);
        cmmdMap.AddOrReplace(-104503, C_104503_AddMount_Back.parseData);
        cmmdMap.AddOrReplace(-104504, C_104504_MountUpStage_Back.parseData);
        cmmdMap.AddOrReplace(-104505, C_104505_MountUpGrade_Back.parseData);
        // The mount codes -104502 to -104506 are followed by -104601; -104501 has no entry.
        cmmdMap.AddOrReplace(-104506, C_104506_MountUp_Back.parseData);
        cmmdMap.AddOrReplace(-104601, C_104601_AllMountChipData_Back.parseData);

        // These -1029xx entries extend the range begun at -102901 earlier in the method, and each
        // call targets its own key.
        cmmdMap.AddOrReplace(-102908, C102908_SetSlefJiFenBack.parseData);
        cmmdMap.AddOrReplace(-102909, C102909_GetJiFenAwardBack.parseData);
        cmmdMap.AddOrReplace(-102910, C102910_ShutJifenAwardBack.parseData);
        cmmdMap.AddOrReplace(-102911, C102911_TaiTanSaoDangBack.parseData);
        cmmdMap.AddOrReplace(-102912, C102912_EnterCountAddBack.parseData);

        cmmdMap.AddOrReplace(-104701, C104701_GatherEquip_Data_Init.parseData);
        // This is the last registration. A code that is not listed in this method fails isContain,
        // and if it is passed to getMsgPress it logs an error and then throws.
        cmmdMap.AddOrReplace(-104702, C104702_GatherEquip_State_Change.parseData);
    }
}
