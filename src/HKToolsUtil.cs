using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 杂项工具: 延时执行, 当前场景名, 碰撞层, 阶段打点
/// </summary>
public class HKToolsUtil : HKSingletonMonoBehaviour<HKToolsUtil>
{
    /// <summary>
    /// _delay 秒后执行 _action
    /// </summary>
    public void DelayExecute(float _delay, Action _action)
    {
        StartCoroutine(DelayExecuteLater(_delay, _action));
    }

    private IEnumerator DelayExecuteLater(float _delay, Action _action)
    {
        yield return new WaitForSeconds(_delay);
        _action();
    }

    public static string GetCurrentSceneNameByRuntime()
    {
        return HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().currSceneName;
    }

    /// <summary>
    /// 英雄层和怪物层之间是否忽略碰撞
    /// </summary>
    public static void IgnoreHeroAndMosterLayer(bool _ignore)
    {
        Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Hero"), LayerMask.NameToLayer("Monster"), _ignore);
    }

    /// <summary>
    /// 游戏阶段打点(Weltevel 渠道), 记入日志
    /// </summary>
    public static void WeltevelStageEvent(string _stage)
    {
        Debug.Log("[StageEvent] Weltevel " + _stage);
    }

    /// <summary>
    /// 游戏阶段打点(Gaea 渠道), 记入日志
    /// </summary>
    public static void GaeaStageEvent(string _stage)
    {
        Debug.Log("[StageEvent] Gaea " + _stage);
    }
}
