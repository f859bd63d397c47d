/*
 * Holds the client-side state of the player's guild as a singleton and answers questions about it.
 * Server data comes in through SetDataForCreate, SetGuildAltarData, SetGuildAltarLastNums,
 * ChangePlace and GuildBossResetLevelBack. The stored rank in place drives every permission check,
 * and a smaller index is treated as a higher rank. UI code reads the icon, rank-name and
 * join-limit tables, and uses the two window lists and the remembered source windows to decide
 * where to go when a guild window closes. It calls the Verify methods to gate donations, welfare
 * upgrades and boss resets; a boss reset runs RequestResetLevel, and the reply returns through
 * GuildBossResetLevelBack.
 */
using System.Collections.Generic;
using System.Linq;

public class HKGuildNetData : HKSingletonMonoBehaviour<HKGuildNetData> {
    // 公会基础数据    
    public int guildId = 0;//帮派id
    public int grade;//帮派等级
    public int guildWelfareGrade;//帮派福利等级
    public int icon;//帮派icon
    public string guildName;//帮派名字
    public string guildNotice;//帮派公告
    /// <summary>
    /// Index into places; the permission checks below treat 0 as the highest rank and larger values
    /// as lower ranks.
    /// </summary>
    public int place = 0;//当前角色在的帮派的职位
    public int currExp = 0;//公会经验
    public int altarGiftPorgress;//祭坛进度

    public int guildAltarMaxNum;

    /// <summary>
    /// None means no boss reset is recorded. GuildBossResetLevelBack sets it, and
    /// VerifyCurrResetType and the reset panel read it to decide which reset may still be chosen.
    /// </summary>
    public CommonTools.GuildBossResetLevelType currGuildBossLevelType = CommonTools.GuildBossResetLevelType.None;

    int guildMercenHunFatigueNum;

    public int GuildMercenHunFatigueNum
    {
        get { return guildMercenHunFatigueNum; }
        // Every assignment notifies the fatigue list manager, even when the value is unchanged.
        set { guildMercenHunFatigueNum = value; HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ChangeFatigueNum(); }
    }

    public int offlineRewardNum;//离线奖励数
    public int checkApplyNum;//需要审核的申请数量

    public int guildLimitTypeIndex;//加入限制选择
    /// <summary>
    /// Index into both guildLimitGrade and guildLimitGradeValue, so both arrays must keep the same
    /// order and length.
    /// </summary>
    public int guildLimitGradeIndex;//普通或者vip 加入限制lv;福利规定加入的限制


    /// <summary>
    /// Indexed by the icon field, so valid icon values are 0 to 5.
    /// </summary>
    public readonly string[] icons = new string[]{ 
        "UI_Union_Icon01", 
        "UI_Union_Icon02",  
        "UI_Union_Icon03",  
        "UI_Union_Icon04",  
        "UI_Union_Icon05",
        "UI_Union_Icon06",  
    }; 

    /// <summary>
    /// The array position equals the rank value stored in place, e.g. place 0 shows "Guild Leader"
    /// and place 5 shows "Member".
    /// </summary>
    public readonly string[] places = { 
        "Guild Leader", 
        "Deputy Leader", 
        "Elder", 
        "Interior Minister", 
        "Commander", 
        "Member" 
    };


    Table_GuildUpModel currGuildUpModel = new Table_GuildUpModel();
    public Table_GuildUpModel CurrGuildUpModel
    {
        // Lazily cached upgrade row for the current grade.
        get
        {
            //第一次建立公会
            if (currGuildUpModel == null || currGuildUpModel.level != this.grade)
            {
                currGuildUpModel = HKSingletonMonoBehaviour<HKGuildUpManager>.GetInstance().GetGuildUp(this.grade);  //当前升级信息
            }
            return currGuildUpModel;
        }
    }

    //每日领取祭坛奖励的情况
    public List<int> guildAltarGetGift = new List<int>();

    /// <summary>
    /// One remaining-count slot per altar type, filled by SetGuildAltarLastNums and read by
    /// GetGuildAltarLastNum.
    /// </summary>
    public int[] guildAltarLastNums = new int[3];

    #region 公会展示相关
    /// <summary>
    /// Overwrites all basic guild fields at once; ResetGuildInfo also uses it with zeros to clear
    /// the guild.
    /// </summary>
    public void SetDataForCreate(
        int _guildId,int _grade,int _icon,string _GuildName,int _place, int _currExp,int _guildWelfareGrade,string _guildNotice) {
        this.guildId = _guildId;
        this.grade = _grade;
        this.icon = _icon;
        this.guildName = _GuildName;
        this.place = _place;
        // Goes through ChangeGuildCurrExp so the event is broadcast; listeners run before
        // guildWelfareGrade and guildNotice are assigned on the following lines.
        this.ChangeGuildCurrExp(_currExp);
        this.guildWelfareGrade = _guildWelfareGrade;
        this.guildNotice = _guildNotice;

		//举行一次刷新主角的动作
		if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero != null &&
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui != null) {
			// Re-initialises the hero's UI with the hero after the guild fields are set; skipped
			// when there is no hero or it has no ui.
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ui.Init (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
		}
    }

    /// <summary>
    /// Every exp change goes through here so that event 1020 is broadcast after the new value is
    /// stored.
    /// </summary>
    public void ChangeGuildCurrExp(int _currExp)
    {
        this.currExp = _currExp;
        HKEventSystem.getInstance().broadcastEvent(1020, null);
    }

    public void ResetGuildInfo()
    {
        // Zeros make IsHaveGuild false and GetGuildName return empty; the altar call below clears
        // the gift list and resets max and progress to 0.
        SetDataForCreate(0, 0, 0 ,string.Empty, 0, 0, 0, string.Empty);
        SetGuildAltarData(0, string.Empty, 0);
    }

    /// <summary>
    /// Remembers which window opened the first-level guild windows, so closing one knows where to
    /// return.
    /// </summary>
    public HKUIDefine.WindowType openFirstLevelGuildWinForWin = HKUIDefine.WindowType.JingJiChangWindow;
    public void CloseFirstLevelWin(HKUIDefine.WindowType _closeWin)
    {
        // 如果是经济适用房来的 就直接回到经济适用房面板 
        if (openFirstLevelGuildWinForWin == HKUIDefine.WindowType.NpcDialogueWindow)
        {
            HKNpcDialogueWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.NpcDialogueWindow).GetComponent<HKNpcDialogueWindow>();
            // Falls back to the arena window when the NPC dialogue window has no component or no
            // current NPC. The fallback stays stored in the field for later closes.
            if (win == null || null == win.currNpc)
            {
                openFirstLevelGuildWinForWin = HKUIDefine.WindowType.JingJiChangWindow;   
            }
        }

        if (openFirstLevelGuildWinForWin == HKUIDefine.WindowType.JingJiChangWindow)
        {
            // Closes the guild window first, then opens the arena window on its Guild group,
            // titled with the Group module name, and points its shop at the guild shop.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_closeWin);
            Table_ModuleOpenModel tableModuleOpenModel = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType .Group);
            JingJiChangWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<JingJiChangWindow>(HKUIDefine.WindowType.JingJiChangWindow);
            win.ShowGroup(JingJiChangWindow.GroupStyle.Guild, tableModuleOpenModel.model_name_i18n);
            win.SetShop(HKUIDefine.WindowType.GuildShopWindow);
        }
        else if (openFirstLevelGuildWinForWin == HKUIDefine.WindowType.NpcDialogueWindow)
        {
            //NPC经济适用房
            List<HKUIDefine.WindowType> reopenWin = new List<HKUIDefine.WindowType>();
            reopenWin.Add(HKUIDefine.WindowType.NpcDialogueWindow);
            // Registers the NPC dialogue window for reopening against _closeWin before closing it,
            // so the return path is recorded by the time the close happens.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(_closeWin, reopenWin);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_closeWin);
        }
    }

    /// <summary>
    /// Same idea as openFirstLevelGuildWinForWin, but for the second-level windows; it defaults to
    /// returning to the manage window.
    /// </summary>
    public HKUIDefine.WindowType openTwoLevelGuildWinForWin = HKUIDefine.WindowType.GuildManageWindow;

    public void CloseTwoLevelWin(HKUIDefine.WindowType _closeWin)
    {
        // Values other than GuildManageWindow or NpcDialogueWindow match neither branch, so
        // nothing is closed.
        if (openTwoLevelGuildWinForWin == HKUIDefine.WindowType.GuildManageWindow)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_closeWin);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildManageWindow);
        }
        else if (openTwoLevelGuildWinForWin == HKUIDefine.WindowType.NpcDialogueWindow)
        {
            //NPC经济适用房
            List<HKUIDefine.WindowType> reopenWin = new List<HKUIDefine.WindowType>();
            reopenWin.Add(HKUIDefine.WindowType.NpcDialogueWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(_closeWin, reopenWin);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_closeWin);
        }
    }
    #endregion

    #region  公会页面相关，一级，二级
    List<HKUIDefine.WindowType> guildFirstWinList = new List<HKUIDefine.WindowType>();
    public List<HKUIDefine.WindowType> GuildFirstWinList
    {
        get
        {
            //明确需要打开的页面
            if (guildFirstWinList.Count == 0)
            {
                guildFirstWinList.Add(HKUIDefine.WindowType.GuildManageWindow);
                guildFirstWinList.Add(HKUIDefine.WindowType.GuildAltarWindow);
                guildFirstWinList.Add(HKUIDefine.WindowType.GuildShopWindow);

                guildFirstWinList.Add(HKUIDefine.WindowType.GuildTeamWindow);
            }
            return guildFirstWinList;
        }
    }

    List<HKUIDefine.WindowType> guildTwoWinList = new List<HKUIDefine.WindowType>();
    public List<HKUIDefine.WindowType> GuildTwoWinList
    {
        get
        {
            // Filled lazily the same way as GuildFirstWinList.
            if (guildTwoWinList.Count == 0)
            {
                guildTwoWinList.Add(HKUIDefine.WindowType.GuildHallWindow);
                guildTwoWinList.Add(HKUIDefine.WindowType.GuildOfflineRewardsWindow);
                guildTwoWinList.Add(HKUIDefine.WindowType.GuildWelfareWindow);
                guildTwoWinList.Add(HKUIDefine.WindowType.GuildMercenDonationWindow);
            }
            return guildTwoWinList;
        }
    }

    public bool IsInGuildWin(HKUIDefine.WindowType _winType)
    {
        // True when the window is in either list, e.g. GuildHallWindow (second level) or
        // GuildShopWindow (first level).
        return GuildFirstWinList.Contains(_winType) || GuildTwoWinList.Contains(_winType);
    } 
    #endregion

    #region 公会来源奖励数据相关
    public int guildLineRewardNum = 14400;
    #endregion

    #region 获取公会信息
    // 是否有公会
    public bool IsHaveGuild()
    {
        // Any guildId of 0 or below counts as having no guild, which is the state ResetGuildInfo
        // leaves behind.
        return this.guildId > 0;
    }

    public string GetGuildIcon(int index)
    {
        return icons[index];
    }

    public string GetGuildName()
    {
        // A stale name is hidden once guildId drops to 0 or below.
        if (this.guildId > 0)
        {
            return this.guildName;
        }

        return string.Empty;
    }

    public string GetCurrGuildIcon()
    {
        // A negative icon is clamped to 0 in the stored field itself, not only for this call.
        if (this.icon < 0) {
            this.icon = 0;
        }
        return icons [this.icon];
    }

    /// <summary>
    /// Indexed by guildLimitTypeIndex and GetGuildJoinLimitType.
    /// </summary>
    public string[] guildLimitType = { 
        "Free to join", 
        "Register to join", 
        "Reject everyone" 
    };

    public string[] guildLimitGrade = { 
        "No Limit", 
        "Level 20", 
        "Level 30", 
        "Level 40", 
        "Level 50",
        "Level 60" 
    };

    /// <summary>
    /// Numeric levels parallel to guildLimitGrade, e.g. index 3 pairs "Level 40" with 40.
    /// </summary>
    int[] guildLimitGradeValue = { 
        0, 
        20, 
        30, 
        40, 
        50, 
        60
    };

    /// <summary>
    /// 展示入会限制
    /// </summary>
    public string GetGuilJoinLimit() {
        // With guildLimitGradeIndex 2 and guildLimitTypeIndex 1 this gives "Application
        // requirement : Level 30(Register to join)".
        return string.Format ("{0}{1}({2})", "Application requirement : ", this.guildLimitGrade[this.guildLimitGradeIndex],this.guildLimitType[this.guildLimitTypeIndex]);
    }

    public int GetGuildJoinLimitGrade(int index)
    {
        return this.guildLimitGradeValue[index];
    }

    public string GetGuildJoinLimitType(int index) {
        return this.guildLimitType [index];
    } 

    public string GetPlaceByType(int _type) {
        return places[_type];
    }

    public void ChangePlace(int _place) {
        this.place = _place;
        // Stores the new rank and then tells the player the rank name looked up through places.
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Your job has changed to{0}", GetPlaceByType(_place)));
    }

    #endregion

    #region 路由判断
    /// <summary>
    /// 升级
    /// </summary>
    /// <returns>The up grade.</returns>
    public bool IsUpGrade() {
        // Only rank 0 may upgrade.
        return place == 0;
    }
    /// <summary>
    /// 修改公会帮徽
    /// </summary>
    /// <returns><c>true</c>, if change guild icon was ised, <c>false</c> otherwise.</returns>
    public bool IsChangeGuildIcon() {
        return place == 0;
    }

    /// <summary>
    /// 修改公会公告
    /// </summary>
    /// <returns><c>true</c>, if change guild notice was ised, <c>false</c> otherwise.</returns>
    public bool IsChangeGuildNotice() {
        // Ranks 0 and 1 pass, e.g. place 1 may edit the notice but place 2 may not.
        return place <= 1;
    }

    public bool IsManagerForRecruit(bool showTips = false) {
        // Ranks 0 to 4 may recruit; the tip names rank 4 as the lowest allowed.
        if (place > 4) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only player with job{0}and above can operate this", GetPlaceByType(4)));
            }
            return false;
        }
        return true;
    }
    
    /// <summary>
    /// 操作者是否权限将人踢出公会
    /// </summary>
    /// <returns><c>true</c>, if guild remove member is blissful, <c>false</c> otherwise.</returns>
    /// <param name="showTips">If set to <c>true</c> show tips.</param>
    public bool IsGuildRemoveMember(int changeHeroId,int changeHeroPlace,bool showTips = false) {
        // Checks run in a fixed order, and the first failure decides which tip is shown: acting on
        // yourself, then the actor below rank 1, then a target not strictly lower. E.g. place 1
        // removing a place-1 member fails, while removing a place-3 member passes.
        if (changeHeroId == HKSpriteManager.heroId) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unable to operate to yourself");
            }
            return false;
        }
        if (place != 0 && place != 1) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only player with job{0}and above can operate this", GetPlaceByType(1)));
            }
            return false;
        }
        if (changeHeroPlace <= place) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You may operate member with lower job");
            }
            return false;
        }
        return true;
    }


    /// <summary>
    /// 操作者是否权力改变 入会设置
    /// </summary>
    /// <returns><c>true</c>, if change join was ised, <c>false</c> otherwise.</returns>
    public bool IsGuildSetJoinLimit(bool showTips = false) {
        if (place != 0 && place != 1) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only player with job{0}and above can operate this", GetPlaceByType(1)));
            }
            return false;
        }
        return true;
    }


    /// <summary>
    /// Ranks 0 to 3 may change ranks, and self-targets are refused first.
    /// </summary>
    public bool IsGuildChangePlace(int changeHeroId,int changeHeroPlace,bool showTips = false) {
        if (changeHeroId == HKSpriteManager.heroId) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unable to operate to yourself");
            }
            return false;
        }

        if (place > 3) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only player with job{0}and above can operate this", GetPlaceByType(3)));
            }
            return false;
        }

        if (changeHeroPlace <= place) {
            // Exception to the strictly-lower rule: a rank-0 actor may act on another rank-0
            // member. E.g. place 0 on place 0 passes, but place 2 on place 2 fails and place 2 on
            // place 3 passes.
            if (place != 0 || changeHeroPlace != 0) {
                if (showTips == true) {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You may operate member with lower job");
                }
                return false;
            }
        }
        return true;
    }


    public bool IsGuildHallUpGrade(bool showTips = false) {
        // Same rank-0-or-1 rule and tip as IsGuildSetJoinLimit.
        if (place != 0 && place != 1) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only player with job{0}and above can operate this", GetPlaceByType(1)));
            }
            return false;
        }
        return true;
    }

    public bool IsGuildResetTeamLevel(bool showTips = false) {
        // Used both with tips by RequestResetLevel and silently by the reset panel to show or hide
        // its controls.
        if (place != 0 && place != 1) {
            if (showTips == true) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Only player with job{0}and above can operate this", GetPlaceByType(1)));
            }
            return false;
        }
        return true;
    }
    #endregion

    #region 祭坛
    public void SetGuildAltarData(int _guildAltarMaxNum, string getGiftStr, int _altarGiftPorgress)
    {
        // Clears the gift list first, so an empty string leaves it empty. Otherwise the list is
        // replaced by a new one, and every '#'-separated part must parse as an int, e.g. "1#3"
        // gives [1, 3].
        guildAltarMaxNum = _guildAltarMaxNum;
        altarGiftPorgress = _altarGiftPorgress;
        guildAltarGetGift.Clear();
        if (getGiftStr.Length > 0)
        {
            guildAltarGetGift = getGiftStr.Split('#').Select(s => int.Parse(s)).ToList<int>();
        }
    } 

    /// <summary>
    /// Needs at least three counts and uses guildAltarMaxNum, so SetGuildAltarData must have set
    /// the max first.
    /// </summary>
    public void SetGuildAltarLastNums(int[] _atartNum)
    {
        for (int i = 0; i < guildAltarLastNums.Length; i++)
        {
            // Remaining equals max minus used, e.g. max 10 with used [3, 0, 10] gives [7, 10, 0].
            guildAltarLastNums[i] = guildAltarMaxNum - _atartNum[i];
        }
    }

    public int GetGuildAltarLastNum(int _type) {
        // Types 3 and above return 0 instead of indexing past the array.
        if (guildAltarLastNums.Length > _type) {
            return guildAltarLastNums[_type];
        }
        return 0;
    }

    /// <summary>
    /// 捐献加公会经验数量
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="model"></param>
    /// <returns></returns>
    public bool VerifyDonationCoin(int _type,Table_GuildUpModel model)
    {
        // Type 1 compares gold, types 2 and 3 compare total diamonds with their own thresholds
        // from the model, and any other type returns false.
        if (_type == 1)
        {
            // Gold is truncated to int before the comparison.
            int hasNum = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
            return hasNum >= model.donate_gold_number;
        }
        else
        {
            int hasCount = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
            if (_type == 2)
            {
                return hasCount >= model.donate_diamond1_number;
            }
            else if (_type == 3)
            {
                return hasCount >= model.donate_diamond2_number;
            }
            else
            {
                return false;
            }
        }
    }

    //多少经验填充
    public bool VerifyGuildFuliUp(int next_level_exp,out string _tips)
    {
        bool ps = true;
        _tips = string.Empty;
        // The welfare level must stay below the guild level; e.g. grade 5 with welfare 5 fails
        // with the first tip.
        if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade <= HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildWelfareGrade)
        {
            ps = false;
            _tips = "Guild Benefit Level should be lesser than Guild Level";
        }
        // The exp check runs only if the level check passed, so _tips always holds the first
        // failure, e.g. grade 5, welfare 3, exp 100, next 200 gives the exp tip.
        if (ps && HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp < next_level_exp)
        {
            ps = false;
            _tips = "Not enough Guild EXP";
        }
        return ps;
    }
    #endregion

    #region 公会BOSS 状态修改

    /// <summary>
    /// 返回公会boss重置层数是否成功，目前登录不返回当前boss重置类型
    /// </summary>
    /// <param name="_backType"></param>
    public void GuildBossResetLevelBack(int _backType, CommonTools.GuildBossResetLevelType _guildBossLevelType)
    {
        // The type is stored even when no panel is open, so later checks see the latest server
        // state.
        currGuildBossLevelType = _guildBossLevelType;
        // The panel is refreshed only when the team window is open and both the boss object and
        // its reset tips are active.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildTeamWindow))
        {
            return;
        }

        HKGuildTeamWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildTeamWindow).GetComponent<HKGuildTeamWindow>();

        if (!win.guildBossObj.gameObject.activeInHierarchy)
        {
            return;
        }
        
        if (!win.guildBossObj.resetLevelTips.gameObject.activeInHierarchy)
        {
            return;
        }

        // The waiting window opened by RequesetResetBossLevel is closed here, just before the
        // reset panel is refreshed.
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        win.guildBossObj.resetLevelTips.ResetLevelBack();
    }

    public void RequestResetLevel(CommonTools.GuildBossResetLevelType currSelectType)
    {
        // The gates run in order: rank, a selection made, enough history depth, reset type still
        // allowed. Each one shows its own tip and stops.
        if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildResetTeamLevel(true))
        {
            return;
        }

        if (currSelectType == CommonTools.GuildBossResetLevelType.None)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Please select progress to reset"));
            return;
        }

        //是否满足改层
        if (!VerifyHistoryMaxLevel(currSelectType))
        {
            return;
        }

        if (!VerifyCurrResetType(currSelectType, true))
        {
            return;
        }

        if (currSelectType == CommonTools.GuildBossResetLevelType.Normal)
        {
            // The guild EXP cost is checked only after the player confirms, inside the dialog
            // callback, before the request is sent.
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((r, j) =>
            {
                if (r == true)
                {
                    if (!VerifyLeftGuildExp(true))
                    {
                        return;
                    }
                    RequesetResetBossLevel((int)currSelectType);
                }
            }, string.Format("Spend[2fdcd6]{0}[-]Guild EXP to normal reset\n Uncharted Hell BOSS progress?", HKGameParam.guild_boss_comm_reset));
        }
        else if (currSelectType == CommonTools.GuildBossResetLevelType.Super)
        {
            string descript = string.Format("Spend[2fdcd6]{0}[-]Diamonds to super reset\n Uncharted Hell BOSS progress?", HKGameParam.guild_boss_super_reset);
            // The confirm text changes when a normal reset is already recorded, because a super
            // reset is still allowed after a normal one.
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currGuildBossLevelType == CommonTools.GuildBossResetLevelType.Normal)
            {
                descript = string.Format("You have normal reset the Uncharted Hell, confirm to spend\n[2fdcd6]{0}[-]diamonds to super reset Uncharted BOSS progress?", HKGameParam.guild_boss_super_reset);
            }

            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((r, j) =>
            {
                if (r == true)
                {
                    if (!VerifyRightDiamond(true))
                    {
                        return;
                    }
                    RequesetResetBossLevel((int)currSelectType);
                }
            }, descript);
        }
    }

    public void RequesetResetBossLevel(int resetType)
    {
        // Sends the reset request with code 2 and the chosen type, then blocks the UI with the
        // waiting window until the reply path closes it.
        HKRequestManager.getInstance().GuildBossResetTeamLevel(2, resetType);
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(5);
    }

    /// <summary>
    /// 判断是否能到当前层数
    /// </summary>
    /// <param name="_selectType"></param>
    /// <returns></returns>
    public bool VerifyHistoryMaxLevel(CommonTools.GuildBossResetLevelType _selectType)
    {
        // None returns false without a tip; the other failures always show a tip, since there is
        // no flag to turn it off.
        if (_selectType == CommonTools.GuildBossResetLevelType.None)
        {
            return false;
        }
        int currHistoryMaxLevel = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildHistoryMaxLevel;

        // The cleared history must be strictly above the threshold: more than 1 for Normal and
        // more than 3 for Super, e.g. history 3 allows Normal but not Super.
        if (_selectType == CommonTools.GuildBossResetLevelType.Normal)
        {
            int verLevel = 1;
            if (currHistoryMaxLevel <= verLevel)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Highest cleared stage must be more than [2fdcd6]{0}[-] to normal reset", verLevel));
                return false;
            }
        }else if(_selectType == CommonTools.GuildBossResetLevelType.Super)
        {
            int verLevel = 3;
            if (currHistoryMaxLevel <= verLevel)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Highest cleared stage must be more than [2fdcd6]{0}[-] to super reset", verLevel));
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 判断当前选择是否可以重置
    /// </summary>
    /// <param name="_selectType"></param>
    /// <param name="_isShowTips"></param>
    /// <returns></returns>
    public bool VerifyCurrResetType(CommonTools.GuildBossResetLevelType _selectType, bool _isShowTips = false)
    {
        if (_selectType == CommonTools.GuildBossResetLevelType.None)
        {
            if (_isShowTips)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Please select progress to reset"));
            }
            return false;
        } 

        // No reset yet allows either type, a normal reset allows only Super, and a super reset
        // allows nothing. E.g. current Normal with select Super gives true, and with select Normal
        // gives false.
        switch (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currGuildBossLevelType)
        { 
            case CommonTools.GuildBossResetLevelType.None:
                return true;
            case CommonTools.GuildBossResetLevelType.Normal:
                {
                    if (_selectType == CommonTools.GuildBossResetLevelType.Normal)
                    {
                        if (_isShowTips)
                        {
                            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("You have normal reset the progress of Uncharted Hell boss，unable to reset again！"));
                        }
                        return false;
                    }
                }
                return true;
            case CommonTools.GuildBossResetLevelType.Super:
                {
                    if (_isShowTips)
                    {
                        string txt = _selectType == CommonTools.GuildBossResetLevelType.Normal ? "You have super reset the progress of Uncharted Hell boss，unable to normal reset！" : "You have super reset the progress of Uncharted Hell boss，unable to reset again！";
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format(txt));
                    }
                    return false;
                } 
        } 
        // Reached only by enum values not handled above.
        return false;
    } 

    /// <summary>
    /// 公会经验够否
    /// </summary>
    /// <returns></returns>
    public bool VerifyLeftGuildExp(bool _isShowTips = false)
    {
        // Compares the guild's exp with the normal-reset cost, e.g. exp equal to the cost counts
        // as enough.
        bool isEnough = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currExp >= HKGameParam.guild_boss_comm_reset;
        if (_isShowTips && !isEnough)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Not enough Guild EXP"));
        }
        return isEnough;
    }

    /// <summary>
    /// 钻石够否
    /// </summary>
    /// <returns></returns>
    public bool VerifyRightDiamond(bool _isShowTips = false)
    {
        // Compares the hero's total diamonds with the super-reset cost; SetCoin calls it without
        // tips to choose a label color.
        bool isEnough = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() >= HKGameParam.guild_boss_super_reset;
        if (_isShowTips && !isEnough)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Out of diamonds"));
        }
        return isEnough;
    } 
    #endregion
}
