/*
 * Mercenary list window. Refresh shows all mercenaries, or in materials mode only the up-star
 * candidates of the upgrading mercenary's kind, cloning slots as needed and hiding spares. A click
 * acts on HKMercenListManager.comeFrome. Materials mode adds the mercenary to materialList and
 * refreshes the up-star view, and fight mode replaces materialList with it for the fight view. Any
 * other source switches the detail view to it and keeps the list open. Every click except that
 * detail switch closes the window.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵列表窗口: 从佣兵主界面打开时点选查看详情, 升星选材料时点选加入材料
/// </summary>
public class HKMercenListWindow : HKUIWindowBase
{
    public List<MercenSimpleItem> m_items = new List<MercenSimpleItem>();
    public UIButton m_hunButton;    //佣兵之魂分页

    /// <summary>
    /// Awake wires only the slots present in the scene; slots added later are wired in Refresh.
    /// </summary>
    void Awake()
    {
        EventDelegate.Add(m_hunButton.onClick, OnHunClick);
        for (int i = 0; i < m_items.Count; i++)
        {
            m_items[i].OnItemClick = OnItemClick;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        Refresh();
        // 有新的佣兵之魂时分页按钮旁冒气泡
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ShowMercenHunTips())
        {
            HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().ShowTips(HKMenuButtonTipsManager.ModelBubbleTipsType.MercenHun, gameObject, m_hunButton.gameObject, HKMenuButtonTipsManager.TipsDirection.Left, HKI18NDefine.MercenHun_Qipao_Tips);
        }
    }

    /// <summary>
    /// 选材料时只列出可用的同种佣兵, 否则列出全部
    /// </summary>
    public void Refresh()
    {
        HKMercenNetData net = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        List<HKMercenBaseData> list = net.m_mercenNetData;
        // Materials mode also needs jinjie_Mercen; while it is null the full list shows.
        if (IsMaterialMode() && net.jinjie_Mercen != null)
        {
            list = net.GetUpStarList(net.GetUpStarSameType(net.jinjie_Mercen, net.jinjie_Mercen.configId));
        }
        // 格子不够时照第一格加
        for (int i = m_items.Count; i < list.Count; i++)
        {
            // New slots clone the first slot under the same parent; with 4 slots and 6
            // mercenaries, slots m_items4 and m_items5 are added.
            MercenSimpleItem item = NGUITools.AddChild(m_items[0].transform.parent.gameObject, m_items[0].gameObject).GetComponent<MercenSimpleItem>();
            item.name = "m_items" + i;
            item.OnItemClick = OnItemClick;
            m_items.Add(item);
        }
        for (int i = 0; i < m_items.Count; i++)
        {
            m_items[i].gameObject.SetActive(i < list.Count);
            // Spare slots get null data as well as being hidden.
            m_items[i].SetData(i < list.Count ? list[i] : null);
        }
    }

    /// <summary>
    /// 佣兵界面详情页切到佣兵之魂
    /// </summary>
    private void OnHunClick()
    {
        HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().CloseShowTips();
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        if (window != null)
        {
            window.GetComponent<HKMercenWindowManager>().ShowMercenHunUI(true);
        }
    }

    private bool IsMaterialMode()
    {
        return HKSingletonMonoBehaviour<HKMercenListManager>.GetInstance().comeFrome == (int)HKMercenListManager.MercenListType.materialsAdd;
    }

    private void OnItemClick(MercenSimpleItem _item)
    {
        // Clicks on empty slots are ignored.
        if (_item.data == null)
        {
            return;
        }
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        HKMercenWindowManager manager = window == null ? null : window.GetComponent<HKMercenWindowManager>();
        if (IsMaterialMode())
        {
            List<HKMercenBaseData> materials = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
            // Contains keeps one mercenary from being added twice as material.
            if (!materials.Contains(_item.data))
            {
                materials.Add(_item.data);
            }
            if (manager != null)
            {
                manager.upStarWin.SetMaterials();
            }
        }
        else if (manager != null && HKSingletonMonoBehaviour<HKMercenListManager>.GetInstance().comeFrome == (int)HKMercenListManager.MercenListType.goFight)
        {
            // 出战位置选中的佣兵: 由出战界面发上阵请求
            HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Clear();
            HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Add(_item.data);
            manager.fightWin.SetAddItem();
        }
        else if (manager != null)
        {
            // 主界面的列表留着, 只换详情
            manager.detailInfo.currData = _item.data;
            manager.ShowDetailInfoUI();
            // Returning here skips close, so the list stays open.
            return;
        }
        close();
    }
}
