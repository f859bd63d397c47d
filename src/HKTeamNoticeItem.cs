/*
 * Shows one team-up invitation as a list row and adds a timeout poll. SetData stores the invite
 * and lets ChangeState choose between the buttons and the notice text. While enableState is true,
 * Update checks every fifth frame whether Time.time has passed the invite's validity, and if so
 * marks it failed. Clicks call TeamSendInvite with 1 for agree and 0 for reject. Reject also marks
 * the invite forbidden first, so its buttons hide at once.
 */
using UnityEngine;

public class HKTeamNoticeItem : BaseListItem
{
	public UILabel titleLabel;

	public UILabel gsLabel;

	public UILabel subTitleLabel;

	public UILabel inviteTimeLabel;

	public UILabel timeOutLabel;

	public UIButton agreeBtn;

	public UIButton rejectBtn;

	[HideInInspector]
	public HKTeamInviteVo voData;

	public bool isBad = false;

	public bool enableState = false;
	

	private void Awake()
	{
		EventDelegate.Add(this.agreeBtn.onClick, new EventDelegate.Callback(this.OnBtnClick));
		EventDelegate.Add(this.rejectBtn.onClick, new EventDelegate.Callback(this.OnBtnClick));
	}

	private void Update()
	{
		// Time.time counts seconds since startup, so validity has to use that clock; for example,
		// validity 120 fails the invite on the first checked frame after 120 s.
		if (this.enableState && Time.frameCount % 5 == 0 && Time.time > this.voData.validity)
		{
			this.voData.isFail = true;
			this.ChangeState();
		}
	}

	public override void OnSetItemData(int index, object obj)
	{
		base.OnSetItemData(index, obj);
		this.SetData(obj as HKTeamInviteVo);
	}

	public void SetData(HKTeamInviteVo _voData)
	{
		this.voData = _voData;
		if (this.voData == null)
		{
			return;
		}
		this.ChangeState();
		this.titleLabel.text = "[c7e8ef]" + this.voData.leader_name + string.Format("[7eadb8]Lv.[-][c7e8ef]{0}[-]", this.voData.leader_lv) + "[-]";
		this.subTitleLabel.text = "[7eadb8]" + this.voData.subTitle + "[-]";
		this.gsLabel.text = this.voData.leader_gs + string.Empty;
	}

	private void ChangeState()
	{
		// Buttons show only while the invite is neither failed nor forbidden, and the declined
		// text takes precedence over the timeout text.
		bool flag = !this.voData.isFail && !this.voData.isForbidden;
		this.timeOutLabel.enabled = !flag;
		this.agreeBtn.gameObject.SetActive(flag);
		this.rejectBtn.gameObject.SetActive(flag);
		if (this.timeOutLabel.enabled)
		{
			if (this.voData.isForbidden)
			{
				this.timeOutLabel.text = "You have decline the Team-up request";
			}
			else
			{
				this.timeOutLabel.text = "Request overtime";
			}
		}
	}

	private void OnBtnClick()
	{
		UIButton uIButton = UIButton.current;
		if (uIButton == this.agreeBtn)
		{
			// Agree changes no local flags, so the buttons stay as they are after this call.
			HKRequestManager.getInstance().TeamSendInvite(1, this.voData.team_Id, this.voData.team_Type, this.voData.sender_id);
		}
		else if (uIButton == this.rejectBtn)
		{
			this.voData.isForbidden = true;
			this.ChangeState();
			HKRequestManager.getInstance().TeamSendInvite(0, this.voData.team_Id, this.voData.team_Type, this.voData.sender_id);
		}
	}
}
