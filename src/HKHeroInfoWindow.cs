/*
 * Sets up the currency bar when the window starts, writes the scene's remaining time into the
 * header label, and opens the VIP or login gift window through the UI manager when their icons are
 * clicked.
 */
using UnityEngine;

/// <summary>
/// 主角信息窗口：挂别的窗口的锚点，头部显示场景剩余时间
/// </summary>
public class HKHeroInfoWindow : HKUIWindowBase
{
    public Transform topOffset;
    public Transform topLeftOffset;
    public Transform m_rightOffset;
    public UILabel lastTimeLabel;
    /// <summary>货币栏(体力、金币、钻石)</summary>
    public HKPlayerTreaSure treaSure;

    void Start()
    {
        treaSure.Init();
        treaSure.RefreshShow();
    }

    /// <summary>
    /// _sceneName 场景, _difficulty 难度文字, _lastTime 剩余秒数
    /// </summary>
    public void SetLastTime(string _sceneName, string _difficulty, int _lastTime)
    {
        // The label is optional, and without it the call does nothing.
        if (lastTimeLabel == null) return;
        // The time is shown as minutes:seconds with the difficulty text appended, e.g. 125 seconds
        // with "Hard" gives "02:05Hard".
        lastTimeLabel.text = string.Format("{0:D2}:{1:D2}{2}", _lastTime / 60, _lastTime % 60, _difficulty);
    }

    /// <summary>
    /// 头像旁的 VIP 图标：打开 VIP 特权窗口
    /// </summary>
    public void OnVipClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.VipRechargeWindow, false);
    }

    /// <summary>
    /// 登录礼包图标：打开登录礼包窗口
    /// </summary>
    public void OnGiftClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GiftWindow, false);
    }
}
