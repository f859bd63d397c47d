/*
 * Provides two plain data holders for guild team progress and records, and the panel for resetting
 * the guild boss progress. SetData sends a query, applies the rank rules to the controls and
 * clears any selection. Clicking the left or right option selects a Normal or Super reset, and
 * clicking it again deselects it. Yes hands the selection to HKGuildNetData.RequestResetLevel, and
 * when the reply arrives HKGuildNetData calls ResetLevelBack to refresh the labels and the Yes
 * button.
 */
using UnityEngine;

public class GuildTeamCurrProgressModel
{
    public int currLevel = 0;
    public int monsterDeadNum = 0;
    public int hpMax = 0;
    public int hpHurt = 0;
}

public class GuildTeamRecordItem
{
    public int ranking = 0;
    public int job = 0;
    public string name;
    public int level = 0;
    public int fightNum = 0;
    public int hurt = 0;
}

public class HKGuildResetLevelTips : MonoBehaviour
{
    public GameObject tipsClose;
    public GameObject left;
    public GameObject right;

    public UILabel label_leftDesc;
    public UILabel label_reghtDesc;
    public UILabel labelGuildExp;
    public UILabel labelDaimond;

    public UIToggle toggle_Left;
    public UIToggle toggle_Right;

    public UISprite sprite_Select;

    public UILabel label_MaxLevel;
    public UILabel label_ResetType;

    public UIButton btnYes;

    //检查不到达的
    public UILabel labelNoChange;

    /// <summary>
    /// Starts as None and is cleared again by every SetData, so a reset always needs a fresh
    /// choice.
    /// </summary>
    public CommonTools.GuildBossResetLevelType currSelectType = CommonTools.GuildBossResetLevelType.None;
    void Start()
    {
        // The Yes button uses an NGUI click delegate, and the close and option objects share one
        // listener that dispatches on the clicked object.
        EventDelegate.Add(btnYes.onClick, OnBtnClick);
        UIEventListener.Get(tipsClose).onClick += OnObjClose;
        UIEventListener.Get(left).onClick += OnObjClose;
        UIEventListener.Get(right).onClick += OnObjClose;
    }

    private void OnBtnClick()
    {
        UIButton clickObj = UIButton.current;

        // Reacts only when the current NGUI button is Yes.
        if (btnYes == clickObj)
        {
            HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().RequestResetLevel(currSelectType); 
        }
    }

    public void ResetLevelBack()
    {
        // Without rank 1 or higher, Yes is hidden and nothing else is refreshed.
        bool isAbleReset = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildResetTeamLevel();
        if (!isAbleReset)
        {
            btnYes.gameObject.SetActive(false);
            return;
        }

        SetResetType();
        CommonTools.GuildBossResetLevelType guildBossLevelReset = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currGuildBossLevelType;
        if (guildBossLevelReset == CommonTools.GuildBossResetLevelType.None)
        {
            btnYes.gameObject.SetActive(true);
        }
        else
        {
            btnYes.gameObject.SetActive(currSelectType == guildBossLevelReset);  
        }

        // Sets the final Yes visibility: shown with no reset recorded, shown after a normal reset
        // unless Normal is selected, and hidden after a super reset.
        switch (guildBossLevelReset)
        {
            case CommonTools.GuildBossResetLevelType.None:
                btnYes.gameObject.SetActive(true);
                break;
            case CommonTools.GuildBossResetLevelType.Normal:
                {
                    btnYes.gameObject.SetActive(currSelectType == guildBossLevelReset ? false : true); 
                }
                break;
            case CommonTools.GuildBossResetLevelType.Super:
                btnYes.gameObject.SetActive(false);
                break;
        }
    }

    //界面关闭操作
    private void OnObjClose(GameObject go)
    {
        if (go == tipsClose)
        {
            gameObject.SetActive(false);

            // Hiding the panel also broadcasts event 1117 with 1.
            HKEventSystem.getInstance().broadcastEvent(1117, 1);
        }
        else if (go == left)
        {
            //普通的
            SetSelect(CommonTools.GuildBossResetLevelType.Normal);
        }
        else if (go == right)
        {
            SetSelect(CommonTools.GuildBossResetLevelType.Super);
        }
    }

    public void SetData()
    {
        labelNoChange.text = string.Format("Only player with job{0}and above can operate this",HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetPlaceByType(1));

        // Sends the state query with code 1, then applies the rank rules to Yes, the rank label
        // and the option colliders.
        HKRequestManager.getInstance().GuildBossResetTeamLevel(1, 0);
        ChangeStateByRoot();//报文回来，检测是否达到条件

        // Passing None always clears the selection, whatever was chosen before.
        SetSelect(CommonTools.GuildBossResetLevelType.None); // 强制重选选择
        SetResetType(); //当前已经重置的类型

        int currHistoryMaxLevel = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildHistoryMaxLevel;
        label_MaxLevel.text = string.Format("[7eadb8]Last Clear Stage: Stage  [2fdcd6]{0}[-] ", currHistoryMaxLevel);

        label_leftDesc.text = string.Format("[7eadb8]Daily [2fdcd6]{0}[-] reset to\n challenge 1 stage before\n the record highest stage" ,HKGameParam.guild_boss_reset_time);
        label_reghtDesc.text = string.Format("[7eadb8]Daily [2fdcd6]{0}[-] reset to\n challenge 3 stages before\n the record highest stage", HKGameParam.guild_boss_reset_time);
    }

    public void SetResetType()
    {
        // Refreshes the cost colors along with the text for the reset already done.
        SetCoin();

        string txt = string.Empty;
        switch (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().currGuildBossLevelType)
        {
            case CommonTools.GuildBossResetLevelType.None:
                txt = string.Empty;
                break;
            case CommonTools.GuildBossResetLevelType.Normal:
                txt = "Normal reset done";
                break;
            case CommonTools.GuildBossResetLevelType.Super:
                txt = "Super reset done";
                break;
        }
        label_ResetType.text = txt;
    }

    private void ChangeStateByRoot()
    {
        bool isRight = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildResetTeamLevel();
        btnYes.gameObject.SetActive(isRight);
        labelNoChange.gameObject.SetActive(!isRight);
        // Disabling the option colliders makes both options unclickable for ranks below 1.
        this.left.GetComponent<BoxCollider2D>().enabled = isRight;
        this.right.GetComponent<BoxCollider2D>().enabled = isRight;
    }

    private void SetSelect(CommonTools.GuildBossResetLevelType _selectType)
    {
        // Picking the option that is already selected acts as a toggle and clears it.
        if (_selectType == CommonTools.GuildBossResetLevelType.None || (currSelectType != CommonTools.GuildBossResetLevelType.None
            && currSelectType == _selectType))
        {
            currSelectType = CommonTools.GuildBossResetLevelType.None;
            toggle_Left.value = false;
            toggle_Right.value = false;
            sprite_Select.gameObject.SetActive(false);
        }
        else
        {
            // When the history is too shallow, the tip comes from VerifyHistoryMaxLevel and the
            // previous selection is kept.
            if (!HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().VerifyHistoryMaxLevel(_selectType))
            {
                return;
            }

            // Yes is only updated while the rank allows it, so a button hidden by rank stays hidden.
            if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsGuildResetTeamLevel())
            {
                btnYes.gameObject.SetActive(HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().VerifyCurrResetType(_selectType, false));
            }

            sprite_Select.gameObject.SetActive(true);
            currSelectType = _selectType;
            toggle_Left.value = currSelectType == CommonTools.GuildBossResetLevelType.Normal;
            toggle_Right.value = currSelectType == CommonTools.GuildBossResetLevelType.Super;
            // Moves the highlight under the chosen option, at a fixed local offset.
            sprite_Select.transform.parent = currSelectType == CommonTools.GuildBossResetLevelType.Normal ? left.transform : right.transform;
            sprite_Select.transform.localPosition = new Vector3(0, 6, 0);
        }
    }

    public void SetCoin()
    {
        // Each cost label uses one color tag when it is affordable and another when it is not.
        labelGuildExp.text = string.Format("[{0}]{1}", HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().VerifyLeftGuildExp() ? "c7e8ef" : "aa1236", HKGameParam.guild_boss_comm_reset);
        labelDaimond.text = string.Format("[{0}]{1}", HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().VerifyRightDiamond() ? "c7e8ef" : "aa1236", HKGameParam.guild_boss_super_reset);
    }
}
