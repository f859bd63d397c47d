/*
 * ShowGrade stores the result and a close callback and fills the labels; OnClose runs the callback
 * at most once.
 */
using System;
using UnityEngine;

/// <summary>
/// 战斗结算界面: 显示结果文字和用时, 关闭时回调
/// </summary>
public class HKUIGradeWindow : HKUIWindowBase
{
    public UILabel winLabel;
    public UILabel timeLabel;
    public UILabel riftDescLabel;   //时空裂隙结算说明
    public GradeInfo gradeInfo;
    private Action onCloseEvent;

    public void ShowGrade(GradeInfo _info, Action _onClose, object _param)
    {
        gradeInfo = _info;
        onCloseEvent = _onClose;
        // 3 是失败 (GradeShowManager: 2 胜, 3 负)
        winLabel.text = _info.CombatResults == 3 ? HKI18NDefine.common_lose : _info.winText;
        riftDescLabel.text = _info.RiftDesc;
        timeLabel.gameObject.SetActive(_info.showTimeObj);
        // A non-empty time string wins; otherwise passTime 83.7 shows 83s and a negative value
        // gives an empty label.
        timeLabel.text = !string.IsNullOrEmpty(_info.passTimeStr) ? _info.passTimeStr : (_info.passTime >= 0f ? ((int)_info.passTime).ToString() + "s" : string.Empty);
    }

    public override void OnClose()
    {
        base.OnClose();
        if (onCloseEvent != null)
        {
            // Cleared before the call, so a close triggered from inside the callback cannot run it
            // again.
            Action e = onCloseEvent;
            onCloseEvent = null;
            e();
        }
    }
}
