/*
 * Holds the client-side state of a rift session (difficulty, side, revive count, scene-entry
 * count, last auto-fight position) and turns player actions and server notifications into
 * requests, window updates and sprite changes. Both entry methods first call VerifySenceLoad, then
 * Reset, then run status, team and slot checks before sending a request. Most notification
 * handlers first check CommonTools.IsInRift and whether the target window is open, and otherwise
 * return silently. isDefense is set through ChangeMyPower and read by UpdateCrystalPower to
 * recolour the live crystals in HKScene_Rift.crystalDic, which AddCrystalList rebuilds. dicMove
 * keeps one pending chase per source sprite id, so a monster's move can start later.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class HKRiftNetData : HKSingletonMonoBehaviour<HKRiftNetData>
{
    #region 属性
    /// <summary>
    /// Side of the local player: ChangeMyPower writes it and UpdateCrystalPower reads it, where
    /// true makes crystals enemies. Reset puts it back to true.
    /// </summary>
    public bool isDefense = true;
    public List<int> receiveds = new List<int>();
    /// <summary>
    /// Written by Reset from the chosen list item's difficulty. SetSceneTime uses it as the id for
    /// the Table_SpaceCracksModel lookup that supplies the difficulty label.
    /// </summary>
    public int sceneDifficulty;
    public int testIndex = 1;//测试进入

    /// <summary>
    /// Reset sets it to 0 and LordSceneTimeOut sets it to 1. IsShowTeamHeroListForLord only returns
    /// true when it is above 1, and no method here raises it that far.
    /// </summary>
    public int MeanwhileIntoSceneNum;
    /// <summary>
    /// Revive count of the hero, stored by PlayerReborn from the server value. GetRebornNeedDiamond
    /// prices the next revive, so after 2 revives it asks for the cost of number 3.
    /// </summary>
    public int RebornNum;
    // 上次自动打怪时寻路坐标
    public UnityEngine.Vector3 lastAutoFightMovePostion;

    // 当前状态，true防守进入中，false挑战进入中
    public bool isDekaroning = false;
    // 防守时间
    public int currDefenseTime;
    #endregion

    #region 功能接口
    /// <summary>
    /// 验证场景加载
    /// </summary>
    /// <returns></returns>
    public bool VerifySenceLoad()
    {
        // Sends the client-instance-enter request with an empty callback, so the reply does not
        // affect the return value. The result depends only on whether TheadDownload's thread list
        // is empty when this runs. One pending entry returns false, which stops both
        // RiftEnterForDefense and RiftEnterForDekaron before Reset.
        bool flag = false;
        //获取进入时空裂隙的数据
        HKRequestManager.getInstance().ReqClientInstanceEnter(() =>
            {
            });
        if (HKSingletonMonoBehaviour<TheadDownload>.GetInstance().mTheardList.Count <= 0)
        {
            flag = true;
        }
        return flag;
    }

    /// <summary>
    /// Runs at the start of each entry attempt, before the status and team checks. A rejected
    /// attempt therefore still clears the counters, the last move position and the side, and still
    /// stores the new difficulty.
    /// </summary>
    public void Reset(int _sceneDifficulty)
    {
        sceneDifficulty = _sceneDifficulty;
        MeanwhileIntoSceneNum = 0;
        RebornNum = 0;
        lastAutoFightMovePostion = Vector3.zero;
        isDefense = true;
        isDekaroning = false;
    }

    // 获取强化魔印列表
    public List<RiftStrengMagicItemModel> GetStrengMagicList()
    {
        // Builds one model for each run of consecutive rows that share a buff_group, so rows must
        // be grouped together in table order. A group split into two runs yields two models.
        List<RiftStrengMagicItemModel> list = new List<RiftStrengMagicItemModel>();

        RiftStrengMagicItemModel model = null;
        List<Table_SpaceCracksBuffModel> _list = HKSingletonMonoBehaviour<HKSpaceCracksBuffModelManager>.GetInstance().GetSpaceCracksBuffModelAll();
        Table_SpaceCracksBuffModel o = null;
        HKBuffData buffData = null;
        // The -1 start value makes the first row always open a new model.
        int curGroup = -1;
        int addNum = 0;
        for (int i = 0; i < _list.Count; i++)
        {
            o = _list[i];
            buffData = HKSingletonMonoBehaviour<HKBuffDataManager>.GetInstance().GetBuffDataById(o.buff_id);
            // A new group takes its name and icon from its first row's buff and its description
            // from that row. buffData must exist for that row, because its fields are read without
            // a null check.
            if (curGroup == -1 || curGroup != o.buff_group)
            {
                model = new RiftStrengMagicItemModel();
                model.groupId = o.buff_group;
                model.name = buffData.name_i18n;
                model.desc = o.buff_describe_i18n;
                model.icon = buffData.buff_icon;
                list.Add(model);
            }
            // Within a group only the first gold row (currency_type 0) is kept, because
            // descGoldAdd stops being empty once filled. For example, rows gold, diamond, gold in
            // group 5 keep the first gold row and the diamond row.
            if (model != null && model.descGoldAdd.Length == 0 && o.currency_type == 0)
            {
                model.goldBuffId = o.buff_id;
                // If parmams is not an integer, TryParse leaves addNum at 0 and the text shows 0.
                // For example "15" fills the {0} in buff_des_i18n with 15.
                int.TryParse(buffData.parmams, out addNum);
                model.descGoldAdd = string.Format(o.buff_des_i18n, addNum);
                model.goldAddNum = o.currency_num;
            }

            // Same rule for diamond rows (currency_type 1): only the first one per group fills the
            // diamond slot.
            if (model != null && model.descDiamondAdd.Length == 0 && o.currency_type == 1)
            {
                model.diamondBuffId = o.buff_id;
                int.TryParse(buffData.parmams, out addNum);
                model.descDiamondAdd = string.Format(o.buff_des_i18n, addNum);
                model.diamondAddNum = o.currency_num;
            }

            curGroup = o.buff_group;
        }
        return list;
    }

    // 获取复活显示金额
    public int GetRebornNeedDiamond()
    {
        // Asks the diamond table for the Rift style at step RebornNum + 1, i.e. the price of the
        // revive about to be bought.
        return HKSingletonMonoBehaviour<HKCountDiamondModelManager>.GetInstance().GetDiamondById(HKBuySpConfirmUI.styleTypeDefine.Rift, RebornNum + 1);
    }

    public bool IsNoMonsterInScene()
    {
        // Only alive world monsters count. Dead or non-world monsters are ignored, and an empty
        // monster dictionary returns true.
        foreach(var kv in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().monsters)
        {
            if(kv.Value.isWorldMonster && !kv.Value.IsDead())
            {
                return false;
            }
        }
        return true;
    }
    #endregion

    #region 防守进入---前往挑战队伍列表
    public void OpenTeamListWin()
    {
        // Does nothing unless the rift window is open. When it is open, it switches that window's
        // toggle list to entry 1.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftWindow))
        {
            return;
        }
        HKUIRiftWindow windows = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftWindow).GetComponent<HKUIRiftWindow>();
        windows.toggleList.SetSelected(1);
    }
    #endregion

    #region 开始战斗提示
    // 战斗开始提示界面
    public void OpenStartFightTips(List<PlayerItemModel> _defensePlayers, List<PlayerItemModel> _dekaronPlayers,bool _isDefense)
    {
        // Ignored outside the rift scene. The order is: mark fighting, set own side and crystal
        // colours, stop auto AI, mark the other side's players as enemies, then show the countdown
        // window.
        if (!CommonTools.IsInRift())
        {
            return;
        }
        isDekaroning = true;
        //改变自己的归属
        ChangeMyPower(_isDefense);

        // When hero auto-play is on, the hero's current AI is cleared at fight start.
        if(HKCommondSetting.IsHeroAutoInstance)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.ClearAi();
        }
        //改变其他角色的归属
        HKSpriteL spriteL = null;
        // Picks the other side: challengers when defending, defenders when challenging. Each
        // player found gets HKPlayerLayer, Enemy power and a recoloured name. Ids with no sprite
        // are skipped after GetSpriteL logs them.
        List<PlayerItemModel> list = _isDefense ? _dekaronPlayers: _defensePlayers;
        for (int i = 0; i < list.Count;i++)
        {
            PlayerItemModel model = list[i];
            spriteL = GetSpriteL(model.id);
            if(null != spriteL)
            {
                spriteL.gameObject.layer = LayerMask.NameToLayer("HKPlayerLayer");
                spriteL.power = HKSpriteDefine.HKSpritePower.Enemy;
                spriteL.ui.ChangeNameColor();
            }
        }

        // 预备开始倒计时
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin))
        {
            // Opens the scene window if it is closed, so the tips and countdown always have a
            // window to show in.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftSceneWin,false);
        }
        HKUIRiftSceneWin win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftSceneWin).GetComponent<HKUIRiftSceneWin>();
        win.startFightTips.SetData(_defensePlayers, _dekaronPlayers);
        win.ShowFightTime(true);
    }

    public void StartAutoAi()
    {
        if(HKCommondSetting.IsHeroAutoInstance)
        {
            HKCommondSetting.IsHeroAutoInstance = true;      
        }
    }

    //结束防守或者挑战的倒计时
    public void CloseFightTime()
    {
        if (!CommonTools.IsInRift())
        {
            return;
        }
        // Like OpenStartFightTips, this reopens the scene window if it is closed, only so it can
        // hide the countdown.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftSceneWin,false);
        }
        HKUIRiftSceneWin win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftSceneWin).GetComponent<HKUIRiftSceneWin>();
        win.ShowFightTime(false);
    }
    #endregion

    #region 显示时空裂隙详情界面的各种状态
    /// <summary>
    /// 时空裂隙详情界面分类别，显示各种状态
    /// </summary>
    public void ChangDetailsEffectShow(bool _show)
    {
        // Does nothing unless the rift window is open. true shows the defend effect state and
        // false hides every effect in the list panel.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftWindow))
        {
            return;
        }
        HKUIRiftWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftWindow, false).GetComponent<HKUIRiftWindow>();
        if (_show)
        {
            //显示我防守的特效
            window.riftlistWin.DefenseChangeState();
        }
        else
        {
            //隐藏所有的特效
            window.riftlistWin.HideAllEffect();
        }
    }
    #endregion

    #region 防守状态下收益被领取
    public void ChangeDefenseStateByReceive(int _id)
    {
        // When the reward id is found, shows a one-item popup with that reward's item and count.
        // The defend effects are shown again even when the id is unknown.
        TableSpaceCracksTimeReward _reward = HKSingletonMonoBehaviour<HKSpaceCracksTimeRewardManager>.GetInstance().GetById(_id);
        if (_reward != null)
        {
            List<HKItemDataL> _itemList = new List<HKItemDataL>();
            HKItemDataL _item = new HKItemDataL();
            _item.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_reward.reward_item_id);
            _item.itemModelId = _reward.reward_item_id;
            _item.num = _reward.reward_item_num;
            _itemList.Add(_item);
            // OpenWindow is used with a type argument here so the returned window can be filled
            // right away.
            HKGetItemWindow itemWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false);
            itemWin.SetItems(_itemList);
        }
        ChangDetailsEffectShow(true);
    }
    #endregion

    #region 时空裂隙防守进入

    public void RiftEnterForDefense(RiftListItemModel _model)
    {
        // Checks the download state before Reset, so a blocked attempt keeps the previous
        // difficulty and counters.
        if (!this.VerifySenceLoad())
            return;
        Reset(_model.difficulty);
        // 验证时空裂隙状态
        if(_model.status != 1)
        {
            // status 1 is the only state that allows joining as defender; any other value stops
            // here.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Timelapse in challenge state, unable to join defence");
            return;
        }
        // 判断有没有队伍
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().IsHaveTeam())
        {
            // In a team, only the leader may apply, checked against the hero's own id.
            if (!HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().IsTeamManager(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id))
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("only leader can apply to defend");
                return;
            }
            //verify haveTeamDefender 
            if (_model.defenseNum > 0)
            {
                // A team may defend only an empty rift, so any existing defender (defenseNum above
                // 0) blocks it.
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have teamed，unable to join defend team");
                return;
            }
            HKRequestManager.getInstance().RiftEnterForDefense(_model.id);
        }
        else
        {
            // Without a team: 0 defenders enters directly, 3 reports the rift full, and 1 or 2
            // sends an application to the defending leader. For example defenseNum 2 leads to
            // RiftApplyDefense.
            if (_model.defenseNum == 0)
            {
                HKRequestManager.getInstance().RiftEnterForDefense(_model.id);
            }
            else
            {

                //verify full
                if (_model.defenseNum == 3)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("no extra defend space");
                    return;
                }
                if (_model.defenseNum > 0)
                {
                    RiftApplyDefense(_model.id);
                    // The tip is shown right after the request is sent, without waiting for a
                    // reply.
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("defend application has been sent，please waiting for leader approval");
                }
            }
        }
        
    }

    // 申请防守时空裂隙
    public void RiftApplyDefense(int _riftId)
    {
        HKRequestManager.getInstance().RiftApplyDefense(_riftId);
    }

    // 队长处理玩家防守申请
    public void RiftHandleApplyDefense(int _riftId, int _typeId)
    {
        // Forwards the leader's decision on an application. The meaning of _typeId is defined by
        // the request layer.
        HKRequestManager.getInstance().RiftHandleApplyDefense(_riftId, _typeId);
    }
    #endregion

    #region 时空裂隙挑战进入

    public void RiftEnterForDekaron(RiftListItemModel _model)
    {
        // Same gate and Reset order as the defence entry.
        if (!this.VerifySenceLoad())
            return;
        Reset(_model.difficulty);
        // A rift with number 0 has no defenders, so it cannot be challenged.
        if (_model.number == 0)
        {
            //verigy defenseNum number 
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Timelapse currently doesn't have defence unit, can only join as defence");
            return;
        }

        if (_model.status != 1)
        {
            //verify defenseStatus  
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Timelapse in challenge state, unable to join defence");
            return;
        }
        // A team member who is not the leader is stopped. The leader and a player without a team
        // send the same request.
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().IsHaveTeam())
        {
            //verify is team manager
            if (!HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().IsTeamManager(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id))
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("only leader can initiate the challenge");
                return;
            }
            HKRequestManager.getInstance().RiftEnterForDekaron(_model.id);
        }
        else
        {
            HKRequestManager.getInstance().RiftEnterForDekaron(_model.id);
        }
    }
    #endregion

    #region 获取时空裂隙列表数据并显示
    /// <summary>
    /// 获取时空裂隙列表数据并显示
    /// </summary>
    /// <param name="_list"></param>
    public void SetRiftListData(List<RiftListItemModel> _list)
    {
        // Updates only when the rift window is open and its list panel is active in the hierarchy,
        // so list data that arrives otherwise is dropped.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftWindow))
        {
            return;
        }
        HKUIRiftWindow riftWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftWindow).GetComponent<HKUIRiftWindow>();
        if (!riftWindow.riftlistWin.gameObject.activeInHierarchy)
        {
            return;
        }
        riftWindow.riftlistWin.SetData(_list);
    }

    /// <summary>
    /// 刷新防守和进攻玩家信息
    /// </summary>
    public void SetRiftDetailsTipsPlays(int _riftId, List<PlayerItemModel> _defensePlayers, List<PlayerItemModel> _dekaronPlayers)
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftWindow))
        {
            return;
        }
        HKUIRiftWindow riftWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftWindow).GetComponent<HKUIRiftWindow>();
        // The details tips must be active as well as the window open, otherwise the player lists
        // are not applied.
        if (!riftWindow.riftlistWin.riftDetailsTips.gameObject.activeInHierarchy)
        {
            return;
        }
        riftWindow.riftlistWin.riftDetailsTips.SetPlayers(_riftId, _defensePlayers, _dekaronPlayers);
    }
    #endregion

    #region 队长接收到申请防守的通知
    public void RiftApplyDenseNoticeBack()
    {
        // 验证队长是否进入了时空裂隙
        if (!CommonTools.IsInRift())
        {
            return;
        }

        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin))
        {
            return;
        }
        HKUIRiftSceneWin win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftSceneWin).GetComponent<HKUIRiftSceneWin>();
        win.btnTeamApply.GetComponent<HKUIButton>().IsShowTips = true;
    }
    #endregion

    #region 队长点击申请列表显示数据
    public void RiftTeamApplyListBack(List<RiftTeamApplyItemModel> _list)
    {
        // 验证队长是否进入了时空裂隙
        if (!CommonTools.IsInRift())
        {
            return;
        }

        // The application list is filled only when the apply tips panel is already active.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin))
        {
            return;
        }
        HKUIRiftSceneWin win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftSceneWin).GetComponent<HKUIRiftSceneWin>();
        if (!win.teamApplyTips.gameObject.activeInHierarchy)
        {
            return;
        }
        win.teamApplyTips.SetData(_list);
    }
    #endregion

    #region 队长处理申请后刷新申请列表
    public void RiftHandleApplyDefenseBack(int _id)
    {
        // 验证队长是否进入了时空裂隙
        if (!CommonTools.IsInRift())
        {
            return;
        }

        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin))
        {
            return;
        }
        // After the leader handles an application, the apply tips panel refreshes its list using
        // the handled id.
        HKUIRiftSceneWin win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftSceneWin).GetComponent<HKUIRiftSceneWin>();
        if (!win.teamApplyTips.gameObject.activeInHierarchy)
        {
            return;
        }
        win.teamApplyTips.SetListForManage(_id);
    }
    #endregion

    #region 共有界面相关
    // 改变队友Loading状态
    public void ChangeLordLoadingState(Dictionary<int, bool> _dic, int _lastTime)
    {
        // Applies teammates' loading flags and the remaining time only while the loading (Lord)
        // window is open.
        if(!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.Lord))
        {
            return;
        }

        HKLordWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Lord).GetComponent<HKLordWindow>();
        win.ChangeTeamHeroState(_dic);
        win.SetLastTime(_lastTime);
    }

    public void LordLoadingDoneAll()
    {
        // Waits 3 seconds through vp_Timer, then closes the ProcessUI root and places the hero.
        // The delayed call runs even if the scene changes during the wait.
        vp_Timer.In(3, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseRoot(HKUIDefine.RootType.ProcessUI);
            HKScene_Rift.SetHeroPosition();
        });
    }

    // 设置动态时间，显示在头部
    public void SetSceneTime(int _sceneLastTime)
    {
        // Shows the remaining scene time in the hero info window. The difficulty label uses an
        // NGUI colour tag and stays empty when sceneDifficulty has no table entry. If the window
        // is closed it only logs an error.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MainHeroInfo))
        {
            HKHeroInfoWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainHeroInfo).GetComponent<HKHeroInfoWindow>();
            string difficultyName = string.Empty;
            //verify leval
            Table_SpaceCracksModel spaceModel = HKSingletonMonoBehaviour<HKSpaceCracksModelManager>.GetInstance().GetSpaceCracksModelById(sceneDifficulty);
            if (spaceModel != null)
            {
                difficultyName = string.Format("  [7eadb8]difficulty:{0}", spaceModel.difficulty_name_i18n);
            }
            win.SetLastTime("HKScene_ShiKongLieXi", difficultyName, _sceneLastTime);
        }
        else
        {
            Debug.LogError("heroinfowin还没打开");
        }

    }

    // 副本结束
    public void LordSceneTimeOut()
    {
        // 已经进入场景次数
        MeanwhileIntoSceneNum = 1;
        // The static timeout flag is set before the window check, so it is set even when the Lord
        // window is closed.
        HKScene_Rift.isLordSceneTimeOut = true;
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.Lord))
        {
            return;
        }
        HKLordWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Lord).GetComponent<HKLordWindow>();
        win.teamHeroListObj.SetActive(false);
    }
    #endregion
    #region 通用人物复活
    public void PlayerReborn(int _roleId, int _rebornNum)
    {
        // Revives any known sprite by role id. Only when the id belongs to the local hero does it
        // store the server's revive count, close the revive window, reopen the combat UI and stop
        // any skill movement.
        HKSpriteL spriteL = GetSpriteL(_roleId);
        if (spriteL == null)
            return;

        spriteL.SpriteRevive();
        if (spriteL.Data.id == HKSpriteManager.heroId)
        {
            RebornNum = _rebornNum;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RebornWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BianShenControlWindow, false);
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.moveControl.stopMoveForSkill();
        }
    }

    public HKSpriteL GetSpriteL(int _roleId)
    {
        HKSpriteL spriteL;
        // Ids are compared as strings, so role id 1024 matches a hero LocalId or otherPlayers key
        // of "1024". If nothing matches, it logs an error and returns null.
        if (_roleId.ToString() == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId)
        {
            spriteL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        }
        else if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.ContainsKey(_roleId.ToString()))
        {
            spriteL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers[_roleId.ToString()];
        }
        else
        {
            HKDebug.Error("没有找到需要复活的角色,ID:" + _roleId);
            return null;
        }
        return spriteL;
    }
    #endregion


    /// <summary>
    /// 给服务器同步现在主角的位置
    /// </summary>
    /// <param name="_postion"></param>
    public void SendAutoFightPosToServer(Vector3 _postion)
    {
        // Skips sending when the target equals the last one sent. Unity's Vector3 == treats nearly
        // equal vectors as equal. The facing sent is the hero's local Y rotation.
        if (lastAutoFightMovePostion == _postion)
        {
            return;
        }
        lastAutoFightMovePostion = _postion;
        float direction = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.localEulerAngles.y;
        HKRequestManager.getInstance().reqPointInfo((byte)3, _postion, direction);
    }

    #region 更改归属
    public void ChangeMyPower(bool _isDefense)
    {
        isDefense = _isDefense;
        UpdateCrystalPower();
    }

    public void UpdateCrystalPower()
    {
        // Defending makes crystals Enemy and challenging makes them Friend. Null or dead crystals
        // keep their old power.
        HKSpriteDefine.HKSpritePower spritePower = isDefense ? HKSpriteDefine.HKSpritePower.Enemy : HKSpriteDefine.HKSpritePower.Friend;
        foreach (var monster in HKScene_Rift.crystalDic)
        {
            if (null != monster.Value && !monster.Value.IsDead())
            {
                monster.Value.power = spritePower;
                monster.Value.ui.ChangeNameColor();
            }
        }
    }
    #endregion

    #region 时空裂隙，刷水晶
    public void AddCrystalList(List<RiftAddCrystalModel> _list)
    {
        // Ignored outside the rift. It kills every live crystal, clears the dictionary, adds the
        // new list, then applies the current side's power to the new crystals.
        if (!CommonTools.IsInRift())
        {
            return;
        }
        foreach (var monster in HKScene_Rift.crystalDic)
        {
            if (null != monster.Value && !monster.Value.IsDead())
            {
                monster.Value.Dead();
            }
        }
        HKScene_Rift.crystalDic.Clear();
        for (int i = 0; i < _list.Count; i++)
        {
            AddCrystal(_list[i]);
        }
        UpdateCrystalPower();
    }

    public void AddCrystal(RiftAddCrystalModel _model, bool _isReborn = false)
    {
        //复活的时候，如果水晶字典里包含的话强制删除
        if (_isReborn && HKScene_Rift.crystalDic.ContainsKey(_model.id))
        {
            // On a respawn, any crystal already stored under this id is killed and removed before
            // the static helper adds it again.
            HKSpriteMonsterL monster = HKScene_Rift.crystalDic[_model.id];
            if(null != monster && !monster.IsDead())
            {
                monster.Dead();
            }
            HKScene_Rift.crystalDic.Remove(_model.id);
        }
        HKScene_Rift.AddCrystal(_model);
    }

    //改变水晶血量
    public void ChangeCrystalHP(int _id, int _hp)
    {
        // 验证队长是否进入了时空裂隙
        if (!CommonTools.IsInRift())
        {
            return;
        }

        // An HP update for an unknown crystal id is logged and dropped. Otherwise only the HP
        // value in the sprite's data changes.
        if (!HKScene_Rift.crystalDic.ContainsKey(_id))
        {
            HKDebug.Error("服务器通知更改时空裂隙中水晶血量，但是没找到对应的水晶");
            return;
        }
        HKScene_Rift.crystalDic[_id].Data.hp = _hp;
    }

    /// <summary>
    /// Boss血条变化时调用-//时空裂隙，刷水晶
    /// </summary>
    /// <param name="spriteL"></param>
    public void BossHpChange(HKSpriteL spriteL)
    {
        // 验证队长是否进入了时空裂隙
        if (!CommonTools.IsInRift())
        {
            return;
        }
        // Only monster sprites forward to the boss HP window; players and other sprite types are
        // ignored in the rift.
        if (!(spriteL is HKSpriteMonsterL))
        {
            return;
        }
        HKBossNameHpWindow.BossHpChange(spriteL);
    }
    #endregion
    #region 玩家时空裂隙收益
    // 时空裂隙收益反回通知
    public void SetRiftDetailsTipsPlays(List<RiftProfitTipsItemModel> _list)
    {
        // Overload for profit data: it is applied only when the profit tips window is open and
        // active in the hierarchy.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftProfitTipsWindow))
        {
            return;
        }
        HKRiftProfitTipsWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftProfitTipsWindow).GetComponent<HKRiftProfitTipsWindow>();
        if (!win.gameObject.activeInHierarchy)
        {
            return;
        }
        win.SetData(_list);
    }

    /// <summary>
    /// Closes the profit window first, so an early return still leaves it closed. _type 1 hosts it
    /// in the rift window under CommonUI and _type 2 in the scene window under GuanQiaUI. Any other
    /// value leaves the container null and returns.
    /// </summary>
    public void OpenRiftGetProfitTipsWin(int _type)
    {
        //先关闭当前窗口
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftProfitTipsWindow);

        Transform _container = null;
        HKUIDefine.RootType _root = HKUIDefine.RootType.CommonUI;
        if (_type == 1)
        {
            if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftWindow))
            {
                return;
            }
            _root = HKUIDefine.RootType.CommonUI;
            HKUIRiftWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftWindow).GetComponent<HKUIRiftWindow>();
            _container = win.riftProfitTipsContainer;
        }
        else if (_type == 2)
        {
            if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin))
            {
                return;
            }
            _root = HKUIDefine.RootType.GuanQiaUI;
            HKUIRiftSceneWin win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftSceneWin).GetComponent<HKUIRiftSceneWin>();
            _container = win.riftProfitTipsContainer;
        }
        if (null == _container)
        {
            return;
        }

        // The profit request is sent before the window is moved and opened. The reply is expected
        // to fill it through SetRiftDetailsTipsPlays.
        HKRequestManager.getInstance().RiftGetProfit();
        HKRiftProfitTipsWindow itemWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.RiftProfitTipsWindow).GetComponent<HKRiftProfitTipsWindow>();
        itemWindow.GetComponent<HKUIWindow>().Root = _root;
        // Reparents the window into the chosen container and resets its local scale and position
        // so it sits at the container origin.
        itemWindow.transform.parent = _container;
        itemWindow.transform.localScale = Vector3.one;
        itemWindow.transform.localPosition = Vector3.zero;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftProfitTipsWindow, false);
        // Hides the list effects while the profit window is shown; CloseRiftGetProfitTipsWin shows
        // them again.
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangDetailsEffectShow(false);
    }

    public void CloseRiftGetProfitTipsWin(int _type)
    {
        // The joystick panel is reopened before the check, so it returns even when no profit
        // window was open.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel,false);

        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.RiftProfitTipsWindow))
        {
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftProfitTipsWindow);
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangDetailsEffectShow(true);
    }
    #endregion

    public bool IsShowTeamHeroListForLord()
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.Lord))
        {
            return false;
        }
        //如果是多次进入的场景不是第一次进入了
        if (MeanwhileIntoSceneNum <= 1)
        {
            // Returns false for a first entry; only an entry count above 1 can show the team list.
            return false;
        }
        string tempSceneName = HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().nextSceneName;
        // && binds tighter than ||, so this is true when the next scene is HKScene_ShiKongLieXi or
        // when no next scene is set. For example a count of 2 with an empty name returns true.
        if (!string.IsNullOrEmpty(tempSceneName) && tempSceneName == "HKScene_ShiKongLieXi" || (MeanwhileIntoSceneNum > 1 && string.IsNullOrEmpty(tempSceneName)))
        {
            return true;
        }
        return false;
    }

    public List<PlayerItemModel> GetTeamPlayersForLord()
    {
        List<PlayerItemModel> list = new List<PlayerItemModel>();
        // Copies each guild team hero into a PlayerItemModel for the loading window, in the team
        // list's order.
        List<TeamHeroItem> _itemList = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList;
        for (int i = 0; i < _itemList.Count; i++)
        {
            PlayerItemModel _model = new PlayerItemModel();
            TeamHeroItem item = _itemList[i];
            _model.id = item.heroId;
            _model.job = item.job;
            _model.grade = item.grade;
            _model.MemberName = item.heroName;
            _model.fightNum = item.power;
            list.Add(_model);
        }
        return list;
    }

    /// <summary>
    /// Pending chase per source sprite id. A newer entry for the same id replaces the older one,
    /// and starting the move does not remove the entry.
    /// </summary>
    private Dictionary<int, SpriteMoveTargetInfo> dicMove = new Dictionary<int, SpriteMoveTargetInfo>();
    /// <summary>
    /// 添加需要移动到对方的信息集合
    /// </summary>
    public void AddSpriteMoveTarget(SpriteMoveTargetInfo info)
    {
        // In the rift the entry is stored, and the move starts at once only if the source is not
        // casting. Otherwise it waits for a later SpriteMoveTarget(id) call. Outside the rift the
        // move runs at once without being stored.
        if (CommonTools.IsInRift())
        {
            int sourceId = info.sourceSprite.Data.id;
            if (dicMove.ContainsKey(sourceId))
            {
                dicMove.Remove(sourceId);
            }
            dicMove.Add(sourceId, info);
            if (info.sourceSprite.CurrentSpellDataL == null)
            {
                SpriteMoveTarget(sourceId);
            }
        }
        else
        {
            SpriteMoveTarget(info);
        }
    }
    public void SpriteMoveTarget(int sourceSpriteId, bool b = false)
    {
        // Unknown ids do nothing. When b is true, the start is also logged.
        if (dicMove.ContainsKey(sourceSpriteId))
        {
            SpriteMoveTarget(dicMove[sourceSpriteId], b);
            if (b)
            {
                Debug.LogError(string.Format(dicMove[sourceSpriteId].sourceSprite.Data.m_name_i18n + "            移动"));
            }
        }
    }
    public void SpriteMoveTarget(SpriteMoveTargetInfo info,bool b = false)
    {
        int sourceType = info.sourceType;
        HKSpriteL sourceSprite = info.sourceSprite;
        int targetType = info.targetType;
        HKSpriteL targetSprite = info.targetSprite;
        float sourceX = info.sourceX;
        float sourceZ = info.sourceZ;
        
        // Missing source or target sprites end the call before any speed is worked out.
        if (sourceSprite == null || targetSprite == null)
        {
            return;
        }
        float currServerSpeed = sourceSprite.Data.move_speed;
        //计算客户端误差距离
        float faultDistance = Vector3.Distance(new Vector3(sourceX, sourceSprite.HKTransform.position.y, sourceZ), sourceSprite.HKTransform.position);
        HKDebug.Log("fault distance = " + faultDistance, "g");
        if (faultDistance > 1)
        {
            // Rescales the speed so the client reaches the target in the time the server needs.
            // For example: server-to-target distance 10 at speed 5 takes 2 s, and a client
            // distance of 12 gives speed 6.
            float serverRunDistance = Vector3.Distance(new Vector3(sourceX, sourceSprite.HKTransform.position.y, sourceZ), targetSprite.HKTransform.position);
            float serverRunTime = serverRunDistance / (float)sourceSprite.Data.move_speed;
            float constantDistance = Vector3.Distance(sourceSprite.HKTransform.position, targetSprite.HKTransform.position);
            currServerSpeed = constantDistance / serverRunTime;
        }
        HKDebug.Log("fault server speed = " + currServerSpeed, "g");
        if (null != sourceSprite && null != targetSprite)
        {
            // Only monster sources are driven: forced run, corrected speed, then the target's
            // transform to follow. Other source types compute the speed but do not move.
            if (sourceType == (int)HKSpriteDefine.HKSpriteType.Monster)
            {
                HKSpriteMonsterL monsterL = (HKSpriteMonsterL)sourceSprite;
                monsterL.RunForce();
                monsterL.ForceUpdateRunSpeed(currServerSpeed);
                monsterL.moveTargetTransform = targetSprite.transform;
                if (b)
                {
                    Debug.LogError(string.Format("{0},{1}", sourceSprite.Data.m_name_i18n, currServerSpeed));
                }
            }
        }
    }
}

/// <summary>
/// Data for one chase: source and target sprites, their type codes, and the server-reported source
/// x and z used for the speed correction.
/// </summary>
public class SpriteMoveTargetInfo
{
    public int sourceType;
    public HKSpriteL sourceSprite;
    public int targetType;
    public HKSpriteL targetSprite;
    public float sourceX;
    public float sourceZ;
}
