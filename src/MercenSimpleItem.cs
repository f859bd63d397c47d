/*
 * Shows one mercenary portrait cell, or an empty cell when there is no data or model, and reports
 * clicks on the whole cell through OnItemClick.
 */
using System;
using UnityEngine;

/// <summary>
/// 佣兵头像格(升星的主佣兵和材料格); data 为空时显示空格
/// </summary>
public class MercenSimpleItem : MonoBehaviour
{
    public UISprite m_iconSprite;
    public UISprite m_qualitySprite;
    public UILabel m_levelLabel;
    public GameObject m_emptyObject;
    public GameObject m_tipsObject;     //有可做的事(HKMercenListManager.IsSingleMercenItemTips)

    public HKMercenBaseData data;
    public Action<MercenSimpleItem> OnItemClick;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += OnClick;
    }

    private void OnClick(GameObject _go)
    {
        if (OnItemClick != null)
        {
            OnItemClick(this);
        }
    }

    public void SetData(HKMercenBaseData _data)
    {
        data = _data;
        // Data without a model counts as empty, so the model fields below are read only when has
        // is true.
        bool has = _data != null && _data.model != null;
        m_emptyObject.SetActive(!has);
        m_iconSprite.gameObject.SetActive(has);
        m_tipsObject.SetActive(has && HKSingletonMonoBehaviour<HKMercenListManager>.GetInstance().IsSingleMercenItemTips(_data));
        // Empty cells get an empty label so old level text does not remain.
        m_levelLabel.text = has ? _data.model.m_name_i18n + " Lv." + _data.level : string.Empty;
        if (has)
        {
            HKIconManager.SetImage(m_iconSprite, HKAtlasDefine.MERCEN_ICON, _data.model.icon);
            m_qualitySprite.spriteName = HKItemDefine.getGradeImg((byte)_data.model.grade);
        }
    }
}
