using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A friends-list row whose visible buttons and labels depend on the tab style of its HKFriendVo;
/// every case of SetData sets the state of each optional widget, so a reused row keeps nothing from
/// an earlier tab.
/// </summary>
public class HKFriendItem : BaseListItem
{
	public UISprite headIcon;
	public UILabel levelLabel;
	public UILabel nameLabel;
	public UISprite retunSpIcon;
	public UILabel gsLabel;
	public UILabel peerageLabel;
	public UILabel guildLabel;
	public UILabel lastTimeLabel;
	public UILabel giveSpLabel;
	public UIButton giveSpBtn;
	public UIButton returnSpBtn;
	public UIButton unForbiddenBtn;
	public UIButton refuseBtn;
	public UIButton acceptBtn;
	public UIButton makingFriendBtn;
	public UILabel makingFriendLabel;
	public HKUIKeyValueUnit VipLv;
	public HKFriendVo voData;
	public HKFriendVo.Tab_Style tabStyle;

	
	/// <summary>
	/// Every button shares one handler, which tells them apart through UIButton.current; buttons
	/// left unassigned in the prefab are skipped.
	/// </summary>
	private void Awake()
	{
		if (unForbiddenBtn != null)
		{
			EventDelegate.Add(unForbiddenBtn.onClick, OnBtnClick);
		}
		if (refuseBtn != null)
		{
			EventDelegate.Add(refuseBtn.onClick, OnBtnClick);
		}
		if (acceptBtn != null)
		{
			EventDelegate.Add(acceptBtn.onClick, OnBtnClick);
		}
		if (makingFriendBtn != null)
		{
			EventDelegate.Add(makingFriendBtn.onClick, OnBtnClick);
		}
		if (returnSpBtn != null)
		{
			EventDelegate.Add(returnSpBtn.onClick, OnBtnClick);
		}
		if (giveSpBtn != null)
		{
			EventDelegate.Add(giveSpBtn.onClick, OnBtnClick);
		}
	}

	private void Update()
	{
		// Only offline friends on the Friend tab refresh their last-seen text, once every 60
		// frames (about once a second at 60 fps), so the relative time keeps ageing while the row
		// stays visible.
		if (voData != null && !voData.onLine && Time.frameCount % 60 == 0 && tabStyle == HKFriendVo.Tab_Style.Friend)
		{
			lastTimeLabel.text = "[7eadb8]" + HKChatCutLine.ParseTime(voData.Date, false) + "[-]";
		}
	}

	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		List<int> list = new List<int>();
		list.Add(voData.player_id);
		if (current == giveSpBtn || current == returnSpBtn)
		{
			// A daily count of zero blocks both giving and returning energy; the per-friend limit
			// is checked only after that.
			if (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().give_sp_count == 0)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("fUnable to gift energy anymore.", false);
				return;
			}
			if (voData.give_him_sp_limit == 0)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have sent energy to that friend.", false);
				// The energy request goes out before the local counter drops, and SetData redraws
				// the row so the buttons reflect the new limit without waiting for a server reply.
				return;
			}
			HKRequestManager.getInstance().ReqGiveSpById(voData.player_id);
			voData.give_him_sp_limit--;
			SetData(voData);
		}
		else if (current == unForbiddenBtn)
		{
			// The block is lifted only after confirmation, in UnForbiddenConfirm.
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(UnForbiddenConfirm, "Confirm cancel Banned?", null, "cancel", "confirm", NGUIText.Alignment.Center, false);
		}
		else if (current == refuseBtn)
		{
			// The first argument picks the answer: 0 refuses the request and 1 accepts it, each
			// for the single player id in the list.
			HKRequestManager.getInstance().ReqMakingFriendHandler(0, list);
		}
		else if (current == acceptBtn)
		{
			// The friend count is read from the local dictionary, so accepting is refused once it
			// reaches social_friend_limit; for example, with a limit of 50 and 50 friends, nothing
			// is sent.
			if (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().friendsDict.Count >= HKGameParam.social_friend_limit)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have reached your friend limit.", false);
				return;
			}
			HKRequestManager.getInstance().ReqMakingFriendHandler(1, list);
		}
		else if (current == makingFriendBtn)
		{
			HKRequestManager.getInstance().ReqMakingFriendByID(list);
			// The button is hidden as soon as the request is sent, and the label takes its place,
			// so the same row cannot send a second request.
			NGUITools.SetActive(makingFriendBtn.gameObject, false);
			if (makingFriendLabel != null)
			{
				makingFriendLabel.enabled = true;
			}
		}
	}

	private void UnForbiddenConfirm(bool _result, object _obj)
	{
		if (_result)
		{
			HKRequestManager.getInstance().ReqDeleteForbiddenById(voData.player_id);
		}
	}

	public override void OnSetItemData(int index, object obj)
	{
		base.OnSetItemData(index, obj);
		SetData(obj as HKFriendVo);
	}

	/// <summary>
	/// Expects a non-null item, because tabStyle is read from it at once.
	/// </summary>
	public void SetData(HKFriendVo _vo)
	{
		voData = _vo;
		tabStyle = voData.tabStyle;
		HKIconManager.SetImage(headIcon, HKAtlasDefine.COMMON_ICON, HKIconDefine.getHeadIconByOcc((int)voData.player_job), false);
		levelLabel.text = voData.player_level + string.Empty;
		nameLabel.text = voData.player_name;
		gsLabel.text = voData.player_gs + string.Empty;
		guildLabel.text = ((string.IsNullOrEmpty(voData.player_guild_name) == true) ? "No" : voData.player_guild_name);
		peerageLabel.text = voData.PeerageName;
		// VIP level 0 hides the badge instead of showing "0".
		if (voData.player_vip_level == 0)
		{
			VipLv.gameObject.SetActive(false);
		}
		else
		{
			VipLv.gameObject.SetActive(true);
			VipLv.SetValue(voData.player_vip_level.ToString());
		}
		// The return icon is hidden first and only the Friend tab turns it back on, shown when the
		// friend has sent energy.
		if (retunSpIcon != null)
		{
			retunSpIcon.enabled = false;
		}
		switch (tabStyle)
		{
		case HKFriendVo.Tab_Style.Friend:
		{
			if (lastTimeLabel != null)
			{
				lastTimeLabel.enabled = true;
				lastTimeLabel.text = "[7eadb8]" + ((!voData.onLine) ? HKChatCutLine.ParseTime(voData.Date, false) : "Online") + "[-]";
			}
			// With gifts left for this friend, the row shows Return if the friend has already sent
			// energy and Give if not; the buttons are disabled rather than hidden once the daily
			// count runs out.
			if (voData.give_him_sp_limit > 0)
			{
				if (giveSpLabel != null)
				{
					giveSpLabel.enabled = false;
				}
				if (voData.receive_sp_count == 0)
				{
					if (giveSpBtn != null)
					{
						NGUITools.SetActive(giveSpBtn.gameObject, true);
					}
					if (returnSpBtn != null)
					{
						NGUITools.SetActive(returnSpBtn.gameObject, false);
					}
				}
				else
				{
					if (returnSpBtn != null)
					{
						NGUITools.SetActive(returnSpBtn.gameObject, true);
					}
					if (giveSpBtn != null)
					{
						NGUITools.SetActive(giveSpBtn.gameObject, false);
					}
				}
				if (giveSpBtn != null)
				{
					giveSpBtn.isEnabled = (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().give_sp_count > 0);
				}
				if (returnSpBtn != null)
				{
					returnSpBtn.isEnabled = (HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().give_sp_count > 0);
				}
			}
			else
			{
				// The sent label shows only at exactly zero; a negative limit hides both the label
				// and the buttons.
				if (voData.give_him_sp_limit == 0)
				{
					if (giveSpLabel != null)
					{
						giveSpLabel.enabled = true;
					}
				}
				else if (giveSpLabel != null)
				{
					giveSpLabel.enabled = false;
				}
				if (giveSpBtn != null)
				{
					NGUITools.SetActive(giveSpBtn.gameObject, false);
				}
				if (returnSpBtn != null)
				{
					NGUITools.SetActive(returnSpBtn.gameObject, false);
				}
			}
			if (retunSpIcon != null)
			{
				retunSpIcon.enabled = voData.receive_sp_count > 0;
			}
			if (makingFriendLabel != null)
			{
				makingFriendLabel.enabled = false;
			}
			if (unForbiddenBtn != null)
			{
				NGUITools.SetActive(unForbiddenBtn.gameObject, false);
			}
			if (acceptBtn != null)
			{
				NGUITools.SetActive(acceptBtn.gameObject, false);
			}
			if (refuseBtn != null)
			{
				NGUITools.SetActive(refuseBtn.gameObject, false);
			}
			if (makingFriendBtn != null)
			{
				NGUITools.SetActive(makingFriendBtn.gameObject, false);
			}
			break;
		}
		case HKFriendVo.Tab_Style.Forbidden:
			if (unForbiddenBtn != null)
			{
				NGUITools.SetActive(unForbiddenBtn.gameObject, true);
			}
			if (makingFriendLabel != null)
			{
				makingFriendLabel.enabled = false;
			}
			if (lastTimeLabel != null)
			{
				lastTimeLabel.enabled = false;
			}
			if (giveSpLabel != null)
			{
				giveSpLabel.enabled = false;
			}
			if (giveSpBtn != null)
			{
				NGUITools.SetActive(giveSpBtn.gameObject, false);
			}
			if (returnSpBtn != null)
			{
				NGUITools.SetActive(returnSpBtn.gameObject, false);
			}
			if (acceptBtn != null)
			{
				NGUITools.SetActive(acceptBtn.gameObject, false);
			}
			if (refuseBtn != null)
			{
				NGUITools.SetActive(refuseBtn.gameObject, false);
			}
			if (makingFriendBtn != null)
			{
				NGUITools.SetActive(makingFriendBtn.gameObject, false);
			}
			break;
		case HKFriendVo.Tab_Style.MakingFriends:
			if (acceptBtn != null)
			{
				NGUITools.SetActive(acceptBtn.gameObject, true);
			}
			if (refuseBtn != null)
			{
				NGUITools.SetActive(refuseBtn.gameObject, true);
			}
			if (lastTimeLabel != null)
			{
				lastTimeLabel.enabled = false;
			}
			if (makingFriendLabel != null)
			{
				makingFriendLabel.enabled = false;
			}
			if (unForbiddenBtn != null)
			{
				NGUITools.SetActive(unForbiddenBtn.gameObject, false);
			}
			if (giveSpBtn != null)
			{
				NGUITools.SetActive(giveSpBtn.gameObject, false);
			}
			if (returnSpBtn != null)
			{
				NGUITools.SetActive(returnSpBtn.gameObject, false);
			}
			if (giveSpLabel != null)
			{
				giveSpLabel.enabled = false;
			}
			if (makingFriendBtn != null)
			{
				NGUITools.SetActive(makingFriendBtn.gameObject, false);
			}
			break;
		case HKFriendVo.Tab_Style.FilterList:
			if (makingFriendBtn != null)
			{
				NGUITools.SetActive(makingFriendBtn.gameObject, true);
			}
			if (acceptBtn != null)
			{
				NGUITools.SetActive(acceptBtn.gameObject, false);
			}
			if (refuseBtn != null)
			{
				NGUITools.SetActive(refuseBtn.gameObject, false);
			}
			if (lastTimeLabel != null)
			{
				lastTimeLabel.enabled = false;
			}
			if (makingFriendLabel != null)
			{
				makingFriendLabel.enabled = false;
			}
			if (unForbiddenBtn != null)
			{
				NGUITools.SetActive(unForbiddenBtn.gameObject, false);
			}
			if (giveSpBtn != null)
			{
				NGUITools.SetActive(giveSpBtn.gameObject, false);
			}
			if (returnSpBtn != null)
			{
				NGUITools.SetActive(returnSpBtn.gameObject, false);
			}
			if (giveSpLabel != null)
			{
				giveSpLabel.enabled = false;
			}
			break;
		}
	}

	private void OnClick()
	{
		if (onItemClick != null)
		{
			onItemClick(this);
		}
	}
}
