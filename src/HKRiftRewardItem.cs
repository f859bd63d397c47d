/*
 * Shows one time-based reward cell, meaning its time text and reward icon. It derives one of three
 * states from the rift data's claimed ids and the current defense time.
 */
using UnityEngine;

public class HKRiftRewardItem : MonoBehaviour {
	public UILabel labelTime;
	public HKRewardItem rewardItem;
	public TableSpaceCracksTimeReward currModel;

	public void SetData(TableSpaceCracksTimeReward _table) {
		currModel = _table;
		labelTime.text = CommonTools.GetHMinByMin(_table.day_time);
		rewardItem.SetShowInfo(_table.reward_item_id, _table.reward_item_num, false, true, true);
		ChangeState();
	}

	/// <summary>
	/// The claimed check comes first, so a claimed reward stays greyed even after its time is
	/// reached. Example: day_time 30, currDefenseTime 45, not claimed gives state 1.
	/// </summary>
	public void ChangeState() {
		if (HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().receiveds.Contains(currModel.id)) {
			SetState(2);
		} else if (currModel.day_time <= HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().currDefenseTime) {
			SetState(1);
		} else {
			SetState(0);
		}
	}

	/// <summary>
	/// This is true only in the case ChangeState maps to state 1: time reached and not yet claimed.
	/// </summary>
	public bool IsReceive() {
		if (HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().receiveds.Contains(currModel.id)) {
			return false;
		}
		if (currModel.day_time <= HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().currDefenseTime) {
			return true;
		}
		return false;
	}

	public void SetState(int _type) {
		switch (_type) {
			case 0://未达到
				CommonTools.SetBlackAndWhiteSprites(rewardItem.gameObject, false);
				rewardItem.intoPar.gameObject.SetActive(false);
				break;
			case 1://已达到 未领取
				CommonTools.SetBlackAndWhiteSprites(rewardItem.gameObject, false);
				rewardItem.intoPar.gameObject.SetActive(true);
				break;
			case 2://已领取
				CommonTools.SetBlackAndWhiteSprites(rewardItem.gameObject, true);
				rewardItem.intoPar.gameObject.SetActive(false);
				break;
		}
	}

	public void HideEffect() {
		rewardItem.intoPar.gameObject.SetActive(false);
	}
}
