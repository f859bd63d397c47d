/*
 * Drives the rift details popup. SetData stores the chosen rift model, asks the server for its
 * details, fills the header item and clears both player columns, then hides the list effect and
 * shows the panel. When the reply arrives, SetPlayers fills the defense and dekaron slots, but
 * only if the reply is for the rift still on screen. The two buttons pass the header item's model
 * to the rift net-data singleton to enter as defense or as dekaron. Closing stops the header's
 * timer, hides the panel and turns the effect back on.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 裂隙派对详细信息面板
/// </summary>
public class HKRiftDetailsTips : MonoBehaviour
{
    public GameObject closeBGObj;

    public HKRiftListItem riftItem;

    public HKPlayerItem[] defensePlayers;
    public HKPlayerItem[] dekaronPlayers;
    public UIButton btnDefense;
    public UIButton btnDekaron;

    [HideInInspector]
    public RiftListItemModel currModel;

	/// <summary>
	/// Both buttons share one handler, which tells them apart through UIButton.current.
	/// </summary>
	void Start () 
    {
        UIEventListener.Get(closeBGObj).onClick += OnCloseClick;

        EventDelegate.Add(btnDefense.onClick, OnBtnClick);
        EventDelegate.Add(btnDekaron.onClick, OnBtnClick);
	}

    void OnCloseClick(GameObject go)
    {
        riftItem.StopTime();
        this.gameObject.SetActive(false);
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangDetailsEffectShow(true);
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnDefense)
        {
            HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().RiftEnterForDefense(riftItem.currModel);
        }
        else if (btn == btnDekaron)
        {
            HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().RiftEnterForDekaron(riftItem.currModel);
        }
    }

    public void SetData(RiftListItemModel _model)
    {
        currModel = _model;

        // The details request goes out before the panel is shown; the player lists are expected
        // back through SetPlayers with this rift id.
        HKRequestManager.getInstance().RiftCheckDetail(_model.id);

        riftItem.SetData(_model);
        // Null lists hide every slot, so players from the rift shown before do not stay visible
        // while the new details load.
        SetPlayers(currModel.id, null, null);

        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangDetailsEffectShow(false);
        this.gameObject.SetActive(true);
    }

    public void SetPlayers(int _riftId, List<PlayerItemModel> _defensePlayers, List<PlayerItemModel> _dekaronPlayers)
    {
        // Drops replies for any other rift; for example, a late reply for rift 3 is ignored once
        // the user has opened rift 5.
        if (currModel.id != _riftId)
            return;

        // tempNum holds the defense count. The dekaron column below is filled only when at least
        // one defender exists, so with 0 defenders every dekaron slot stays hidden.
        int tempNum = 0;
        if (_defensePlayers != null && _defensePlayers.Count > 0)
        {
            tempNum = _defensePlayers.Count;
        }
        // Slots past the list length are hidden; for example, 2 defenders and 4 slots show slots
        // 0-1 and hide 2-3. Players beyond the slot count are not shown.
        for (int i = 0; i < defensePlayers.Length; i++)
        {
            if (_defensePlayers != null && _defensePlayers.Count > i)
            {
                defensePlayers[i].SetData(_defensePlayers[i]);
                defensePlayers[i].gameObject.SetActive(true); 
            }
            else
            {
                defensePlayers[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < dekaronPlayers.Length; i++)
        {
            if (tempNum > 0 && _dekaronPlayers != null && _dekaronPlayers.Count > i)
            {
                dekaronPlayers[i].SetData(_dekaronPlayers[i]);
                dekaronPlayers[i].gameObject.SetActive(true);
            }
            else
            {
                dekaronPlayers[i].gameObject.SetActive(false);
            }
        }
    }
}
