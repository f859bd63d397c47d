/// <summary>
/// 界面定义: 窗口类型, 窗口所在的根节点, 界面消息
/// </summary>
public class HKUIDefine
{
    /// <summary>
    /// 英雄详情界面滑入的时长(秒)
    /// </summary>
    public static float tweenDuration_HeroDetailInfo = 0.3f;

    /// <summary>
    /// 窗口所挂的根节点, 每种一个 GameObject(UIRoot/名字)
    /// </summary>
    public enum RootType
    {
        /// <summary>
        /// HKUIManager.GetRoot names each root GameObject with the member's name, so renaming a
        /// member makes a new, separate node.
        /// </summary>
        CommonUI,
        CityUI,
        ProcessUI,
        /// <summary>
        /// Roots are created under UIRoot when first asked for, so a new member needs no existing
        /// scene object.
        /// </summary>
        GuanQiaUI,
    }

    /// <summary>
    /// 界面内部消息, 作为事件id广播
    /// </summary>
    public enum WindowMsgType
    {
        /// <summary>
        /// Explicit values, so they are the event ids listeners receive; changing one breaks
        /// matching by number.
        /// </summary>
        Inlay_FunBtnClick = 9001,
        Inlay_ShowPack = 9002,
        Pack_ItemClick = 9003,      // 锻造选材时点背包物品, HKItemDataL
    }

    /// <summary>
    /// 窗口类型, 窗口表(HKUIWindowesPathTable)按它找预制体
    /// </summary>
    public enum WindowType
    {
        /// <summary>
        /// None is 0 and the rest count up in order, so inserting or reordering members shifts
        /// every later value; stored numbers, unlike names, would then point at other windows.
        /// </summary>
        None = 0,
        /// <summary>
        /// HKUIManager uses these members as dictionary keys, so each type has at most one live
        /// instance.
        /// </summary>
        ActivityWindow,
        BagWindow,
        BathHolyLightWindow,
        BianShenControlWindow,
        BossNameHPWinow,
        BranchInstanceWindow,
        CarnivalWindow,
        ChatWindow,
        CommonItemTipsWindow,
        CreateHeroWindow,
        DownloadResourceWindow,
        DungeonAttackProgressWindow,
        DungeonMessageWindow,
        DungeonWindow,
        ElementDesWindow,
        EquIpItemTipsWindow,
        EquipMagicWindow,
        EquipWindow,
        FightButton,
        ForgeWindow,
        FriendsListsWindow,
        GameSettingWindow,
        GatherEquipWindow,
        GetItemWindow,
        GiftWindow,
        GradeWindow,
        GuanQiaTaskWindow,
        GuideTaskWindow,
        GuildActiveWindow,
        GuildAltarWindow,
        GuildGetWindow,
        GuildHallWindow,
        GuildManageWindow,
        GuildMercenDonationWindow,
        GuildOfflineRewardsWindow,
        GuildShopWindow,
        GuildTeamWindow,
        GuildWelfareWindow,
        HeroDetailedInfoWindow,
        HuntKillRoomWindow,
        HuntKillWindow,
        Instance_DefaultDiscribe,
        ItemFromWindow,
        ItemInfomationWindow,
        ItemMergeWindow,
        JingJiChang1V1MathWindow,
        JingJiChangShopWindow,
        JingJiChangWindow,
        JoyPanel,
        LadderWindow,
        LimitTimeShopWindow,
        LiveNessWindow,
        LockTargetMenuWindow,
        Login,
        Lord,
        /// <summary>
        /// MainCity, MainHeroInfo, MenuWindow, TaskProgressWindow and JoyPanel are the set
        /// HKUIManager.OpenCityMainUI opens, in its own order.
        /// </summary>
        MainCity,
        MainHeroInfo,
        MenuWindow,
        MercenGetWindow,
        MercenListWindow,
        MercenRecruitWindow,
        MercenSetGoFight,
        MercenSwitchWindow,
        MercenWindow,
        ModuleOpenWindow,
        MoreStrong,
        MountWindow,
        MountWindowAD,
        NpcDialogueWindow,
        PathFindWindow,
        PauseWindow,
        PeerageWindow,
        PlayerLevelUpgrade,
        PlotDialogWindow,
        PropertyInfoWindow,
        QueRomitWindow,
        QueromitCityWindow,
        RankingListWindow,
        RebornWindow,
        RechargeMenuWindow,
        ReviveMyLife,
        RiftProfitTipsWindow,
        RiftSceneWin,
        RiftWindow,
        Role3DModelWindow,
        SceneRankingWindow,
        SelectRole,
        ShiLianZhiDiWindow,
        ShopWindow,
        SignInWindow,
        SkillOpenWin,
        SkillWindow,
        TaskAwardWindow,
        TaskListWindow,
        TaskProgressWindow,
        TaskUpgradeLevelTipWindow,
        Task_TargetWindow,
        TeamListWindow,
        TimeSpaceGradeWindow,
        TrunedWindow,
        TuiJianMercenBattleWindow,
        UseItemWindow,
        VipRechargeWindow,
        WelfareWindow,
        WorldBossWindow,
        WorldMap,
        XianshitehuiWindow,
        YhlbWindow,
        ZoneGuideWindow,
        /// <summary>
        /// Adding members at the end, as here, leaves earlier values unchanged.
        /// </summary>
        DamDebugWindow,     // 伤害统计(调试)
        /// <summary>
        /// Every member needs a window table row; without one HKUIManager logs an error and returns
        /// null on open.
        /// </summary>
        ItemOperationConfirmWindow,
    }
}
