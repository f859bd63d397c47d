/*
 * Replays an effect object each time a reward is taken.
 */
using UnityEngine;

/// <summary>
/// 宝箱奖励项：领取时播放开箱特效
/// </summary>
public class HKBoxRewardItem : MonoBehaviour
{
    public GameObject rewardEffect;

    public void ShowRewardEffect()
    {
        if (rewardEffect != null)
        {
            // Turning it off first restarts the effect even if it is already active.
            rewardEffect.SetActive(false);
            rewardEffect.SetActive(true);
        }
    }
}
