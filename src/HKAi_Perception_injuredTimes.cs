/*
 * Counts hits on its owner that come in a row and fires a registered action when the count reaches
 * a set number. Hits less than two seconds apart extend the streak, and a longer gap starts it
 * again at one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 感知连续被攻击次数：两次受击间隔小于 COMBO_TIME 算连击，达到某次数时触发事件
/// </summary>
public class HKAi_Perception_injuredTimes : HKAiPerceptionNode
{
    public const float COMBO_TIME = 2f;
    private Dictionary<int, Action> events = new Dictionary<int, Action>();
    private int times;
    /// <summary>
    /// Starting at -COMBO_TIME keeps the first hit out of any streak: at Time.time 0, 0 - (-2) = 2
    /// is not below 2, so the count starts at 1.
    /// </summary>
    private float lastInjuredTime = -COMBO_TIME;

    public HKAi_Perception_injuredTimes(HKSpriteL _owner) : base(PerceptionType.被攻击次数, _owner)
    {
    }

    /// <summary>
    /// 是否还在连击中
    /// </summary>
    public bool hasInjureding
    {
        get { return Time.time - lastInjuredTime < COMBO_TIME; }
    }

    public void AddEvent(int _times, Action _event)
    {
        // One action per count; registering the same count again replaces it.
        events[_times] = _event;
    }

    public override void OnInjured(HKAttackParams _attackParams)
    {
        times = hasInjureding ? times + 1 : 1;
        lastInjuredTime = Time.time;
        Action e;
        if (events.TryGetValue(times, out e) && e != null) e();
    }
}
