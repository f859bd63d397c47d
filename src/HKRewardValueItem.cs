/*
 * Shows one welfare target card and reports a claim through onGetReward; the button enables only
 * when progress reaches the target and the reward is unclaimed, and the click repeats that check
 * before calling back, so a card after Reset does nothing on click.
 */
using UnityEngine;

/// <summary>
/// 福利类型 30 的一张 boss 卡：目标、进度、领取按钮
/// </summary>
public class HKRewardValueItem : MonoBehaviour
{
    /// <summary>卡片本体(不足八张时最后一张隐藏作占位)</summary>
    public Transform boosItemGo;
    public UILabel descLabel;
    public UILabel progressLabel;
    public UIButton getBtn;
    public UILabel getBtnLabel;

    public System.Action<HKWelfareData> onGetReward;

    private HKWelfareData vo;

    void Awake()
    {
        EventDelegate.Add(getBtn.onClick, OnGetClick);
    }

    /// <summary>
    /// 复用前清掉上一次的数据和回调
    /// </summary>
    public void Reset()
    {
        vo = null;
        onGetReward = null;
        descLabel.text = string.Empty;
        progressLabel.text = string.Empty;
        getBtn.isEnabled = false;
    }

    public void SetShowInfo(HKWelfareData _vo)
    {
        vo = _vo;
        descLabel.text = _vo.content_desc;
        // Progress is capped at the target for display, e.g. 12 toward 10 shows 10/10.
        progressLabel.text = System.Math.Min(_vo.Progress, _vo.value) + "/" + _vo.value;
        // 达到目标且未领取才能领
        getBtn.isEnabled = !_vo.isComplete && _vo.Progress >= _vo.value;
        getBtnLabel.text = _vo.isComplete ? HKI18NDefine.ButtonTitle_HasGet : HKI18NDefine.ButtonTitle_CanGet;
    }

    private void OnGetClick()
    {
        if (vo != null && onGetReward != null && !vo.isComplete && vo.Progress >= vo.value)
        {
            onGetReward(vo);
        }
    }
}
