/*
 * Returns its object to the effect manager lifeTime seconds after each enable; disabling the
 * object cancels the pending return.
 */
using UnityEngine;

/// <summary>
/// 一次性特效：lifeTime 秒后自己回收(主城进入时直接回收)
/// </summary>
public class HKSelfDestroy : MonoBehaviour
{
    public float lifeTime = 3f;

    void OnEnable()
    {
        Invoke("Despawn", lifeTime);
    }

    void OnDisable()
    {
        // Without this, an object disabled early and enabled again would also be despawned by the
        // older pending call.
        CancelInvoke("Despawn");
    }

    private void Despawn()
    {
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(gameObject);
    }
}
