/*
 * Keeps the set of modules that should show a red dot and draws each module's state onto the menu
 * window and four city buttons. Each check method computes its module's flag from another data
 * manager and passes it to ChangeShowTip, which records the flag and draws it at once. CheckAll
 * reruns the checks when entering the city and redraws every recorded module. A window that
 * GetWindow does not return is skipped when drawing, so HKCityMainWindowLayer.OnOpen redraws its
 * buttons from the recorded set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主城红点提示: 记下哪些模块有提示(showTipModules), 刷新到菜单按钮和主城按钮上;
/// 各 Check/Tips 方法按各自的数据判断一个模块是否该有提示
/// </summary>
public class HKCityMainManager : HKSingletonMonoBehaviour<HKCityMainManager>
{
    /// <summary>
    /// 为 true 时主界面菜单点击全部忽略
    /// </summary>
    public static bool safeLocl = false;

    public List<HKModuleDefine.moduleType> showTipModules = new List<HKModuleDefine.moduleType>();
    /// <summary>
    /// 主城界面上的循环特效
    /// </summary>
    public List<ParticleSystem> cityMainPars = new List<ParticleSystem>();

    #region 提示状态
    public void ChangeShowTip(HKModuleDefine.moduleType _type, bool _isShow)
    {
        // Removing before adding keeps at most one entry per module, so repeated true calls do not
        // stack and a single false call clears the entry.
        showTipModules.Remove(_type);
        if (_isShow)
        {
            showTipModules.Add(_type);
        }
        // Draws on every call, even when the state did not change.
        CheckByOpenModule(_type);
    }

    /// <summary>
    /// 把模块记下的提示状态刷到菜单按钮和主城按钮上
    /// </summary>
    public void CheckByOpenModule(HKModuleDefine.moduleType _type)
    {
        bool isShow = showTipModules.Contains(_type);
        HKMenuWindow menu = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);
        // The menu is drawn only once its button table exists.
        if (menu != null && menu.menuBtnDict != null)
        {
            menu.ShowTip(_type, isShow);
        }
        HKCityMainWindowLayer city = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
        if (city != null)
        {
            // Only these four city buttons are matched by moduleType; a null button field is
            // skipped.
            foreach (HKMenuButtonControl btn in new HKMenuButtonControl[] { city.m_friendsListBtn, city.m_moreStrongButton, city.m_riftButton, city.m_worldBossButton })
            {
                if (btn != null && btn.moduleType == _type)
                {
                    btn.ShowTip(isShow);
                }
            }
        }
    }

    /// <summary>
    /// 进主城时重新检查所有提示
    /// </summary>
    public void CheckAll()
    {
        MercenShowTips();
        MountShowTips();
        UpdateDungeonRedPoint();
        CheckFriendsListTip();
        GuildShowTips();
        CheckActivityShowTip();
        CheckFaceBook();
        ShilianShowTips();
        CheckForPVPVigor();
        // Iterates a copy of the recorded list; modules set only from outside, such as Bag, are
        // redrawn here even though no check recomputes them.
        foreach (HKModuleDefine.moduleType _type in new List<HKModuleDefine.moduleType>(showTipModules))
        {
            CheckByOpenModule(_type);
        }
    }

    public void AddCityMainPar(ParticleSystem _par)
    {
        // Null and already-registered systems are ignored, so each one is played once, when first
        // added.
        if (_par != null && !cityMainPars.Contains(_par))
        {
            cityMainPars.Add(_par);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_par);
        }
    }
    #endregion

    #region 各模块
    /// <summary>
    /// 新装备进背包: 背包按钮出红点, 打开背包时清掉
    /// </summary>
    public void CheckMainMenu_Bag()
    {
        // Only sets the dot; clearing it takes a ChangeShowTip call with false.
        ChangeShowTip(HKModuleDefine.moduleType.Bag, true);
    }

    /// <summary>
    /// 技能界面看过后清掉技能的新提示
    /// </summary>
    public void SpellLayerNewTips()
    {
        ChangeShowTip(HKModuleDefine.moduleType.Skill, false);
    }

    /// <summary>
    /// 金币变化后, 依赖金币的提示重新检查
    /// </summary>
    public void CoinChange()
    {
        // Both of these checks are rerun because each reads state that coin changes can affect.
        MountShowTips();
        GuildShowTips();
    }

    public void CheckPeerage()
    {
        // Redraws the recorded Peerage state without recomputing it.
        CheckByOpenModule(HKModuleDefine.moduleType.Peerage);
    }

    public void CheckForPVPVigor()
    {
        HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        // The guard that max is above zero stops a hero with 0 of 0 vigor from showing the dot; 10
        // of 10 shows it.
        ChangeShowTip(HKModuleDefine.moduleType.Pvp1V1, data.maxPVPVigor > 0 && data.currPVPVigor >= data.maxPVPVigor);
    }

    public void CheckFaceBook()
    {
        ChangeShowTip(HKModuleDefine.moduleType.FaceBook, HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().FBBtnHighLight);
    }

    public void CheckActivityShowTip()
    {
        bool isShow = false;
        foreach (Dictionary<int, HKActivityData> dic in HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().activityDic.Values)
        {
            foreach (HKActivityData data in dic.Values)
            {
                // Any activity with showTip sets the flag; with no activities the flag is false
                // and the dot is cleared.
                isShow |= data.showTip;
            }
        }
        ChangeShowTip(HKModuleDefine.moduleType.Active, isShow);
    }

    public void CheckFriendsListTip()
    {
        // 未读消息或还没看过的好友申请
        ChangeShowTip(HKModuleDefine.moduleType.FriendsLists, HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().HasUnRead() || HKFriendsListDataManager.GetInstance().makingFriendTipList.Count > 0);
    }

    public void UpdateDungeonRedPoint()
    {
        ChangeShowTip(HKModuleDefine.moduleType.Dungeon, HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().HaveNewDataOfBattleDefense());
    }

    /// <summary>
    /// 试炼还有免费进入次数时提示
    /// </summary>
    public void ShilianShowTips()
    {
        ChangeShowTip(HKModuleDefine.moduleType.ShiLian, HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().Data.EnterTimes > 0);
    }

    public void MountShowTips()
    {
        HKMountDataManager mount = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance();
        // Every owned mount is checked; one mount that can go up a stage is enough.
        bool isShow = mount.IsCanUpgrade();
        foreach (int _mountId in mount.mountGets.Keys)
        {
            isShow |= mount.IsUpStage(_mountId);
        }
        ChangeShowTip(HKModuleDefine.moduleType.Mount, isShow);
    }
    #endregion

    #region 公会
    public void GuildShowTips()
    {
        HKGuildNetData guild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance();
        // Without a guild the dot is off regardless; otherwise the four checks short-circuit at
        // the first true one.
        ChangeShowTip(HKModuleDefine.moduleType.Group, guild.IsHaveGuild() && (GuildCheckApplyTips() || GuildAltarTips() || GuildLineRewardTips() || GuildHallTips()));
    }

    /// <summary>
    /// 有待审核的入会申请且自己有招人权限
    /// </summary>
    public bool GuildCheckApplyTips()
    {
        HKGuildNetData guild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance();
        // Both a pending application and the recruiting right are needed.
        return guild.checkApplyNum > 0 && guild.IsManagerForRecruit();
    }

    /// <summary>
    /// 祭坛还有剩余次数
    /// </summary>
    public bool GuildAltarTips()
    {
        HKGuildNetData guild = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance();
        // Loops by the array length but reads each count through GetGuildAltarLastNum; an empty
        // array gives false.
        for (int i = 0; i < guild.guildAltarLastNums.Length; i++)
        {
            if (guild.GetGuildAltarLastNum(i) > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 可以重置公会Boss难度
    /// </summary>
    public bool GuildBossTips()
    {
        return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildResetTeamLevel();
    }

    /// <summary>
    /// 有离线奖励可领
    /// </summary>
    public bool GuildLineRewardTips()
    {
        return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().offlineRewardNum > 0;
    }

    /// <summary>
    /// 公会大厅可以升级
    /// </summary>
    public bool GuildHallTips()
    {
        return HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildHallUpGrade();
    }

    /// <summary>
    /// 公会状态变了, 打开着的NPC对话界面重新显示职能按钮
    /// </summary>
    public void ResetNpcDialogueWin()
    {
        HKUIWindowBase win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIWindowBase>(HKUIDefine.WindowType.NpcDialogueWindow, false);
        // Only an open window is told to update.
        if (win != null && win.IsOpen)
        {
            win.OnUpdateInfo();
        }
    }
    #endregion

    #region 佣兵
    /// <summary>
    /// 任一佣兵有可做的事(见 HKMercenListManager.IsMercenShowTips)时佣兵按钮出红点
    /// </summary>
    public void MercenShowTips()
    {
        HKMercenNetData net = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        List<HKMercenBaseData> tunshiList = net.GetTunShiMercenList();
        bool isShow = false;
        // The tunshi list is fetched once and shared by every mercenary, each of which is
        // evaluated; the soul check is added after the loop.
        foreach (HKMercenBaseData data in net.m_mercenNetData)
        {
            isShow |= HKSingletonMonoBehaviour<HKMercenListManager>.GetInstance().IsMercenShowTips(data, (int)HKMercenListManager.MercenListType.mercenWindow, tunshiList);
        }
        ChangeShowTip(HKModuleDefine.moduleType.Mercen, isShow || ShowMercenHunTips());
    }

    /// <summary>
    /// 有同种类的其它未出战佣兵可吞噬
    /// </summary>
    public bool MercenTunshiTips(List<HKMercenBaseData> _list, HKMercenBaseData _data)
    {
        // Index 0 marks a mercenary that is not deployed, matching MercenGoFigthTips, and the
        // mercenary itself is excluded by id.
        return _list.Exists(x => x.id != _data.id && x.configId == _data.configId && x.index == 0);
    }

    /// <summary>
    /// 有同种佣兵魂可用于共鸣
    /// </summary>
    public bool MercenResonanceTips(HKMercenBaseData _data)
    {
        return HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunNumForItemId(_data.configId) > 0;
    }

    /// <summary>
    /// 未出战且还有空的出战位
    /// </summary>
    public bool MercenGoFigthTips(HKMercenBaseData _data)
    {
        HKMercenNetData net = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        // For example, PositionNum 3 with two deployed mercenaries gives 2 < 3, so an undeployed
        // one shows the tip; with three deployed it does not.
        return _data.index == 0 && net.m_mercenNetData.FindAll(x => x.index > 0).Count < net.PositionNum;
    }

    /// <summary>
    /// 已有光环且有同种佣兵魂可洗光环
    /// </summary>
    public bool VerifyMercenHalo(HKMercenBaseData _data)
    {
        return _data.haloId != 0 && HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunNumForItemId(_data.configId) > 0;
    }

    /// <summary>
    /// 还没有光环且还有领取光环的次数
    /// </summary>
    public bool VerifyMercenGetHalo(HKMercenBaseData _data)
    {
        return _data.haloId == 0 && HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().getMercenHaloForNum > 0;
    }

    /// <summary>
    /// 本级经验已满, 可以升级
    /// </summary>
    public bool MercenJinjieTips(HKMercenBaseData _data)
    {
        // A nextExp of 0 never shows the tip, even when exp is 0.
        return _data.nextExp > 0 && _data.exp >= _data.nextExp;
    }

    /// <summary>
    /// 有技能点可加
    /// </summary>
    public bool VerifyMercenSkill(HKMercenBaseData _data, int _spellId, int _spellLevel)
    {
        // Only the spell id and the mercenary's spell points are tested.
        return _spellId != 0 && _data.spellPoint > 0;
    }

    /// <summary>
    /// 该佣兵魂已够合成
    /// </summary>
    public bool IsSingleMercenHunTips(MercenHunItemModel _model)
    {
        // needNum must be positive, so a model with no requirement never counts; 30 of 30 shows,
        // 29 of 30 does not.
        return _model.needNum > 0 && _model.currNum >= _model.needNum;
    }

    /// <summary>
    /// 佣兵魂数量变化: 重算佣兵按钮的提示
    /// </summary>
    public void MercenHunTipsForPackChange()
    {
        MercenShowTips();
    }

    /// <summary>
    /// 现在是否有佣兵魂够合成新佣兵
    /// </summary>
    public bool ShowMercenHunTips()
    {
        // Passed as a method group, so one ready soul model is enough.
        return HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunItemModels().Exists(IsSingleMercenHunTips);
    }
    #endregion
}
