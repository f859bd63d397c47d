/*
 * Shows three kinds of floating text on labels that are created on first use. Role messages are
 * queued, the power-change line can auto-hide, and a common message belongs to one window. Update
 * polls Time.time each frame to hide the power line and to move the role queue forward. The common
 * message stays up until its owner hides it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 飘字提示: sendRoleMsg 在 UIRoot/CommonUI/MsgTips 上逐条显示, 每条 showTime 秒;
/// ShowCommonMsg 显示属于某窗口的提示(CommonMsg), 该窗口用 HideCommonMsgByWinType 收起
/// </summary>
public class HKMsgTipsTools : HKSingletonMonoBehaviour<HKMsgTipsTools>
{
    public float showTime = 2f;

    private UILabel tipsLabel;
    private UILabel commonLabel;
    /// <summary>
    /// Only the window recorded here can hide the common message; a later ShowCommonMsg from
    /// another window takes over ownership.
    /// </summary>
    private HKUIDefine.WindowType commonMsgOwner = HKUIDefine.WindowType.None;
    private Queue<string> waitMsgs = new Queue<string>();
    private float hideTime;
    private UILabel powerLabel;
    private float powerHideTime;

    /// <summary>
    /// 显示一条提示. _isQueue 为 false 时立即替换当前提示并清掉排队的
    /// </summary>
    public void sendRoleMsg(string _msg, bool _isQueue = true)
    {
        if (!_isQueue)
        {
            waitMsgs.Clear();
            ShowTip(_msg);
            return;
        }
        waitMsgs.Enqueue(_msg);
        // While a tip is showing, the new message waits in the queue, and Update shows it once the
        // current tip expires.
        if (!GetLabel(ref tipsLabel, "MsgTips").gameObject.activeSelf)
        {
            ShowTip(waitMsgs.Dequeue());
        }
    }

    /// <summary>
    /// 战力变化提示: 显示原战力和变化后的战力, _autoHide 时 showTime 秒后收起
    /// </summary>
    public void sendPowerChangeMsg(int _oldPower, int _change, bool _autoHide)
    {
        GetLabel(ref powerLabel, "PowerChange").text = string.Format("ATK Power {0} -> {1}", _oldPower, _oldPower + _change);
        powerLabel.gameObject.SetActive(true);
        // float.MaxValue keeps Update's time test false in practice, so the line stays until a
        // later call that sets _autoHide.
        powerHideTime = _autoHide ? Time.time + showTime : float.MaxValue;
    }

    public void ShowCommonMsg(string _msg, HKUIDefine.WindowType _owner)
    {
        commonMsgOwner = _owner;
        GetLabel(ref commonLabel, "CommonMsg").text = _msg;
        commonLabel.gameObject.SetActive(true);
    }

    public void HideCommonMsgByWinType(HKUIDefine.WindowType _owner)
    {
        if (commonLabel != null && commonMsgOwner == _owner)
        {
            commonLabel.gameObject.SetActive(false);
            commonMsgOwner = HKUIDefine.WindowType.None;
        }
    }

    private void ShowTip(string _msg)
    {
        HKDebug.Log("提示:" + _msg, "y", "HKUI");
        GetLabel(ref tipsLabel, "MsgTips").text = _msg;
        tipsLabel.gameObject.SetActive(true);
        // Each tip resets the shared deadline, so three queued tips at showTime 2 take about six
        // seconds in total.
        hideTime = Time.time + showTime;
    }

    void Update()
    {
        if (powerLabel != null && powerLabel.gameObject.activeSelf && Time.time >= powerHideTime)
        {
            powerLabel.gameObject.SetActive(false);
        }
        if (tipsLabel != null && tipsLabel.gameObject.activeSelf && Time.time >= hideTime)
        {
            // The next queued tip replaces the expired one directly, so the label stays active
            // between tips.
            if (waitMsgs.Count > 0)
            {
                ShowTip(waitMsgs.Dequeue());
            }
            else
            {
                tipsLabel.gameObject.SetActive(false);
            }
        }
    }

    private UILabel GetLabel(ref UILabel _label, string _name)
    {
        if (_label == null)
        {
            GameObject go = new GameObject(_name);
            go.transform.parent = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetRoot(HKUIDefine.RootType.CommonUI).transform;
            _label = go.AddComponent<UILabel>();
            // New labels start hidden, and callers activate them after setting their text.
            go.SetActive(false);
        }
        return _label;
    }
}
