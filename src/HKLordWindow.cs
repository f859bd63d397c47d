/*
 * Team loading screen. ChangeTeamHeroState writes one line per teammate id, marked Ready or
 * Loading. SetLastTime fixes a deadline that Update counts down every frame.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 时空裂隙组队载入界面：队友载入状态和剩余等待时间
/// </summary>
public class HKLordWindow : HKUIWindowBase
{
    /// <summary>队友载入列表</summary>
    public GameObject teamHeroListObj;
    public UILabel teamHeroStateLabel;
    public UILabel lastTimeLabel;

    private float endTime;

    /// <summary>
    /// 队友 id -> 是否载入完成
    /// </summary>
    public void ChangeTeamHeroState(Dictionary<int, bool> _dic)
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<int, bool> hero in _dic)
        {
            sb.Append(hero.Key).Append(hero.Value ? "  Ready" : "  Loading...").Append('\n');
        }
        teamHeroStateLabel.text = sb.ToString();
        teamHeroListObj.SetActive(true);
    }

    /// <summary>
    /// 剩余等待秒数
    /// </summary>
    public void SetLastTime(int _seconds)
    {
        // An absolute end time is stored, so no per-frame decrement is needed; with Time.time 10
        // and 30 seconds, endTime is 40.
        endTime = Time.time + _seconds;
        lastTimeLabel.text = _seconds.ToString();
    }

    void Update()
    {
        // Rounding up shows 2.3 seconds as 3, and the value is clamped at 0 once the deadline
        // passes.
        int left = Mathf.CeilToInt(endTime - Time.time);
        lastTimeLabel.text = (left > 0 ? left : 0).ToString();
    }
}
