/*
 * Shows a chapter's soul-slot unlock state from HKChapterDataManager, with the unlock button
 * visible only in state 1.
 */
using UnityEngine;

/// <summary>
/// 章节灵魂奖励层：显示本章灵魂栏位的解锁状态
/// </summary>
public class HKInstanceLinHunReward : MonoBehaviour
{
    public UILabel stateLabel;
    public UIButton unlockBtn;

    /// <summary>
    /// 按章节的灵魂解锁状态刷新：0已解锁，1可解锁(已发请求)，-1未通关
    /// </summary>
    public void RefreshLayer(int _chapterId)
    {
        int state = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetChapterUnlockLinHun(_chapterId);
        // Any state other than 0 or 1, not only -1, gets the clear-the-chapter text.
        stateLabel.text = state == 0 ? HKI18NDefine.MagicElement_Tip_2 : state == 1 ? "Unlocking..." : "Clear the chapter to unlock";
        unlockBtn.gameObject.SetActive(state == 1);
    }
}
