/*
 * Dialog shown when diamonds run short. OK sends a recharge info request, and OK, cancel or a tap
 * on the background mask each close the dialog, restore the joystick where the scene allows it,
 * and report to callBack, with true only for OK. The joystick window is closed while the dialog is
 * open.
 */
using UnityEngine;
using System;
//钻石不足购买时提示界面
public class HKRechargeConfirmUI : MonoBehaviour {

    public GameObject bgMask;
    public UIButton okBtn;
    public UIButton cancelBtn;
    public UILabel  msgLabel;

    /// <summary>
    /// Set by the opener before showing; every close clears it, so each opening needs a fresh
    /// assignment.
    /// </summary>
    public Action<bool> callBack;
    public int needValue;

    void Start () {
        EventDelegate.Add(okBtn.onClick, OnBtnClick);
        EventDelegate.Add(cancelBtn.onClick, OnBtnClick);

        UIEventListener.Get(this.bgMask).onClick += OnBgClick;

        SetTipMsg("Not enough diamonds, TopUp now?");
	}

    public void SetTipMsg(string _msg)
    {
        msgLabel.text = _msg;
    }

    void OnEnable()
    {
        //要拉出充值界面  摇杆隐藏
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
    }

    void OnClose()
    {
        this.gameObject.SetActive(false);

        //充值界面关闭时
        if (CommonTools.IsInMainCity())
        {
            HKCityMainWindowLayer mainCityWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity);
            // In the main city, the joystick returns only when the main city window is open;
            // elsewhere it returns unless the scene bans the joystick.
            if (mainCityWindow != null && mainCityWindow.IsOpen)
            {
                //在这种情况下需要重新显示摇杆 条件  即是主城 则主城摇杆默认隐藏  而其他界面不需隐藏引导界面摇杆
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
            }
        }
        else if (CommonTools.InBanJoystickScene() == false)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
        }

        this.callBack = null;
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == okBtn)
        {
            HKRequestManager.getInstance().reqRechargeInfo();
        }

        // OnClose 会清空 callBack，先取出再关
        Action<bool> cb = this.callBack;
        OnClose();

        if (cb != null)
        {
            cb(btn == okBtn);
        }
    }

    void OnBgClick(GameObject go)
    {
        // A background tap counts as a refusal and passes false.
        Action<bool> cb = this.callBack;
        OnClose();

        if (cb != null)
        {
            cb(false);
        }
    }
}
