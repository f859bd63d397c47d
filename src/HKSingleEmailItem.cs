/*
 * Renders one mail entry: title, content, send time, and an attachment block whose height sets the
 * entry's background height. SetData fills the labels and icon, gathers currency amounts (each
 * mapped to a fixed item id) and goods into one list, and shows them through pooled HKRewardItem
 * objects in m_itemGrid. It then calls Realign, which lays out the block, sizes the click collider
 * and runs UpdateState. Clicking the collider sends ReadEmail for this mail, and Update refreshes
 * the time text every 60 frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKSingleEmailItem : MonoBehaviour
{
	public UISprite stateIcon;

	public UILabel m_timeLabel;

	public UILabel m_titleLabel;

	public UILabel m_contentLabel;

	public UILabel m_rewardLabel;

	public BoxCollider2D m_getRewardCol;

	public UISprite backgroundSp;

	public UILabel m_goldLabel;

	public UILabel m_expLabel;

	public UILabel m_diamondLabel;

	public UILabel m_guildMoneyLabel;

	public UILabel m_honorLabel;

	public UILabel m_peerageLabel;

	public GameObject rewardItemPrefab;

	public UIGrid m_itemGrid;

	public UIGrid m_treasureGrid;

	public GameObject fujianGo;

	public UILabel fujianLabel;

	public List<HKRewardItem> cacheGoodsItemList = new List<HKRewardItem>();

	public HKMailVo voData;

	public float totalHight;

	/// <summary>
	/// This is the background sprite's height, which Realign sets from the measured total.
	/// </summary>
	public int ItemHeight
	{
		get
		{
			return this.backgroundSp.height;
		}
	}

	private void Awake()
	{
		UIEventListener.Get(this.m_getRewardCol.gameObject).onClick += this.GetAward;
	}

	private void Update()
	{
		// The time text is rebuilt only every 60th frame and only once a mail is bound, so it
		// stays current without being formatted every frame.
		if (Time.frameCount % 60 == 0 && this.voData != null)
		{
			this.m_timeLabel.text = "[7eadb8]" + HKChatCutLine.ParseTime(this.voData.Date, true) + "[-]";
		}
	}

	public void SetData(HKMailVo _data)
	{
		this.voData = _data;
		this.m_timeLabel.text = HKChatCutLine.ParseTime(this.voData.Date, true);
		this.m_titleLabel.text = "[c7e8ef]" + this.voData.title + "[-]";
		this.m_contentLabel.text = "[7eadb8]" + this.voData.content + "[-]";
		// Each currency label's parent is hidden here and nothing in SetData shows it again;
		// currencies appear as reward items instead.
		this.m_goldLabel.transform.parent.gameObject.SetActive(false);
		this.m_expLabel.transform.parent.gameObject.SetActive(false);
		this.m_diamondLabel.transform.parent.gameObject.SetActive(false);
		this.m_guildMoneyLabel.transform.parent.gameObject.SetActive(false);
		this.m_honorLabel.transform.parent.gameObject.SetActive(false);
		this.m_peerageLabel.transform.parent.gameObject.SetActive(false);
		if (this.stateIcon != null)
		{
			List<string> list = new List<string>();
			list.AddRange(HKAtlasDefine.CITY_ICON);
			list.AddRange(HKAtlasDefine.COMMON_ICON);
			// The closed icon is used unless the mail is both read and its reward taken.
			HKIconManager.SetImage(this.stateIcon, list.ToArray(), (!_data.isRead || !_data.isGetReward) ? HKIconDefine.chat_main_close : HKIconDefine.chat_main_open, false);
		}
		if (this.voData.HasFujian())
		{
			if (!this.fujianGo.gameObject.activeSelf)
			{
				this.fujianGo.gameObject.SetActive(true);
			}
			List<EmailFujianItem> list2 = new List<EmailFujianItem>();
			// Each nonzero currency becomes one entry, in the order gold, diamond, honor, peerage,
			// guild money, sp, exp. Goods whose item id resolves follow, and unknown goods are
			// skipped.
			if (this.voData.gold != 0)
			{
				EmailFujianItem item = this.CreateFujianItem(1311, this.voData.gold);
				list2.Add(item);
			}
			if (this.voData.diamond != 0)
			{
				EmailFujianItem item2 = this.CreateFujianItem(1312, this.voData.diamond);
				list2.Add(item2);
			}
			if (this.voData.honor != 0)
			{
				EmailFujianItem item3 = this.CreateFujianItem(1315, this.voData.honor);
				list2.Add(item3);
			}
			if (this.voData.peerage != 0)
			{
				EmailFujianItem item4 = this.CreateFujianItem(1316, this.voData.peerage);
				list2.Add(item4);
			}
			if (this.voData.guildMoney != 0)
			{
				EmailFujianItem item5 = this.CreateFujianItem(1317, this.voData.guildMoney);
				list2.Add(item5);
			}
			if (this.voData.sp != 0)
			{
				EmailFujianItem item6 = this.CreateFujianItem(1313, this.voData.sp);
				list2.Add(item6);
			}
			if (this.voData.exp != 0)
			{
				EmailFujianItem item7 = this.CreateFujianItem(1318, this.voData.exp);
				list2.Add(item7);
			}
			if (this.voData.goodsList.Count > 0)
			{
				for (int i = 0; i < this.voData.goodsList.Count; i++)
				{
					HKItemDataBase itemDataById = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(this.voData.goodsList[i].itemId);
					if (itemDataById != null)
					{
						EmailFujianItem item8 = this.CreateFujianItem(itemDataById.id, this.voData.goodsList[i].num);
						list2.Add(item8);
					}
				}
			}
			// Entry j goes into pool slot j, so slot order matches the list built above.
			for (int j = 0; j < list2.Count; j++)
			{
				EmailFujianItem emailFujianItem = list2[j];
				this.ShowRewardItem(j, emailFujianItem.itemId, emailFujianItem.num);
			}
			this.m_itemGrid.Reposition();
			// Pool items past the current count are hidden rather than destroyed, so a later mail
			// with more attachments can reuse them.
			if (this.cacheGoodsItemList.Count > list2.Count)
			{
				for (int k = list2.Count; k < this.cacheGoodsItemList.Count; k++)
				{
					this.cacheGoodsItemList[k].gameObject.SetActive(false);
				}
			}
		}
		else if (this.fujianGo.gameObject.activeSelf)
		{
			this.fujianGo.gameObject.SetActive(false);
		}
		this.Realign();
	}

	private EmailFujianItem CreateFujianItem(int id, int num)
	{
		return new EmailFujianItem
		{
			itemId = id,
			num = num
		};
	}

	private void Realign()
	{
		// The height runs from the top to the bottom of the content label plus a 20 margin; for
		// example, content at y = -80 with height 60 gives 160.
		this.totalHight = Mathf.Abs(this.m_contentLabel.transform.localPosition.y) + (float)this.m_contentLabel.height + 20f;
		if (this.voData.HasFujian())
		{
			// The attachment block starts right below the content, at y = -160 in that example.
			// Its grid origin sits half a cell height below the attachment label's offset.
			this.fujianGo.transform.localPosition = new Vector3(this.fujianGo.transform.localPosition.x, this.totalHight * -1f, this.fujianGo.transform.localPosition.y);
			float num = Mathf.Abs(this.fujianLabel.transform.localPosition.y) + this.m_itemGrid.cellHeight * 0.5f;
			this.m_itemGrid.transform.localPosition = new Vector3(this.m_itemGrid.transform.localPosition.x, num * -1f, this.m_itemGrid.transform.localPosition.y);
			// Grid height is rows times cellHeight; for example, 5 children with maxPerLine 4 and
			// cellHeight 100 gives 2 rows and 200. The 1070-wide collider is centered at -100, so
			// it hangs down from the grid origin over that area.
			float num2 = (float)Mathf.CeilToInt((float)this.m_itemGrid.GetChildList().Count / (float)this.m_itemGrid.maxPerLine) * this.m_itemGrid.cellHeight;
			this.m_getRewardCol.size = new Vector2(1070f, num2);
			this.m_getRewardCol.center = new Vector2(0f, num2 * -0.5f);
			// A non-empty grid adds a 20 margin and 20 more is always added, so the example grows
			// by 240 to a total of 400.
			if (num2 > 0f)
			{
				num2 += 20f;
			}
			this.totalHight += num2 + 20f;
			this.UpdateState();
		}
		this.backgroundSp.height = Mathf.CeilToInt(this.totalHight);
	}

	public void UpdateState()
	{
		List<UISprite> list = NGUITools.FindInChildren<UISprite>(this.m_itemGrid.gameObject);
		List<UILabel> list2 = NGUITools.FindInChildren<UILabel>(this.m_itemGrid.gameObject);
		List<UISprite> list3 = NGUITools.FindInChildren<UISprite>(this.m_treasureGrid.gameObject);
		List<UILabel> list4 = NGUITools.FindInChildren<UILabel>(this.m_treasureGrid.gameObject);
		// Before the reward is taken, the collider accepts clicks and icons and labels keep their
		// normal colors. Afterwards the collider is disabled and everything in both grids is
		// tinted black or gray.
		if (!this.voData.isGetReward)
		{
			this.m_rewardLabel.text = "Touch to receive";
			this.m_getRewardCol.enabled = true;
			for (int i = 0; i < list.Count; i++)
			{
				list[i].color = Color.white;
			}
			for (int j = 0; j < list3.Count; j++)
			{
				list3[j].color = Color.white;
			}
			for (int k = 0; k < list2.Count; k++)
			{
				list2[k].color = new Color(0.78039217f, 0.9098039f, 0.9372549f);
			}
			for (int l = 0; l < list4.Count; l++)
			{
				list4[l].color = new Color(0.18431373f, 0.8627451f, 0.8392157f);
			}
		}
		else
		{
			this.m_rewardLabel.text = "Received";
			this.m_getRewardCol.enabled = false;
			for (int m = 0; m < list.Count; m++)
			{
				list[m].color = Color.black;
			}
			for (int n = 0; n < list3.Count; n++)
			{
				list3[n].color = Color.black;
			}
			for (int num = 0; num < list2.Count; num++)
			{
				list2[num].color = Color.gray;
			}
			for (int num2 = 0; num2 < list4.Count; num2++)
			{
				list4[num2].color = Color.gray;
			}
		}
	}

	private void ShowRewardItem(int _index, int _itemId, int _itemIconNum)
	{
		HKRewardItem hKRewardItem;
		// Slot _index reuses the pooled item at that index. Past the pool's end, a new item is
		// instantiated under m_itemGrid and appended, so the pool only grows.
		if (this.cacheGoodsItemList.Count > _index)
		{
			hKRewardItem = this.cacheGoodsItemList[_index];
			hKRewardItem.gameObject.SetActive(true);
		}
		else
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(this.rewardItemPrefab) as GameObject;
			gameObject.transform.parent = this.m_itemGrid.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			gameObject.gameObject.SetActive(true);
			hKRewardItem = gameObject.GetComponent<HKRewardItem>();
			this.cacheGoodsItemList.Add(hKRewardItem);
		}
		if (!hKRewardItem.gameObject.activeSelf)
		{
			hKRewardItem.gameObject.SetActive(true);
		}
		// Objects are named 5 + index, so index 0 becomes "5".
		hKRewardItem.gameObject.name = (5 + _index).ToString();
		hKRewardItem.SetShowInfo(_itemId, _itemIconNum, false, true, true);
	}

	private void GetAward(GameObject go)
	{
		// Only plays a sound and sends ReadEmail; this item's display stays as it is here.
		HKAudioCommon.playOk();
		HKRequestManager.getInstance().ReadEmail(this.voData.mail_id);
	}
}
