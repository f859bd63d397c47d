/*
 * Drives the mount detail page from two singletons: the mount data manager and the horse table
 * manager. SetData picks the selected mount, then refreshes the list, material count, centre
 * buttons, level panel, upgrade tips and preview model. currData, the selected table row, is
 * shared by these methods, and the centre and model steps skip their work when it is null. All
 * four buttons go to one handler, which tells them apart by UIButton.current. A stage upgrade is
 * handed to the OnUpStageBtnClick subscriber instead of being requested here.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 坐骑窗口的详情页：左侧坐骑列表，中间选中坐骑与升阶，右侧坐骑等级与属性
/// </summary>
public class HKMountDetailInfo : MonoBehaviour
{
    /// <summary>
    /// Receives the selected table row; it is invoked only when a mount is selected and a
    /// subscriber exists.
    /// </summary>
    public delegate void OnUpStageBtnClickDelegate(TableHorseModel _data);
    public OnUpStageBtnClickDelegate OnUpStageBtnClick;

    public UIButton btnUpStage;         //升阶/合成
    public UIButton btnUpGrade;         //单次升级
    public UIButton btnUpGradeAll;      //连续升级
    public UIButton btnRide;            //骑乘/下坐骑
    public UILabel labelName;
    public UILabel labelUpStageNum;     //升阶材料 当前/需要
    public UILabel labelLevel;
    public UILabel labelExp;
    public UILabel labelPower;
    public List<UILabel> proLabelList = new List<UILabel>();    //生命 攻击 防御
    public List<UILabel> leftItemLabels = new List<UILabel>();  //左侧坐骑列表

    /// <summary>
    /// Selected mount's table row; it is null only when neither the shown mount nor any table entry
    /// is found.
    /// </summary>
    private TableHorseModel currData;
    /// <summary>
    /// Preview model borrowed from the sprite manager; it is handed back through RecoverMount
    /// before a replacement is created.
    /// </summary>
    private GameObject m_3dModelObject;

    private void Awake()
    {
        // Registering in Awake means the handlers are in place before any click.
        EventDelegate.Add(btnUpStage.onClick, OnBtnClick);
        EventDelegate.Add(btnUpGrade.onClick, OnBtnClick);
        EventDelegate.Add(btnUpGradeAll.onClick, OnBtnClick);
        EventDelegate.Add(btnRide.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is running, so this handler only works when
        // called from those onClick lists.
        UIButton btn = UIButton.current;
        if (btn == btnUpStage)
        {
            if (currData != null && OnUpStageBtnClick != null) OnUpStageBtnClick(currData);
        }
        else if (btn == btnUpGrade)
        {
            // Argument 0 matches the single-upgrade button and 1 the continuous one.
            HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().ReqMountUpGrade(0);
        }
        else if (btn == btnUpGradeAll)
        {
            HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().ReqMountUpGrade(1);
        }
        else if (btn == btnRide && currData != null)
        {
            // 骑着选中的坐骑时下坐骑(0)，否则骑上它；结果由 C_104506 返回
            bool riding = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currShowMountId == currData.id;
            HKRequestManager.getInstance().ReqMountUp(riding ? 0 : currData.id);
        }
    }

    /// <summary>
    /// 打开详情页：选中正在展示的坐骑(没有则第一只)并刷新全部内容
    /// </summary>
    public void SetData()
    {
        // Prefers the mount currently shown. If that id has no table row, it falls back to the
        // first table entry, or to null when the table is empty.
        HKMountDataManager mgr = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance();
        currData = HKSingletonMonoBehaviour<HKHorseModelManager>.GetInstance().GetHorseTableById(mgr.currShowMountId);
        if (currData == null)
        {
            List<TableHorseModel> all = HKSingletonMonoBehaviour<HKHorseModelManager>.GetInstance().GetHorseAll();
            currData = (all != null && all.Count > 0) ? all[0] : null;
        }
        // currData must be set before these steps, because each later one reads it; Show3DModel
        // runs last and replaces any previous preview.
        RefreshAllLeftItem();
        SetCenterUpStageNum();
        SetCenterBtnState();
        SetRightData();
        SetUpGradeBtns();
        Show3DModel();
    }

    /// <summary>
    /// 左侧列表：名字，已获得的显示阶数，正在骑乘的加标记
    /// </summary>
    public void RefreshAllLeftItem()
    {
        HKMountDataManager mgr = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance();
        // A null table list is treated as empty, so the loops below only blank the existing rows.
        List<TableHorseModel> all = HKSingletonMonoBehaviour<HKHorseModelManager>.GetInstance().GetHorseAll() ?? new List<TableHorseModel>();
        // 行不够时照第一行加
        for (int i = leftItemLabels.Count; i < all.Count; i++)
        {
            // Clones the first label under the same parent, so at least one label must be assigned
            // in the Inspector; the new rows stay in the list for later refreshes.
            leftItemLabels.Add(NGUITools.AddChild(leftItemLabels[0].transform.parent.gameObject, leftItemLabels[0].gameObject).GetComponent<UILabel>());
            leftItemLabels[i].name = "leftItemLabels" + i;
        }
        // Rows beyond the table's count are kept but blanked, so a shrinking table leaves empty
        // rows instead of removing them.
        for (int i = 0; i < leftItemLabels.Count; i++)
        {
            if (i >= all.Count)
            {
                leftItemLabels[i].text = string.Empty;
                continue;
            }
            TableHorseModel dt = all[i];
            HKMountGetModel getModel;
            // An owned mount shows its stage followed by the localized stage word, for example 3
            // then HKI18NDefine.stage; an unowned mount shows the fixed not-obtained text.
            string state = mgr.mountGets.TryGetValue(dt.id, out getModel) ? getModel.Stage + HKI18NDefine.stage : "Not obtained";
            string riding = mgr.currShowMountId == dt.id ? "(Riding)" : string.Empty;
            // The grade colour wraps only the name; [-] closes the NGUI colour tag, so the state
            // and riding marker use the label's default colour.
            leftItemLabels[i].text = string.Format("[{0}]{1}[-] {2}{3}", HKItemDefine.getGradeFontColor_Str((byte)dt.horse_grade), dt.horse_name_i18n, state, riding);
        }
    }

    /// <summary>
    /// 中间：升阶材料数量
    /// </summary>
    public void SetCenterUpStageNum()
    {
        if (currData == null) return;
        HKMountDataManager mgr = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance();
        HKMountGetModel getModel;
        // getModel stays null for a mount not yet owned and is passed on as null.
        mgr.mountGets.TryGetValue(currData.id, out getModel);
        labelUpStageNum.text = mgr.GetUpStageUseNum(currData, getModel);
    }

    /// <summary>
    /// 中间：名字和升阶按钮状态
    /// </summary>
    public void SetCenterBtnState()
    {
        if (currData == null) return;
        HKMountGetModel getModel;
        bool owned = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets.TryGetValue(currData.id, out getModel);
        labelName.text = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)currData.horse_grade), currData.horse_name_i18n);
        // An unowned mount keeps the button enabled for composing, and an owned one disables it
        // only at its maximum stage. Short-circuit evaluation reads isMaxStage only when getModel
        // exists.
        btnUpStage.isEnabled = !owned || !getModel.isMaxStage;
        btnUpStage.GetComponentInChildren<UILabel>().text = owned ? HKI18NDefine.Mount_jinjie : "Compose";
        // Riding needs ownership. The label switches by comparing against the shown mount id, the
        // same test OnBtnClick uses to choose between dismounting and riding.
        btnRide.isEnabled = owned;
        btnRide.GetComponentInChildren<UILabel>().text = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currShowMountId == currData.id ? HKI18NDefine.Mount_xiama : HKI18NDefine.Mount_chengqi;
    }

    /// <summary>
    /// 右侧：坐骑等级、经验和属性
    /// </summary>
    public void SetRightData()
    {
        // The level belongs to the mount system as a whole, not to currData, so this panel does
        // not depend on the selection.
        HKMountLevelModel level = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel;
        labelLevel.text = level == null ? "0" : level.Level.ToString();
        labelExp.text = level == null ? "0" : level.currExp.ToString();
        if (level != null)
        {
            // Properties and power are filled only when a level record exists; otherwise those
            // labels keep their previous text.
            HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().SetLevelUIProperty(proLabelList, labelPower);
        }
    }

    /// <summary>
    /// 升级按钮的红点：能升级时显示；按钮一直可点，不能升级的原因由 ReqMountUpGrade 提示
    /// </summary>
    public void SetUpGradeBtns()
    {
        bool can = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().IsCanUpgrade();
        btnUpGrade.GetComponent<HKUIButton>().IsShowTips = can;
        btnUpGradeAll.GetComponent<HKUIButton>().IsShowTips = can;
    }

    /// <summary>
    /// 单次升级返回：同一级内提示获得的经验
    /// </summary>
    public void SingleUpGradeBack(int _oldLevel, int _oldExp)
    {
        HKMountLevelModel level = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().currLevel;
        // Shows the gain only when the level is unchanged and experience grew. For example, level
        // 5 going from exp 40 to 70 shows Exp+30, while a level-up shows nothing here.
        if (level != null && level.Level == _oldLevel && level.currExp > _oldExp)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().ShowCommonMsg(string.Format("Exp+{0}", level.currExp - _oldExp), HKUIDefine.WindowType.MountWindow);
        }
        // The new experience may change whether another upgrade is possible, so the tips are
        // refreshed.
        SetUpGradeBtns();
    }

    private void Show3DModel()
    {
        // The previous preview is recovered first, so only one preview exists at a time.
        DestroyM_3dModelObject();
        if (currData == null) return;
        HKMountGetModel getModel;
        // An unowned mount is previewed at stage 1.
        int stage = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets.TryGetValue(currData.id, out getModel) ? getModel.Stage : 1;
        m_3dModelObject = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(currData.id, stage, "HKSpriteLayer");
        if (m_3dModelObject != null) m_3dModelObject.transform.parent = transform;
    }

    /// <summary>
    /// 关闭窗口时回收展示模型
    /// </summary>
    public void DestroyM_3dModelObject()
    {
        if (m_3dModelObject != null)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMount(m_3dModelObject);
            // Clearing the field stops a second call from recovering the same object again.
            m_3dModelObject = null;
        }
    }
}
