using UnityEngine;

/// <summary>
/// 特效管理: 回收(销毁)场景里的特效物体
/// </summary>
public class HKEffectManager : HKSingletonMonoBehaviour<HKEffectManager>
{
    /// <summary>
    /// 安全回收特效: 已销毁或为空时什么也不做
    /// </summary>
    public void SafeDespawnEffect(GameObject _effect)
    {
        if (_effect != null)
        {
            _effect.transform.parent = null;
            Destroy(_effect);
        }
    }
}
