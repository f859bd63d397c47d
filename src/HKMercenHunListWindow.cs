/*
 * Shows the player's mercenary souls as a selectable list inside either the mercenary detail view
 * or the guild donation window. OnOpen lays out the controls by HKMercenHunListManager.comeFrome.
 * SetData clears the shared selection, loads soul models from HKMercenNetData, sorts them and
 * hands them to the wrap content. In detail mode the first row is selected at once and each pick
 * broadcasts an event to open the right-hand view; in guild mode the confirm button stores the
 * pick as the donation material. Button and mask clicks broadcast the close event with the current
 * source.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class HKMercenHunListWindow : HKUIWindowBase {
    public AdvenceListContent m_wrap;
    public UIButton backBtn;
    public GameObject cutLine;

    public GameObject hideLine;
    public GameObject rightMask;
    public UIButton okBtn;
    /// <summary>
    /// Set to true in both OnOpen cases, so OnOpen leaves the list single-select.
    /// </summary>
    private bool singleMode = true;

    private void Awake()
    {
        EventDelegate.Add(backBtn.onClick, OnBtnClick);
        EventDelegate.Add(okBtn.onClick, OnBtnClick);
        UIEventListener.Get(hideLine).onClick += OnMaskClick;
        UIEventListener.Get(rightMask).onClick += OnMaskClick;
        // Row clicks from the wrap content arrive as BaseListItem and are cast to HKMercenHunItem
        // in OnItemClick.
        m_wrap.onItemClick += OnItemClick;
    }

    public override void OnOpen() {
        switch (HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().comeFrome) {
            case HKMercenHunListManager.ComFrome.MercenDetailWin:
                cutLine.SetActive(true);
                hideLine.SetActive(false);
                rightMask.SetActive(false);
                okBtn.gameObject.SetActive(false);
                backBtn.gameObject.SetActive(false);
                singleMode = true;
                break;
            case HKMercenHunListManager.ComFrome.GuildMercenWin:
                cutLine.SetActive(false);
                hideLine.SetActive(true);
                rightMask.SetActive(true);
                okBtn.gameObject.SetActive(true);
                backBtn.gameObject.SetActive(true);
                singleMode = true;
                break;
        }
        SetData();
        base.OnOpen();
    }

    private void OnBtnClick() {
        var uiButton = UIButton.current;
        var comFrom = HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().comeFrome;
        if (uiButton == okBtn) {
            HKAudio.Play("Sound_UI_Button_Confirm");
            switch (comFrom) {
                case HKMercenHunListManager.ComFrome.MercenDetailWin:
                    break;
                case HKMercenHunListManager.ComFrome.GuildMercenWin:
                    // The old material is dropped before the empty check, so confirming with
                    // nothing selected leaves materialList empty and returns before the close
                    // broadcast.
                    HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().materialList.Clear();
                    if (HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Count == 0) {
                        return;
                    }
                    HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().materialList.Add(HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList[0]);
                    HKEventSystem.getInstance().broadcastEvent(HKEvent.ON_GUILD_MAIN_ANNEX_VIEW_UPDATE, comFrom);

                    break;
                default:
                    break;
            }
        }
        else if (uiButton == backBtn) {
        }

        // Both buttons, and the detail-mode confirm, end in the same close broadcast.
        OnMaskClick(null);
    }

    private void OnMaskClick(GameObject go) {
        //隐藏
        HKEventSystem.getInstance().broadcastEvent(HKEvent.ON_CLOSE_MERCEN_HUNTVIEW, HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().comeFrome);
    }

    public void SetData() {
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Clear();
        //材料数据
        var dataList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunItemModels();
        SetDataList(dataList);
    }

    public void SetDataList(List<MercenHunItemModel> _dataList) {
        var comFrom = HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().comeFrome;
        // Each OrderBy starts a new stable sort, so the last key is primary and earlier ones break
        // ties. In detail mode souls with currNum above needNum come first, then higher grade,
        // then lower id; guild mode drops the first key. E.g. equal grades with ids 5 and 3 list 3
        // first.
        if (_dataList.Count > 1) {
            _dataList = comFrom == HKMercenHunListManager.ComFrome.MercenDetailWin ? 
                _dataList.OrderBy(l => l.mercenModel.id).OrderByDescending(l=>l.mercenModel.grade).OrderByDescending(l=>l.currNum>l.needNum).ToList()
                :
                _dataList.OrderBy(l => l.mercenModel.id).OrderByDescending(l=>l.mercenModel.grade).ToList();
        }
        m_wrap.setData(_dataList.ConvertAll(l => (object) l));
        // Row 0 is picked automatically only in detail mode.
        var _baseItem = m_wrap.GetItem(0);
        if (comFrom == HKMercenHunListManager.ComFrome.MercenDetailWin) {
            OnItemClick(_baseItem);    
        } 
    }

    /// <summary>
    /// In single mode with a selection already present, clicking the selected row again does
    /// nothing; another row replaces the old one, whose row is redrawn to drop its frame. The
    /// clicked row is then framed and added to the shared list. In detail mode its data is also
    /// broadcast to open the right-hand view.
    /// </summary>
    private void OnItemClick(BaseListItem _baseItem) {
        var mercenHunItem = _baseItem as HKMercenHunItem;
        HKAudio.Play("Sound_UI_Item_Selected");
        if (singleMode) {
            if (HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Count != 0) {
                if (HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Contains(mercenHunItem.currData))
                    return;
                if (HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Count > 0) {
                    var _baseData = HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList[0];
                    HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Clear();
                    m_wrap.RefReshItem(_baseData);
                }
                HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Add(mercenHunItem.currData);
                m_wrap.RefReshItem(HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList[0]);
            }
        }
        else {
            //多个模式不做限制
        }
        mercenHunItem.SetSelectState(true);
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Add(mercenHunItem.currData);
        var comFrom = HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().comeFrome;
        if (comFrom == HKMercenHunListManager.ComFrome.MercenDetailWin) {
            HKEventSystem.getInstance().broadcastEvent(HKEvent.ON_OPEN_MERCENMAIN_RIGHTVIEW, mercenHunItem.currData);
        }
    }

    /// <summary>
    /// Redraws only the first row whose itemId matches; no match leaves the list unchanged.
    /// </summary>
    public void UpdateItem(int id) {
        List<object> dataList = m_wrap.GetDataList();
        for (int i = 0, count = dataList.Count; i < count; i++) {
            MercenHunItemModel data = dataList[i] as MercenHunItemModel;
            if (data.itemId == id) {
                m_wrap.RefReshItem(data);
                break;
            }
        }
    }

    /// <summary>
    /// After removing the matching model from the wrap's list, SetData rebuilds everything from
    /// HKMercenNetData, which also clears the selection.
    /// </summary>
    public void DeleteItem(int id) {
        List<object> dataList = m_wrap.GetDataList();
        MercenHunItemModel item = null;
        bool isFind = false;
        for (int i = 0, length = dataList.Count; i < length; i++) {
            item = dataList[i] as MercenHunItemModel;
            if (item.itemId == id) {
                isFind = true;
                break;
            }
        }
        if (isFind && item!=null) {
            dataList.Remove(item);
            SetData();
        }
    }
}
