/*
 * Keeps a map from each object to its current shader effect. A duration of zero or more starts a
 * coroutine that waits, removes the entry only if the same effect is still set, and then runs the
 * callback. A negative duration keeps the effect with no end and no callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 物体着色效果(受击/冰冻/高亮...): 记下物体当前的效果, 持续时间到后恢复并回调; 持续时间小于 0 为一直保持
/// </summary>
public class HKShaderManager : HKSingletonMonoBehaviour<HKShaderManager>
{
    public Dictionary<GameObject, HKShaderDefine.HKShaderType> shaderStates = new Dictionary<GameObject, HKShaderDefine.HKShaderType>();

    public void ChangeGameobjectShader(GameObject _go, HKShaderDefine.HKShaderType _type, float _duration, Action _onEnd)
    {
        if (_go == null)
        {
            return;
        }
        shaderStates[_go] = _type;
        if (_duration >= 0f)
        {
            StartCoroutine(RestoreLater(_go, _type, _duration, _onEnd));
        }
    }

    private IEnumerator RestoreLater(GameObject _go, HKShaderDefine.HKShaderType _type, float _duration, Action _onEnd)
    {
        yield return new WaitForSeconds(_duration);
        HKShaderDefine.HKShaderType current;
        // The type check stops an older timer from clearing a newer effect: if effect A is set for
        // 2s and effect B replaces it at 1s, A's timer finds B and leaves it.
        if (shaderStates.TryGetValue(_go, out current) && current == _type)
        {
            shaderStates.Remove(_go);
        }
        // _onEnd still runs even when a newer effect was kept.
        if (_onEnd != null)
        {
            _onEnd();
        }
    }
}
