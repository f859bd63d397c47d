/*
 * One day cell in the sign-in window. SetData shows the day number, the first reward of that day's
 * model and a signed mark. A click on the object is passed on through OnItemClick with this cell.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 签到窗口里一天的格子：奖励、日期、已签到标记
/// </summary>
public class HKSignInItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKSignInItem _item);

    public OnItemClickDelegate OnItemClick;

    public HKRewardItem rewardItem;
    public UILabel dayLabel;
    /// <summary>已签到标记</summary>
    public UISprite signedSp;

    public HKSignInData data;

    void Awake()
    {
        // Registered once in Awake, so a click goes to whatever OnItemClick holds at the moment of
        // the click.
        UIEventListener.Get(gameObject).onClick += OnClickItem;
    }

    private void OnClickItem(GameObject go)
    {
        if (OnItemClick != null)
        {
            OnItemClick(this);
        }
    }

    public void SetData(HKSignInData _data)
    {
        data = _data;
        dayLabel.text = _data.day.ToString();
        // Needs signinModel to be non-null. With an empty reward list, the reward cell keeps
        // whatever it showed before.
        foreach (KeyValuePair<int, int> reward in _data.signinModel.RewardItemList)
        {
            // 只显示第一个奖励，点击由本格子处理
            rewardItem.SetShowInfo(reward.Key, reward.Value, false, true, false);
            break;
        }
        signedSp.gameObject.SetActive(HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().signinDayList.Contains(_data.day));
    }
}
