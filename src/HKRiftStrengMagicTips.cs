using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens the buff list filled from the rift data and wires each cell's click delegates. A gold
/// click buys goldBuffId and a diamond click buys diamondBuffId. Closing hides the panel and
/// reopens JoyPanel.
/// </summary>
public class HKRiftStrengMagicTips : MonoBehaviour {

	public AdvenceListContent m_wrap;
	public GameObject closeBGObj;

	void Start() {
		UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
	}

	private void OnCloseClick(GameObject go) {
		gameObject.SetActive(false);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
	}

	public void SetData() {
		gameObject.SetActive(true);
		List<RiftStrengMagicItemModel> listData = HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().GetStrengMagicList();
		// The wrap takes object entries, so each model is cast to object.
		m_wrap.setData(listData.ConvertAll<object>((RiftStrengMagicItemModel l) => { return l; }));
		// Wiring runs after setData on each open, so every pooled cell sends clicks here.
		List<BaseListItem> itemList = m_wrap.getItemList();
		for (int i = 0, max = itemList.Count; i < max; i++) {
			HKRiftStrengMagicItem itemEvent = itemList[i] as HKRiftStrengMagicItem;
			itemEvent.OnGoldAddClick = OnGoldAddClick;
			itemEvent.OnDiamondAddClick = OnDiamondAddClick;
		}
	}

	void OnGoldAddClick(RiftStrengMagicItemModel model) {
		HKRequestManager.getInstance().RiftBuyBuff(model.goldBuffId);
	}

	void OnDiamondAddClick(RiftStrengMagicItemModel model) {
		HKRequestManager.getInstance().RiftBuyBuff(model.diamondBuffId);
	}
}
