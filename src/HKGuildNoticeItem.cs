/*
 * Shows one guild invitation as a list row and sends the player's answer. OnSetItemData passes the
 * bound object to SetData, which stores the invite, lets ChangeState pick between the buttons and
 * the notice label, and fills the labels with NGUI color markup. Both buttons share OnBtnClick,
 * which tells them apart through UIButton.current. Agree disables itself and sends reply code 0.
 * Reject marks the invite forbidden, hides both buttons and sends reply code 1.
 */
using UnityEngine;

public class HKGuildNoticeItem : BaseListItem
{
	public UILabel titleLabel;

	public UILabel gsLabel;

	public UILabel subTitleLabel;

	public UILabel inviteTimeLabel;

	public UILabel timeOutLabel;

	public UIButton agreeBtn;

	public UIButton rejectBtn;

	[HideInInspector]
	public HKGuildInviteVo voData;

	public bool isBad = false;
	

	private void Awake()
	{
		EventDelegate.Add(this.agreeBtn.onClick, new EventDelegate.Callback(this.OnBtnClick));
		EventDelegate.Add(this.rejectBtn.onClick, new EventDelegate.Callback(this.OnBtnClick));
	}

	public override void OnSetItemData(int index, object obj)
	{
		base.OnSetItemData(index, obj);
		this.SetData(obj as HKGuildInviteVo);
	}

	public void SetData(HKGuildInviteVo _voData)
	{
		this.voData = _voData;
		// A null invite leaves the row's labels and buttons as they were.
		if (this.voData == null)
		{
			return;
		}
		this.ChangeState();
		this.titleLabel.text = "[c7e8ef]" + this.voData.sendInviteHeroName + string.Format("[7eadb8]Lv.[-][c7e8ef]{0}[-]", this.voData.sendInviteHeroLv) + "[-]";
		this.subTitleLabel.text = "[7eadb8]" + this.voData.subTitle + "[-]";
		this.gsLabel.text = this.voData.sendInviteHeroGs + string.Empty;
		this.agreeBtn.isEnabled = true;
	}

	private void ChangeState()
	{
		// Buttons show only while the invite is neither failed nor forbidden. Otherwise the notice
		// label shows, and the declined text takes precedence over the timeout text.
		bool flag = !this.voData.isFail && !this.voData.isForbidden;
		this.timeOutLabel.enabled = !flag;
		this.agreeBtn.gameObject.SetActive(flag);
		this.rejectBtn.gameObject.SetActive(flag);
		if (this.timeOutLabel.enabled)
		{
			if (this.voData.isForbidden)
			{
				this.timeOutLabel.text = "You have decline the request";
			}
			else
			{
				this.timeOutLabel.text = "Request overtime";
			}
		}
	}

	private void OnBtnClick()
	{
		// An invite that is already closed gets its hidden-button state applied again, and
		// execution still continues to the button checks below.
		if (this.voData.isForbidden || this.voData.isFail)
		{
			this.ChangeState();
		}
		UIButton uIButton = UIButton.current;
		if (uIButton == this.agreeBtn)
		{
			this.agreeBtn.isEnabled = false;
			HKRequestManager.getInstance().GuildReplyInvite(this.voData.guildId, this.voData.sender_id, 0);
		}
		else if (uIButton == this.rejectBtn)
		{
			this.voData.isForbidden = true;
			this.ChangeState();
			HKRequestManager.getInstance().GuildReplyInvite(this.voData.guildId, this.voData.sender_id, 1);
		}
	}
}
