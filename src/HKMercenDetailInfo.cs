/*
 * Mercenary detail panel. OpenWin picks the current mercenary, or the first in HKMercenNetData,
 * fills its labels and schedules the 3D model 0.05 seconds later on timer. DestroyM_3dModelObject
 * cancels that timer and removes the model, so a pending creation cannot add one after close. Six
 * buttons share OnBtnClick, which tells them apart by UIButton.current and passes currData to the
 * matching callback or handles halo and skill stone itself. IsShowMercenHun swaps between the
 * detail and soul views, and server replies arrive through UpgradeHaloBack, SkillUpGrade and
 * ChangeLoyaltyForBack.
 */
using System;
using UnityEngine;

/// <summary>
/// 佣兵详情页: 属性, 光环, 技能, 3D模型和各功能入口(出战/升星/升级/共鸣)
/// </summary>
public class HKMercenDetailInfo : MonoBehaviour
{
    public UILabel m_nameLabel;
    public UILabel m_levelLabel;
    public UILabel m_attrLabel;
    public UILabel m_loyaltyLabel;
    public UIButton m_fightButton;
    public UIButton m_jinjieButton;
    public UIButton m_tunshiButton;
    public UIButton m_resonanceButton;
    public UIButton m_haloButton;
    public UIButton m_skillStoneButton;     //技能水晶
    public UILabel m_hunNameLabel;          //选中的佣兵之魂
    public UIButton m_hunHeChengButton;     //合成
    public GameObject m_mercenInfoObject;   //详情
    public GameObject m_mercenHunObject;    //佣兵之魂
    public Transform m_modelParent;
    public HKMercenHaloDetail m_mercenHaloDetail;
    public HKMercenSkill m_mercenSkill;

    public HKMercenBaseData currData;
    public Action<HKMercenBaseData, HKUIDefine.WindowType> OnFightBtnClick;
    public Action<HKMercenBaseData> OnJinjieBtnClick;
    public Action<HKMercenBaseData> OnTunshiBtnClick;
    public Action<HKMercenBaseData> OnResonanceBtnClick;
    //延迟创建模型的计时器
    public vp_Timer.Handle timer = new vp_Timer.Handle();

    private GameObject m_3dModelObject;
    private MercenHunItemModel currHunData;
    private bool isShowMercenHun;

    /// <summary>
    /// 佣兵之魂视图与详情视图互斥, 显示魂时隐藏模型
    /// </summary>
    public bool IsShowMercenHun
    {
        get { return isShowMercenHun; }
        set
        {
            isShowMercenHun = value;
            m_mercenInfoObject.SetActive(!value);
            m_mercenHunObject.SetActive(value);
            SetMercen3DActive(!value);
        }
    }

    void Awake()
    {
        // The fight, up-star, devour, resonance, halo and skill-stone buttons share one handler;
        // the compose button has its own.
        EventDelegate.Add(m_fightButton.onClick, OnBtnClick);
        EventDelegate.Add(m_jinjieButton.onClick, OnBtnClick);
        EventDelegate.Add(m_tunshiButton.onClick, OnBtnClick);
        EventDelegate.Add(m_resonanceButton.onClick, OnBtnClick);
        EventDelegate.Add(m_haloButton.onClick, OnBtnClick);
        EventDelegate.Add(m_skillStoneButton.onClick, OnBtnClick);
        EventDelegate.Add(m_hunHeChengButton.onClick, OnHeChengClick);
    }

    private void OnBtnClick()
    {
        // Nothing happens until a mercenary is shown.
        if (currData == null)
        {
            return;
        }
        // NGUI sets UIButton.current while an onClick runs, and comparing it to each field picks
        // the branch; the fight callback also receives MercenListWindow as the window type.
        UIButton button = UIButton.current;
        if (button == m_fightButton && OnFightBtnClick != null)
        {
            OnFightBtnClick(currData, HKUIDefine.WindowType.MercenListWindow);
        }
        else if (button == m_jinjieButton && OnJinjieBtnClick != null)
        {
            OnJinjieBtnClick(currData);
        }
        else if (button == m_tunshiButton && OnTunshiBtnClick != null)
        {
            OnTunshiBtnClick(currData);
        }
        else if (button == m_resonanceButton && OnResonanceBtnClick != null)
        {
            OnResonanceBtnClick(currData);
        }
        else if (button == m_haloButton)
        {
            // Each press flips the halo panel from its current active state.
            SetHalo(!m_mercenHaloDetail.gameObject.activeSelf);
        }
        else if (button == m_skillStoneButton)
        {
            UseSkillStone();
        }
    }

    /// <summary>
    /// 事件1206: 佣兵之魂列表选中的魂(数量/合成所需)
    /// </summary>
    public void ShowMercenHunDetail(MercenHunItemModel _data)
    {
        currHunData = _data;
        // A soul named Name with currNum 3 and needNum 10 shows "Name [c7e8ef]3/10", the NGUI
        // color code coloring the counts.
        m_hunNameLabel.text = string.Format("{0} [c7e8ef]{1}/{2}", _data.itemName, _data.currNum, _data.needNum);
    }

    /// <summary>
    /// 魂够了才发合成, 返回(101201)由 HKMercenGetManager.ShowMercenhunHeCheng 显示新佣兵
    /// </summary>
    private void OnHeChengClick()
    {
        if (currHunData == null)
        {
            return;
        }
        // With too few souls an error tip shows and no request is sent.
        if (currHunData.currNum < currHunData.needNum)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.MercenHun_HeCheng_Error, false);
            return;
        }
        HKRequestManager.getInstance().MercenHunHeCheng(currHunData.itemId);
    }

    /// <summary>
    /// 背包里的技能水晶(kind 12)用在当前佣兵上: 打开使用确认界面
    /// </summary>
    private void UseSkillStone()
    {
        // Items of kind 12 are skill stones; only the first one, stones[0], goes to the confirm
        // window.
        System.Collections.Generic.List<HKItemDataL> stones = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByType(12);
        if (stones.Count == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Mercen_Skill_GetSkillStrone, false);
            return;
        }
        // The target mercenary id and operateType 1 are placed in shared state before the confirm
        // window opens, because the window receives only the item.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UseSkillStoneMercenId = currData.id;
        HKItemOperationConfirmWindow.operateType = 1;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemOperationConfirmWindow, false).GetComponent<HKItemOperationConfirmWindow>().SetData(stones[0]);
    }

    /// <summary>
    /// 显示当前佣兵(没有时取第一个)
    /// </summary>
    public void OpenWin()
    {
        if (currData == null && HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Count > 0)
        {
            currData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData[0];
        }
        if (currData == null)
        {
            return;
        }
        // Viewing a mercenary clears its new flag.
        currData.unread = false;
        SetAttr();
        // The halo panel starts closed for every mercenary opened.
        SetHalo(false);
        m_mercenSkill.SetSkillLevel(currData);
        ChangeLoyaltyForBack(currData.id, currData.loyalty);
        // 模型晚一帧创建, 关闭窗口时由 timer 取消
        DestroyM_3dModelObject();
        // A local copy makes the delayed call build the mercenary chosen now, even if currData
        // changes within the 0.05 seconds.
        HKMercenBaseData data = currData;
        vp_Timer.In(0.05f, () => CreateModel(data), timer);
    }

    private void CreateModel(HKMercenBaseData _data)
    {
        // The prefab path is "Prefab/Mercen/" plus model.icon; if no prefab is found, no model is
        // shown and nothing is reported.
        GameObject prefab = Resources.Load<GameObject>("Prefab/Mercen/" + _data.model.icon);
        if (prefab == null)
        {
            return;
        }
        m_3dModelObject = (GameObject)Instantiate(prefab);
        m_3dModelObject.transform.parent = m_modelParent;
        m_3dModelObject.transform.localPosition = Vector3.zero;
        m_3dModelObject.transform.localScale = Vector3.one;
        // A model created while the soul view is up starts hidden.
        m_3dModelObject.SetActive(!isShowMercenHun);
    }

    public void DestroyM_3dModelObject()
    {
        timer.Cancel();
        if (m_3dModelObject != null)
        {
            Destroy(m_3dModelObject);
            m_3dModelObject = null;
        }
    }

    public void SetMercen3DActive(bool b)
    {
        if (m_3dModelObject != null)
        {
            m_3dModelObject.SetActive(b);
        }
    }

    /// <summary>
    /// 名字, 等级和属性
    /// </summary>
    public void SetAttr()
    {
        if (currData == null)
        {
            return;
        }
        // The grade color code wraps the name, and [-] ends the color.
        m_nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)currData.model.grade), currData.model.m_name_i18n);
        m_levelLabel.text = "[5F7477]Lv.[C6E7EC]" + currData.level;
        // The last line comes from CommonTools.GetMercenElement.
        m_attrLabel.text = string.Format("HP {0}\nATK {1}\nDEF {2}\nCRIT {3}\nPower {4}\n{5}",
            currData.hp, currData.attack, currData.defense, currData.critical, currData.PowerValue, CommonTools.GetMercenElement(currData));
    }

    /// <summary>
    /// 显示或隐藏光环面板, 显示时填当前光环
    /// </summary>
    public void SetHalo(bool _show)
    {
        m_mercenHaloDetail.gameObject.SetActive(_show);
        // With no current mercenary the panel still toggles but is not filled; the halo lookup can
        // return null when no row matches.
        if (_show && currData != null)
        {
            HKMercenHalo halo = HKSingletonMonoBehaviour<HKMercenHaloManager>.GetInstance().GetMercenHaloById(currData.haloId, currData.haloLevel);
            m_mercenHaloDetail.SetData(currData.id, halo, currData);
        }
    }

    /// <summary>
    /// 光环升级/获得返回
    /// </summary>
    public void UpgradeHaloBack(HKMercenBaseData _data)
    {
        if (_data == null)
        {
            return;
        }
        // The returned object replaces currData, but only the halo panel is refreshed here.
        currData = _data;
        m_mercenHaloDetail.SetDataForUpGrade(_data);
    }

    /// <summary>
    /// 技能升级返回: 改写该技能等级(_spellId为0时只刷新)
    /// </summary>
    public void SkillUpGrade(int _mercenId, int _spellId, int _spellLevel)
    {
        // Replies for any other mercenary are ignored.
        if (currData == null || currData.id != _mercenId)
        {
            return;
        }
        if (_spellId > 0)
        {
            // With spellData [(5,1),(7,2)], a reply (7,3) replaces index 1, while a reply (9,1) is
            // appended and spellCount becomes 3.
            int i = currData.spellData.FindIndex(s => s.Key == _spellId);
            System.Collections.Generic.KeyValuePair<int, int> spell = new System.Collections.Generic.KeyValuePair<int, int>(_spellId, _spellLevel);
            if (i >= 0)
            {
                currData.spellData[i] = spell;
            }
            else
            {
                currData.spellData.Add(spell);
            }
            currData.spellCount = currData.spellData.Count;
        }
        m_mercenSkill.SetSkillLevel(currData);
        SetAttr();
    }

    public void ChangeLoyaltyForBack(int _mercenId, int _loyalty)
    {
        if (currData == null || currData.id != _mercenId)
        {
            return;
        }
        // Only the label changes; currData.loyalty is not written here.
        m_loyaltyLabel.text = "[7eadb8]Loyalty [c7e8ef]" + _loyalty;
    }
}
