/*
 * Pop-up shown when energy or dice counts run short. It displays the recovery rate and the time to
 * the next point, and its buy button leads to the treasure screen. The countdown lives in the
 * hero's data: each update subtracts the time passed since the previous update and rewrites
 * timeLabel, on enable and on every fifth frame. Hiding the panel reopens the joystick and calls
 * callBack with 1, whichever way it was closed.
 */
using UnityEngine;
using System;

//体力不足购买时提示界面
public class HKRecoverSPUI : MonoBehaviour {

    public GameObject bgMask;
    public UIButton buyBtn;
    public UILabel timeLabel;

    /// <summary>
    /// Chooses which countdown is drawn and which treasure type the buy button requests. OnEnable
    /// reads it, so it should be set before the panel is enabled.
    /// </summary>
    public HKBuySpConfirmUI.styleTypeDefine styleType;
    public Action<int> callBack;

    void Start () {
        EventDelegate.Add(buyBtn.onClick, OnBtnClick);
        UIEventListener.Get(this.bgMask).onClick += OnBgClick;
    }

    void OnEnable()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);

        if (styleType == HKBuySpConfirmUI.styleTypeDefine.Dice)
        {
            UpdateRecoverTime_QueromitDice();
        }
        else if (styleType == HKBuySpConfirmUI.styleTypeDefine.ShiLian)
        {

        }
        else if (styleType == HKBuySpConfirmUI.styleTypeDefine.Sp)
        {
            UpdateRecoverTime_Sp();
        }
    }

    /// <summary>
    /// Time.time of the last label update for each countdown. These stay 0 until a StartRecoverTime
    /// method sets them, and the first update measures elapsed time from that value.
    /// </summary>
    private float LastUpdateTime_Sp;
    private float LastUpdateTime_QueromitDice;

    public void StartRecoverTime_Sp()
    {
        // Resetting the baseline to now makes the first update subtract almost nothing.
        LastUpdateTime_Sp = Time.time;
        UpdateRecoverTime_Sp();
    }

    public void StartRecoverTime_QueromitDice()
    {
        LastUpdateTime_QueromitDice = Time.time;
        UpdateRecoverTime_QueromitDice();
    }

    void Update()
    {
        // Updates run only on frames whose count is divisible by 5. Each update subtracts the full
        // time since the previous one, so the skipped frames lose no time.
        if (Time.frameCount % 5 == 0)
        {
            if (styleType == HKBuySpConfirmUI.styleTypeDefine.Dice)
            {
                UpdateRecoverTime_QueromitDice();
            }
            else if (styleType == HKBuySpConfirmUI.styleTypeDefine.ShiLian)
            {

            }
            else if (styleType == HKBuySpConfirmUI.styleTypeDefine.Sp)
            {
                UpdateRecoverTime_Sp();
            }
        }
    }

    void UpdateRecoverTime_QueromitDice()
    {
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero == null || HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data == null)
        {
            return;
        }

        float pass = Time.time - LastUpdateTime_QueromitDice;
        HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        // Each call lowers the stored remaining time by the seconds since the last call, so the
        // hero data itself counts down while the panel is open.
        data.QueromitDice_Recover_time = data.QueromitDice_Recover_time - pass;
        float sum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.QueromitDice_Recover_time;
        // At zero or below, the label is left as it is and the baseline is not advanced.
        if (sum <= 0.0f) return;

        // Example: 125.7 seconds left gives min 2.095 and sec 5.7, shown as "02 : 05" after
        // truncation and D2 padding.
        float min = sum / 60;
        float sec = sum % 60;
        LastUpdateTime_QueromitDice = Time.time;

        // The unit time is in seconds and is shown in whole minutes, so 1800 shows as 30.
        timeLabel.text = String.Format("[c7e8ef]Dice count every[77e8ef]{0}[-]mins recovered[77e8ef]{1}[-]points\nNext recover is[77e8ef]{2}[-][-]",
        (int)(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.QueromitDice_Recover_Unit_Time / 60),
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.QueromitDice_Recover_Unit_Value,
        ((int)min).ToString("D2") + " : " + ((int)sec).ToString("D2"));
    }

    void UpdateRecoverTime_Sp()
    {

        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero == null || HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data == null)
        {
            return;
        }
        
        // The countdown runs only while energy is below max. At full energy the label shows just
        // the rate, and the stored time and baseline are left untouched.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.max_energy > HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.energy)
        {
            float pass = Time.time - LastUpdateTime_Sp;
            HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
            data.Sp_Recover_Time = data.Sp_Recover_Time - pass;
            float sum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_Recover_Time;
            if (sum <= 0.0f) return;

            float min = sum / 60;
            float sec = sum % 60;
            LastUpdateTime_Sp = Time.time;
            
            timeLabel.text = String.Format("[c7e8ef]Energy refills every[77e8ef]{0}[-]mins for[77e8ef]{1}[-]points\nNext refill is[77e8ef]{2}[-][-]",
            (int)(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_Recover_Unit_Time / 60),
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_Recover_Unit_Value,
            ((int)min).ToString("D2") + " : " + ((int)sec).ToString("D2"));
        }
        else
        {
            timeLabel.text = String.Format("[c7e8ef]Energy refills every[77e8ef]{0}[-]mins for[77e8ef]{1}[-]points\nEnergy is currently full[-]",
             (int)(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_Recover_Unit_Time / 60),
             HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Sp_Recover_Unit_Value);
        }
    }

    void OnBgClick(GameObject go)
    {
        OnClick();
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == buyBtn)
        {
            // The panel is hidden first, so the joystick reopens and callBack(1) runs before the
            // treasure event is broadcast.
            Show(false);

            //处理 体力、神力、闪避、PVP体力、金币不足时，自动弹出提示框  -> 弹出寻宝界面

            if (styleType == HKBuySpConfirmUI.styleTypeDefine.Sp
                || styleType == HKBuySpConfirmUI.styleTypeDefine.Dice
                || styleType == HKBuySpConfirmUI.styleTypeDefine.PVPVigor
                || styleType == HKBuySpConfirmUI.styleTypeDefine.Gold)
            {
                // Style types outside these four only close the panel; for these four, the
                // matching treasure type is sent with event 1097.
                HKTreaSureDefine.TreaSureType treatSureType=HKTreaSureDefine.TreaSureType.None;
                if (styleType == HKBuySpConfirmUI.styleTypeDefine.Sp)        //寻宝类型为体力
                {
                    treatSureType=HKTreaSureDefine.TreaSureType.SP;
                }
                else if (styleType == HKBuySpConfirmUI.styleTypeDefine.Dice)  //寻宝类型为闪避
                {
                    treatSureType=HKTreaSureDefine.TreaSureType.DiceNum;
                }
                else if (styleType == HKBuySpConfirmUI.styleTypeDefine.PVPVigor)  //寻宝类型为PVP体力
                {
                    treatSureType=HKTreaSureDefine.TreaSureType.PVPVigor;
                }
                else if (styleType == HKBuySpConfirmUI.styleTypeDefine.Gold)   //寻宝类型为金币
                {
                    treatSureType=HKTreaSureDefine.TreaSureType.Gold;
                }
                HKEventSystem.getInstance().broadcastEvent(1097, treatSureType);
            }
        }
    }

    public void Show(bool _isShow)
    {
        this.gameObject.SetActive(_isShow);
        if (_isShow == false)
        {
            // Hiding always reopens the joystick, without the scene checks HKRechargeConfirmUI
            // makes.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
            
            if(this.callBack != null)
            {
                this.callBack(1);
            }
        }
    }

    void OnClick()
    {
        Show(false);
    } 
}
