/*
 * Shows recruit results in one of three child panels: a single mercenary detail, a single item
 * view and a ten-result grid. Clicking an entry in the ten grid or the single item view handles it
 * by type. A mercenary opens the detail panel and hides the item particles behind it. An item
 * opens the item info window. Closing the detail panel restores the particles. Each Set method
 * first hides all three panels through ClearDetailWin before filling one.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 佣兵招募显示界面
/// </summary>
public class HKMercenGetWindow : HKUIWindowBase
{
    /// <summary>
    /// 单佣兵界面
    /// </summary>
    public HKMercenRecruitDetail detail;
    /// <summary>
    /// 单物品界面
    /// </summary>
    public HKMercenRecruitItemDetail itemDetail;
    /// <summary>
    /// 十佣兵界面
    /// </summary>
    public HKMercenRecruitTenDetail tenDetail;


    void Awake()
    {
        UIEventListener.Get(detail.sprite_Close.gameObject).onClick += CloseMercenDetail;
    }

    void Start()
    {
        tenDetail.OnTenItemClick += OnTenItemClick;
        itemDetail.OnItemDetailClick += OnTenItemClick;
    }

    public override void OnClose()
    {
        // Lets the manager turn the mercenary window's 3D model back on before the base close
        // runs.
        HKSingletonMonoBehaviour<HKMercenGetManager>.GetInstance().OnCloseWin();
        base.OnClose();
    }

    /// <summary>
    /// 清楚招募界面
    /// </summary>
    public void ClearDetailWin()
    {
        itemDetail.gameObject.SetActive(false);
        tenDetail.gameObject.SetActive(false);
        detail.gameObject.SetActive(false);
    }

    #region 十连抽

    public void SetTenData(List<HKMercenAndItemModel> _tenList)
    {
        // Hides every panel first, so a previous single result or an open mercenary detail does
        // not stay over the ten grid.
        ClearDetailWin();
        tenDetail.SetData(_tenList);
    }

    void OnTenItemClick(HKMercenRecruitTenItem _item)
    {
        // Entries whose type is neither mercen nor item fall through with no action.
        if (_item.currData.type == HKMercenAndItemModel.recruityType.mercen)
        {
            detail.gameObject.SetActive(true);
            HideItemParticle(false);
            detail.SetData(_item.currData.mercenBaseData);
        }
        else if (_item.currData.type == HKMercenAndItemModel.recruityType.item)
        {
            GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow);
            HKUIItemInfomationWindow ipwin = win.GetComponent<HKUIItemInfomationWindow>();
            ipwin.Init(_item.currData.itemId);
        }
    }

    void CloseMercenDetail(GameObject _go)
    {
        detail.gameObject.SetActive(false);
        HideItemParticle(true);
    }

    #endregion

    /// <summary>
    /// 显示和隐藏材料
    /// </summary>
    /// <param name="b"></param>
    void HideItemParticle(bool b)
    {
        // The ten grid takes priority if both panels are active, and nothing happens when neither
        // is.
        if (tenDetail.gameObject.activeInHierarchy)
        {
            tenDetail.ShowItemParticle(b);
        }
        else if (itemDetail.gameObject.activeInHierarchy)
        {
            itemDetail.ShowItemParticle(b);
        }
    }

    #region 单招募

    /// <summary>
    /// 单招募数据/佣兵模型数据或者物品数据
    /// </summary>
    /// <param name="_data"></param>
    public void SetRecruitSingleData(HKMercenAndItemModel _data)
    {
        ClearDetailWin();
        itemDetail.SetData(_data);
    }
    #endregion
}
