/*
 * A menu row that shows a function's localized name and a selection marker, and on click passes
 * the stored model's id to the owner's onItemClick. InitWityLayer must run before any click,
 * because the click handler reads the model's id.
 */
using System;
using UnityEngine;

/// <summary>
/// 变强界面的子菜单项, 点击时交出自己的功能id
/// </summary>
public class HKMoreStrongChildMenuItem : MonoBehaviour
{
    public UILabel m_menuLabel;
    public GameObject m_selectObject;
    public GuideFunctionModel m_guideFunctionModel;
    public Action<int> onItemClick;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick += ItemClick;
    }

    void ItemClick(GameObject _go)
    {
        if (onItemClick != null)
        {
            onItemClick(m_guideFunctionModel.id);
        }
    }

    public void InitWityLayer(GuideFunctionModel _functionModel)
    {
        m_guideFunctionModel = _functionModel;
        m_menuLabel.text = _functionModel.name_i18n;
    }

    public void SelectState(bool _isSelect)
    {
        m_selectObject.SetActive(_isSelect);
    }
}
