/*
 * Holds the client-side mount state: the mount level model, owned mounts keyed by model id, chip
 * counts keyed by item id, and the mount currently shown on the hero. Server-driven setters update
 * this state, then refresh the main-city tips and the hero's mount in the scene. They refresh
 * mount window panels only while that window is open and the relevant panel is active. Query
 * helpers work out whether a mount's next stage is affordable and format held-versus-needed
 * counts. The stat methods add the level's base stats to each owned mount's stage stats. ClearData
 * resets all of it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 坐骑数据管理类
/// </summary>
public class HKMountDataManager : HKSingletonMonoBehaviour<HKMountDataManager>
{
    /// <summary>
    /// 坐骑等级信息
    /// </summary>
	public HKMountLevelModel currLevel;                               

    /// <summary>
    /// 已获坐骑列表 
    /// </summary>
	public Dictionary<int, HKMountGetModel> mountGets = new Dictionary<int, HKMountGetModel>();      

    /// <summary>
    /// 坐骑碎片列表
    /// </summary>
	public Dictionary<int, int> mountChips = new Dictionary<int, int>();                             

    /// <summary>
    /// 当前展示的坐骑id，提示可以升阶坐骑id，0 = 没有展示
    /// id == 0是为战斗中没坐骑，没坐骑也算状态之一
    /// </summary>
	public int currShowMountId;                                          

    /// <summary>
    /// 当前展示坐骑阶级
    /// </summary>
    private int currShowMountStage;

    /// <summary>
    /// Cached display name of item 9953, filled on the first property read and cleared by ClearData
    /// so it is fetched again.
    /// </summary>
    private string upGradeUseItemName;

    public string UpGradeUseItemName
    {
        get
        {
            // An empty cached name also counts as missing, so it is re-read from the item data
            // each time.
            if (string.IsNullOrEmpty(upGradeUseItemName))
            {
                HKItemDataBase dt = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(9953);
                upGradeUseItemName = dt.name_i18n;
            }

            return upGradeUseItemName;

        }
    }

    /// <summary>
    /// 清理数据
    /// </summary>
    public void ClearData()
    {
        // Resets owned mounts, chips, the level model, the cached name and the shown mount.
        mountGets.Clear();
        mountChips.Clear();
        currLevel = null;
        upGradeUseItemName = null;
        ClearCurrShowMount();
    }

    /// <summary>
    /// 清理当前展示坐骑
    /// </summary>
    public void ClearCurrShowMount()
    {
        // With both values at 0, the next UpdateMountStateByScene dismounts the hero.
        currShowMountId = 0;
        currShowMountStage = 0;
    }

    /// <summary>
    /// 更新当前展示的坐骑
    /// </summary>
    public void UpdateMountStateByScene()
    {
        // The hero mounts only in the main city and only when both id and stage are positive. Any
        // other case, such as id 5 with stage 0, dismounts.
        if (CommonTools.IsInMainCity() && currShowMountId > 0 && currShowMountStage > 0)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.SpriteMountUp(currShowMountId, currShowMountStage);

        }
        else
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.SpriteMountDown();
        }
    }

    /// <summary>
    /// 穿上坐骑展示，或者换展示
    /// </summary>
    /// <param name="_mountId"></param>
    /// <param name="_stage"></param>
    /// <param name="_changeShowTip">默认为false</param>
    public void ChangeCurrShowMount(int _mountId, int _stage, bool _changeShowTip = false)
    {
        // Both fields are stored before the tip and the scene update, because both read them.
        currShowMountId = _mountId;
        currShowMountStage = _stage;

        if (_changeShowTip)
        {
            // Id 0 means the mount was taken off, so the dismount tip is shown.
            if (currShowMountId == 0)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Dismount", false);
            }
            else
            {
                TableHorseModel dt = HKSingletonMonoBehaviour<HKHorseModelManager>.GetInstance().GetHorseTableById(currShowMountId);
                // If the table has no row, no tip is shown, but the shown mount and scene still
                // update.
                if (dt != null)
                {
                    // The mount name is coloured by its grade through an NGUI colour tag.
                    string strMountName = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)dt.horse_grade), dt.horse_name_i18n);
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0}{1}", "Rode", strMountName), false);
                }
            }
        }

        //通知场景，如果是主城则加上坐骑
        UpdateMountStateByScene();

        //如果ui处于打开状态，则刷新面板
        ChangeMountCurrShow();
    }

    /// <summary>
    /// 坐骑列表(服务器推送)
    /// </summary>
    /// <param name="_dic"></param>
    public void SetGetModel(Dictionary<int, HKMountGetModel> _dic)
    {
        mountGets.Clear();

        // The field now refers to the caller's dictionary, so later AddGetModel calls write into
        // that same object.
        mountGets = _dic;

        //发起充值活动检测
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().CheckShowMountAD();
    }

    /// <summary>
    /// 添加新的坐骑
    /// </summary>
    /// <param name="_modelId"></param>
    public void AddGetModel(int _modelId, int _stage)
    {
        // A known mount has its stage updated in place, and an unknown one gets a new model.
        if (mountGets.ContainsKey(_modelId))
        {
            mountGets[_modelId].Stage = _stage;
        }
        else
        {
            HKMountGetModel mountGetModel = new HKMountGetModel();
            mountGetModel.modelId = _modelId;
            mountGetModel.Stage = _stage;
            mountGets.Add(_modelId, mountGetModel);
        }

        // Only the displayed mount's stage is synced and re-shown in the scene. The compose or
        // stage-up panel and the tips refresh for every mount.
        if (currShowMountId == _modelId)
        {
            currShowMountStage = _stage;
            //通知场景，如果是主城刷新坐骑展示
            UpdateMountStateByScene();
        }

        //合成和升阶接口返回
        MountComposeAndUpStageBack(mountGets[_modelId]);

        //坐骑成功获取重新计算战力提升提示
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MountShowTips();
    }

    /// <summary>
    /// 碎片列表(服务器推送初始化或者合成升阶后)
    /// </summary>
    /// <param name="_dic"></param>
    public void SetMountChips(Dictionary<int, int> _dic)
    {
        mountChips.Clear();

        // As with mountGets, the field shares the caller's dictionary, and AddNewMountChip writes
        // into it.
        mountChips = _dic;

        //碎片数量改变重新计算坐骑升阶标记
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MountShowTips();

        //是否刷新升阶材料按钮item
        OnChipsChangeUpdateUI(true);
    }

    /// <summary>
    /// 添加新的坐骑碎片(物品获取)
    /// </summary>
    /// <param name="_itemId"></param>
    /// <param name="_num"></param>
    public void AddNewMountChip(int _itemId, int _num)
    {
        // _num replaces the stored count rather than adding to it. Holding 5 and receiving 8
        // leaves 8.
        if (mountChips.ContainsKey(_itemId))
        {
            mountChips[_itemId] = _num;
        }
        else
        {
            mountChips.Add(_itemId, _num);
        }

        //碎片数量改变重新计算坐骑升阶标记
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MountShowTips();

        OnChipsChangeUpdateUI();
    }

    /// <summary>
    /// 碎片是否改变刷新ui
    /// </summary>
    /// <param name="_refreshUpGradeBtns">是否刷新升阶材料按钮item，　默认为false</param>
    public void OnChipsChangeUpdateUI(bool _refreshUpGradeBtns = false)
    {
        // The detail panel refreshes only while the mount window is open and its detail panel is
        // active in the hierarchy.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MountWindow))
        {
            return;
        }

        HKUIMountWindow mountW = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow
            (HKUIDefine.WindowType.MountWindow).GetComponent<HKUIMountWindow>();

        if (null == mountW || !mountW.detail.gameObject.activeInHierarchy)
        {
            return;
        }

        mountW.detail.RefreshAllLeftItem();
        mountW.detail.SetCenterUpStageNum();
        mountW.detail.SetCenterBtnState();

        // Only the full chip list push from SetMountChips passes true to rebuild the upgrade
        // material buttons.
        if (_refreshUpGradeBtns)
        {
            mountW.detail.SetUpGradeBtns();
        }
    }

    /// <summary>
    /// 指定的坐骑是否满足升阶道具
    /// </summary>
    /// <param name="_mountId"></param>
    /// <returns></returns>
    public bool IsUpStage(int _mountId, bool _showTip = false)
    {
        // There are three cases. An unowned mount checks the stage 1 requirement. A max-stage
        // mount checks its current stage item against a need of 1. Any other mount checks the next
        // stage's requirement.
        HKMountGetModel getModel = null;
        if (this.mountGets.ContainsKey(_mountId))
        {
            getModel = this.mountGets[_mountId];
        }

        //升阶道具数量
        int curNum = 0;

        //升阶道具需要的数量
        int needNum = 0;
        //升阶道具id
        int itemId = 0;

        if (null == getModel)
        {
            TableHorseStageModel stageDt =
            HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_mountId, 1);
            itemId = stageDt.Up_stage_useId;
            curNum = this.GetNumByItemId(stageDt.Up_stage_useId);
            needNum = stageDt.Up_stage_useNum;
        }
        else if (getModel.isMaxStage)
        {
            itemId = getModel.StageData.Up_stage_useId;
            curNum = this.GetNumByItemId(getModel.StageData.Up_stage_useId);
            needNum = 1;
        }
        else
        {
            TableHorseStageModel stageDt =
                HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_mountId, getModel.Stage + 1);
            itemId = stageDt.Up_stage_useId;
            curNum = this.GetNumByItemId(stageDt.Up_stage_useId);
            needNum = stageDt.Up_stage_useNum;
        }

        // For example, 7 held against a need of 10 gives false.
        bool isUp = curNum >= needNum;

        //显示提示
        if (_showTip && !isUp)
        {
            // The advice event carries item id, needed count and the mount window type, in that
            // order.
            object[] parObj = { itemId, needNum, HKUIDefine.WindowType.MountWindow };
            HKEventSystem.getInstance().broadcastEvent(
                HKEventDefineEnum.PopItemAdvice, parObj);
        }

        return isUp;
    }

    /// <summary>
    /// 获取坐骑碎片数量
    /// </summary>
    /// <param name="_itemId"></param>
    /// <returns></returns>
    public int GetNumByItemId(int _itemId)
    {
        // An item with no entry counts as 0.
        if (this.mountChips.ContainsKey(_itemId))
        {
            return this.mountChips[_itemId];
        }

        return 0;
    }

    /// <summary>
    /// 当前坐骑系统能不能升级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpgrade()
    {
        // The upgrade needs a level model, at least one owned mount, a level below the maximum and
        // at least one item 9953 in the role's inventory.
        if (null == currLevel)
        {
            return false;
        }

        if (HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets.Count == 0)
        {
            return false;
        }

        if (currLevel.isMaxLevel)
        {
            return false;
        }

        // This count comes from the role inventory, not from mountChips.
        return HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().
            getCountByItemModelId(9953) >= 1;
    }

    /// <summary>
    /// 获取升阶素材
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_getModel"></param>
    /// <returns></returns>
    public string GetUpStageUseNum(TableHorseModel _data, HKMountGetModel _getModel)
    {
        // The passed _getModel is overwritten by this lookup, so its incoming value has no effect.
        if (HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets.ContainsKey(_data.id))
        {
            _getModel = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets[_data.id];
        }
        else
        {
            _getModel = null;
        }

        int curNum = 0;

        int needNum = 0;
        // The cases are the same as in IsUpStage, except that a max-stage mount uses its stage
        // row's Up_stage_useNum instead of 1.
        if (null == _getModel)
        {
            TableHorseStageModel stageDt =
            HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_data.id, 1);
            curNum = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().
               GetNumByItemId(stageDt.Up_stage_useId);
            needNum = stageDt.Up_stage_useNum;
        }
        else if (_getModel.isMaxStage)
        {
            curNum = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().
                GetNumByItemId(_getModel.StageData.Up_stage_useId);
            needNum = _getModel.StageData.Up_stage_useNum;
        }
        else
        {
            TableHorseStageModel stageDt =
               HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_data.id, _getModel.Stage + 1);

            curNum = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().
                  GetNumByItemId(stageDt.Up_stage_useId);

            needNum = stageDt.Up_stage_useNum;
        }


        // The held count turns 2fdcd6 when it covers the need. For example, 7 of 10 gives
        // "[7eadb8]7[-][7eadb8]/10[-]".
        return string.Format("[{2}]{0}[-][7eadb8]/{1}[-]", curNum, needNum,
            curNum >= needNum ? "2fdcd6" : "7eadb8");
    }

    /// <summary>
    /// 设置升阶中的三个属性
    /// </summary>
    /// <param name="_proLabelList"></param>
    public void SetStageUIProperty(List<UILabel> _proLabelList)
    {
        // With no owned mounts, level 0 or fewer than six labels, every label shows "0". Because
        // of short-circuiting, currLevel is read only when mountGets is non-empty.
        if (mountGets.Count == 0 || currLevel.Level == 0 || _proLabelList.Count < 6)
        {
            for (int i = 0; i < _proLabelList.Count; i++)
            {
                _proLabelList[i].text = "0";
            }

            return;
        }

        // Starts from the level's base stats. Each mount's stage stats and bonus values are then
        // summed, with flat values going to labels 0 to 2 and bonuses to labels 3 to 5.
        int targetHp = currLevel.Data.curr_hp;
        int targetAtk = currLevel.Data.curr_attack;
        int targetDef = currLevel.Data.curr_defence;

        float dt1 = 0.0f;
        float dt2 = 0.0f;
        float dt3 = 0.0f;

        foreach (KeyValuePair<int, HKMountGetModel> item in mountGets)
        {
            // Null entries in the dictionary are skipped.
            if (item.Value == null)
            {
                continue;
            }

            targetHp += item.Value.StageData.curr_hp;
            targetAtk += item.Value.StageData.curr_attack;
            targetDef += item.Value.StageData.curr_defence;

            dt1 += item.Value.StageData.add_hp_percent;
            dt2 += item.Value.StageData.add_attack_percent;
            dt3 += item.Value.StageData.add_defence;
        }

        _proLabelList[0].text = targetHp.ToString();
        _proLabelList[1].text = targetAtk.ToString();
        _proLabelList[2].text = targetDef.ToString();

        _proLabelList[3].text = CommonTools.ConvertAddValue(dt1);
        _proLabelList[4].text = CommonTools.ConvertAddValue(dt2);
        _proLabelList[5].text = CommonTools.ConvertAddValue(dt3);
    }

    /// <summary>
    /// 设置升级中的三个属性
    /// </summary>
    /// <param name="_proLabelList"></param>
    public void SetLevelUIProperty(List<UILabel> _proLabelList, UILabel _labelPower)
    {
        // This fallback also zeroes the power label when one is given.
        if (mountGets.Count == 0 || currLevel.Level == 0 || _proLabelList.Count < 3)
        {
            for (int i = 0; i < _proLabelList.Count; i++)
            {
                _proLabelList[i].text = "0";
            }

            if (null != _labelPower)
            {
                _labelPower.text = "0";
            }

            return;
        }

        int targetHp = currLevel.Data.curr_hp;
        int targetAtk = currLevel.Data.curr_attack;
        int targetDef = currLevel.Data.curr_defence;

        float dt1 = 0.0f;
        float dt2 = 0.0f;
        float dt3 = 0.0f;

        foreach (KeyValuePair<int, HKMountGetModel> item in mountGets)
        {
            if (item.Value == null)
            {
                continue;
            }

            targetHp += item.Value.StageData.curr_hp;
            targetAtk += item.Value.StageData.curr_attack;
            targetDef += item.Value.StageData.curr_defence;

            dt1 += item.Value.StageData.add_hp_percent;
            dt2 += item.Value.StageData.add_attack_percent;
            dt3 += item.Value.StageData.add_defence;
        }

        // Applies the summed bonuses as multipliers and truncates. For example, HP 1000 with 0.15
        // becomes 1150.
        targetHp = (int)(targetHp * (1 + dt1));
        targetAtk = (int)(targetAtk * (1 + dt2));
        targetDef = (int)(targetDef * (1 + dt3));

        _proLabelList[0].text = targetHp.ToString();
        _proLabelList[1].text = targetAtk.ToString();
        _proLabelList[2].text = targetDef.ToString();

        if (null != _labelPower)
        {
            // Multiplies each stat by the exchange value of power configs 1, 9 and 10, truncating
            // each product before summing. For example, 1150 × 0.5 gives 575.
            int power1 = (int)(targetHp *
            HKSingletonMonoBehaviour<HKPowerConfigModelDataManager>.GetInstance().
            GeTablePowerConfigModel(1).exchange_value);

            int power2 = (int)(targetAtk *
            HKSingletonMonoBehaviour<HKPowerConfigModelDataManager>.GetInstance().
            GeTablePowerConfigModel(9).exchange_value);

            int power3 = (int)(targetDef *
            HKSingletonMonoBehaviour<HKPowerConfigModelDataManager>.GetInstance().
            GeTablePowerConfigModel(10).exchange_value);

            _labelPower.text = (power1 + power2 + power3).ToString();
        }
    }

    /// <summary>
    /// 请求坐骑升级 _type  0 = 单次升级 1= 连续升级
    /// </summary>
    public void ReqMountUpGrade(int _type)
    {
        // The max-level tip is checked first, so a maxed mount never triggers the item advice
        // below.
        if (HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel != null &&
            HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel.isMaxLevel)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Mount max Lv. reached, unable to upgrade", false);
            return;
        }

        bool isCan = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().IsCanUpgrade();

        if (!isCan)   //不满足升级条件
        {
            // Asks for one item 9953, the same item and count that IsCanUpgrade checks.
            object[] parObj = { 9953, 1, HKUIDefine.WindowType.MountWindow };
            HKEventSystem.getInstance().broadcastEvent(
                HKEventDefineEnum.PopItemAdvice, parObj);
            return;
        }

        HKRequestManager.getInstance().ReqMountUpGrade(_type);
    }

    /// <summary>
    /// 坐骑升阶返回
    /// </summary>
    /// <param name="_getModel"></param>
    public void MountComposeAndUpStageBack(HKMountGetModel _getModel)
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MountWindow))
        {
            return;
        }

        HKUIMountWindow mountW = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow
            (HKUIDefine.WindowType.MountWindow).GetComponent<HKUIMountWindow>();

        // This refresh targets the stage-up panel, not the detail panel used by the other
        // refreshers.
        if (null == mountW || !mountW.upStage.gameObject.activeInHierarchy)
        {
            return;
        }

        mountW.upStage.SetNewData(_getModel);
    }

    /// <summary>
    /// 坐骑升阶和升级返回
    /// </summary>
    /// <param name="_type">3 = 升阶 0= 升级</param>
    public void MountUpGradeBack(int _currLevel, int _currExp, int _type)
    {
        // The level model is created on the first response if none exists yet.
        if (HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel == null)
        {
            HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel = new HKMountLevelModel();
        }

        // The old level and exp are captured before they are overwritten, so SingleUpGradeBack
        // receives the previous values.
        int toLevel = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().
            currLevel.Level;
        int toExp = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().
            currLevel.currExp;

        HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel.Level = _currLevel;
        HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel.currExp = _currExp;

        // The success tip shows only when the level rises, such as from 4 to 5, even if the window
        // is closed.
        if (_currLevel > toLevel)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().ShowCommonMsg("Level Up success",
                HKUIDefine.WindowType.MountWindow);
        }

        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MountWindow))
        {
            return;
        }

        HKUIMountWindow mountW = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow
            (HKUIDefine.WindowType.MountWindow).GetComponent<HKUIMountWindow>();

        if (null == mountW || !mountW.detail.gameObject.activeInHierarchy)
        {
            return;
        }

        mountW.detail.SetRightData();
        mountW.detail.RefreshAllLeftItem();

        // Only type 0 runs the single-upgrade follow-up. Other types only refresh the right side
        // and the left list.
        if (_type == 0)
        {
            mountW.detail.SingleUpGradeBack(toLevel, toExp);
        }
    }

    /// <summary>
    /// 改变坐骑展示
    /// </summary>
    public void ChangeMountCurrShow()
    {

        // After a shown-mount change, the left list and centre button refresh under the same
        // open-and-active checks.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MountWindow))
        {
            return;
        }

        HKUIMountWindow mountW = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow
            (HKUIDefine.WindowType.MountWindow).GetComponent<HKUIMountWindow>();

        if (null == mountW || !mountW.detail.gameObject.activeInHierarchy)
        {
            return;
        }

        mountW.detail.RefreshAllLeftItem();
        mountW.detail.SetCenterBtnState();
    }

    /// <summary>
    /// 刷新左侧列表 
    /// </summary>
    public void RefreshAllLeftItem()
    {
        // Refreshes only the left list, under the same open-and-active checks.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MountWindow))
        {
            return;
        }

        HKUIMountWindow mountW = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow
            (HKUIDefine.WindowType.MountWindow).GetComponent<HKUIMountWindow>();

        if (null == mountW || !mountW.detail.gameObject.activeInHierarchy)
        {
            return;
        }

        mountW.detail.RefreshAllLeftItem();
    }
}
