/*
 * Drives one battle slot on the deployment screen, switching between an empty add slot, a filled
 * slot showing the mercenary's model or stats, and a locked slot offering purchase. The owner
 * feeds it through SetData and ShowBuyPostion and listens on the three Action callbacks, which
 * Awake routes from the slot's buttons. The slot owns its instantiated 3D model and destroys it
 * before loading another or when switched to the buy state.
 */
using System;
using UnityEngine;

/// <summary>
/// 出战界面的一个出战位置: 空位(添加), 已出战(模型或属性, 可下阵), 未开启(购买)
/// </summary>
public class MercenGoFightItem : MonoBehaviour
{
    public int m_CurrIndex;                 //位置, 从1开始
    public int m_CurrMercenId;              //当前出战佣兵id, 0为空
    public HKMercenBaseData tempBaseData;

    public GameObject m_addObject;
    public GameObject m_infoObject;
    public GameObject m_buyObject;
    public GameObject m_attrObject;
    public GameObject m_selectObject;
    public UILabel m_addLabel;
    public UILabel m_nameLabel;
    public UILabel m_attrLabel;
    public UILabel m_buyLabel;
    public UIButton m_addButton;
    public UIButton m_downButton;
    public UIButton m_buyButton;
    public Transform m_modelParent;
    public Transform m_3dMercenLModel;      //出战佣兵的模型

    public Action<MercenGoFightItem> OnAddClick;
    public Action<MercenGoFightItem> OnDownClick;
    public Action<MercenGoFightItem> OnBuyClick;

    /// <summary>
    /// Kept across SetData calls so a newly filled slot keeps the current model or stats view.
    /// </summary>
    private bool showAddAttr;

    /// <summary>
    /// 显示属性(true)或模型(false)
    /// </summary>
    public bool ShowAddAttr
    {
        get { return showAddAttr; }
        set
        {
            showAddAttr = value;
            // Stats appear only for a filled slot; an empty slot hides them even in stats mode.
            m_attrObject.SetActive(value && m_CurrMercenId != 0);
            if (m_3dMercenLModel != null)
            {
                m_3dMercenLModel.gameObject.SetActive(!value);
            }
        }
    }

    void Awake()
    {
        EventDelegate.Add(m_addButton.onClick, OnBtnClick);
        EventDelegate.Add(m_downButton.onClick, OnBtnClick);
        EventDelegate.Add(m_buyButton.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        UIButton button = UIButton.current;
        // One handler serves all three buttons; a click from any other button finds no callback
        // and does nothing.
        Action<MercenGoFightItem> callback = button == m_addButton ? OnAddClick : button == m_downButton ? OnDownClick : button == m_buyButton ? OnBuyClick : null;
        if (callback != null)
        {
            callback(this);
        }
    }

    /// <summary>
    /// 放入佣兵(0为空位)
    /// </summary>
    public void SetData(int _mercenId)
    {
        // Destroying first keeps a previous mercenary's model from staying under m_modelParent.
        DestroyM_3dModelObject();
        m_CurrMercenId = _mercenId;
        tempBaseData = _mercenId == 0 ? null : HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(_mercenId);
        // An id not found in the mercenary data is treated like 0, so the slot shows as empty.
        if (tempBaseData == null)
        {
            m_CurrMercenId = 0;
        }
        m_addObject.SetActive(tempBaseData == null);
        m_infoObject.SetActive(tempBaseData != null);
        if (tempBaseData != null)
        {
            m_nameLabel.text = string.Format("[{0}]{1}[-] Lv.{2}", HKItemDefine.getGradeFontColor_Str((byte)tempBaseData.model.grade), tempBaseData.model.m_name_i18n, tempBaseData.level);
            m_attrLabel.text = string.Format("HP {0}\nATK {1}\nDEF {2}", tempBaseData.hp, tempBaseData.attack, tempBaseData.defense);
            // If no prefab matches the model icon, the slot shows name and stats without a model.
            GameObject prefab = Resources.Load<GameObject>("Prefab/Mercen/" + tempBaseData.model.icon);
            if (prefab != null)
            {
                GameObject model = (GameObject)Instantiate(prefab);
                m_3dMercenLModel = model.transform;
                m_3dMercenLModel.parent = m_modelParent;
                m_3dMercenLModel.localPosition = Vector3.zero;
                m_3dMercenLModel.localScale = Vector3.one;
            }
        }
        // Reapplies the current view mode so the new model and stats visibility match it.
        ShowAddAttr = showAddAttr;
    }

    public void DestroyM_3dModelObject()
    {
        if (m_3dMercenLModel != null)
        {
            Destroy(m_3dMercenLModel.gameObject);
            m_3dMercenLModel = null;
        }
    }

    /// <summary>
    /// true: 空位提示"添加"; false: 已预选佣兵, 提示放到这里
    /// </summary>
    public void ChangeAddLabel(bool b)
    {
        m_addLabel.text = b ? "Add mercenary" : "Put in battle here";
    }

    public void SetSelected(bool b)
    {
        m_selectObject.SetActive(b);
    }

    /// <summary>
    /// 未开启位置: 显示购买
    /// </summary>
    public void ShowBuyPostion(bool b)
    {
        m_buyObject.SetActive(b);
        if (b)
        {
            DestroyM_3dModelObject();
            // Clearing the id and data makes a locked slot read as empty to callers checking
            // m_CurrMercenId.
            m_CurrMercenId = 0;
            tempBaseData = null;
            m_addObject.SetActive(false);
            m_infoObject.SetActive(false);
        }
    }

    /// <summary>
    /// 开启条件: 等级或钻石
    /// </summary>
    public void SetBuyMess(int _grade, int _diamond)
    {
        // Values sit inside NGUI colour tags; e.g. (30, 200) shows grade 30 or 200 diamonds.
        m_buyLabel.text = string.Format("[7eadb8]Unlock at Grade [c7e8ef]{0}[-]\nor [77e8ef]{1}[-] diamond(s)", _grade, _diamond);
    }
}
