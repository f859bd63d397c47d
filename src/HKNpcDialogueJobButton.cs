/*
 * One NPC dialogue option button that stores a job code, shows its name, icon and notice marker,
 * and passes the code to OnButtonClick when clicked. SetData fills it from a city job code, while
 * SetDataByTempTask maps a quest flag to code 101 or 102.
 */
using UnityEngine;

public class HKNpcDialogueJobButton : MonoBehaviour
{
    public UIButton btnJob;
    public UISprite spriteIcon;
    public UILabel labelName;
    public int local_jobs;
    public UISprite tipsIcon;

    public delegate void OnButtonClickDelegate(int jobCode);

    public OnButtonClickDelegate OnButtonClick;

    private void Start()
    {
        EventDelegate.Add(this.btnJob.onClick, OnBtnClick);
    }

    private void Update()
    {

    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == this.btnJob)
        {
            // Sends the code stored by the most recent SetData or SetDataByTempTask call.
            this.OnButtonClick(this.local_jobs);
        }
    }

    public void SetData(int _local_jobs)
    {
        this.local_jobs = _local_jobs;
        this.labelName.text = CommonTools.GetNpcJobName(_local_jobs);
        HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.CITY_ICON, CommonTools.GetNpcJobIcon(_local_jobs), false);
        // The icon is forced to 100 by 100 after loading.
        this.spriteIcon.width = this.spriteIcon.height = 100;
        this.ShowTips(_local_jobs);
    }

    /// <summary>
    /// Codes 7, 8, 11, 12 and 13 each ask HKCityMainManager a different guild check that decides
    /// the marker; every other code hides it.
    /// </summary>
    public void ShowTips(int _local_jobs)
    {
        if (_local_jobs == 7)
        {
            this.SetTipsIconActive(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildCheckApplyTips());
        }
        else if (_local_jobs == 8)
        {
            this.SetTipsIconActive(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildAltarTips());
        }
        else if (_local_jobs == 11)
        {
            this.SetTipsIconActive(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildBossTips());
        }
        else if (_local_jobs == 12)
        {
            this.SetTipsIconActive(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildLineRewardTips());
        }
        else if (_local_jobs == 13)
        {
            this.SetTipsIconActive(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().GuildHallTips());
        }
        else
        {
            this.SetTipsIconActive(false);
        }
    }

    public void SetDataByTempTask(int tempTaskWithNpc)
    {
        // A flag of 1 gives code 101 and "Main Quest", and any other value gives 102 and "Sub
        // Quest". The icon image is left unchanged and only resized.
        this.local_jobs = tempTaskWithNpc == 1 ? 101 : 102;
        this.labelName.text = tempTaskWithNpc == 1 ? "Main Quest" : "Sub Quest";
        this.spriteIcon.width = this.spriteIcon.height = 100;
        this.SetTipsIconActive(false);
    }

    public void SetTipsIconActive(bool isShow)
    {
        this.tipsIcon.gameObject.SetActive(isShow);
    }
}
