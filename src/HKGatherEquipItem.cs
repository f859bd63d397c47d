/*
 * Renders one equipment-collection goal row and lets the player claim its reward. SetData shows
 * the goal's text and stat bonuses. In state 1 it marks the row completed; otherwise it counts how
 * many of eight equipped slots meet the goal's level and quality. The claim button is enabled only
 * at 8 of 8. Clicking records the hero's current power and sends a reward request with the goal
 * id.
 */
using UnityEngine;

public class HKGatherEquipItem : MonoBehaviour
{
	public UILabel title_label;

	public UIButton activeBtn;

	public UILabel state_label;

	public UILabel desc_label;

	public UILabel progress_label;

	public UILabel reward_label;

	private HKGatherEquipVo data;

	private void Awake()
	{
		EventDelegate.Add(this.activeBtn.onClick, new EventDelegate.Callback(this.OnBtnClick));
	}

	public void SetData(HKGatherEquipVo _data)
	{
		this.data = _data;
		// The object name is the id, plus 100000 for any nonzero state, e.g. id 3 becomes "3" in
		// state 0 and "100003" otherwise.
		base.gameObject.name = (this.data.id + ((this.data.state != 0) ? 100000 : 0)).ToString();
		this.title_label.text = this.data.name;
		this.desc_label.text = this.data.desc;
		this.reward_label.text = string.Concat(new object[]
		{
			"HP +",
			this.data.hp,
			"  ATK +",
			this.data.atk,
			"\nDEF +",
			this.data.def
		});
		if (this.data.state == 1)
		{
			this.activeBtn.gameObject.SetActive(false);
			this.state_label.enabled = true;
			this.state_label.color = new Color(0.49411765f, 0.6784314f, 0.72156864f);
			this.state_label.text = "Completed";
			this.progress_label.text = string.Empty;
		}
		else
		{
			int num = 0;
			// Positions 1 through 8 are checked. A slot counts when its item's grade_limit equals
			// the goal level exactly and its grade is at least the goal quality; empty positions
			// count as misses.
			for (int i = 1; i <= 8; i++)
			{
				HKItemDataL itemByPostion = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByPostion(i);
				if (itemByPostion != null)
				{
					if (itemByPostion.itemModel.grade_limit == this.data.level && itemByPostion.grade >= this.data.quality)
					{
						num++;
					}
				}
			}
			if (num < 8)
			{
				this.activeBtn.gameObject.SetActive(false);
				this.state_label.enabled = true;
				this.state_label.color = new Color(0.40392157f, 0.03137255f, 0.11764706f);
				this.state_label.text = "Uncomplete";
				this.progress_label.color = new Color(0.40392157f, 0.03137255f, 0.11764706f);
			}
			else
			{
				this.activeBtn.gameObject.SetActive(true);
				this.state_label.enabled = false;
				this.progress_label.color = new Color(0.49411765f, 0.6784314f, 0.72156864f);
			}
			this.progress_label.text = string.Format("({0}/8)", num);
		}
	}

	private void OnBtnClick()
	{
		// Saves the hero's power before the claim into autoPutOnEquip.beforePower, then requests
		// the reward by id cast to byte.
		HKApplicationDefine.autoPutOnEquip.beforePower = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
		HKRequestManager.getInstance().ReqGetGatherEquipReward((byte)this.data.id);
	}
}
