/*
 * Destroys its own object once the target is gone and, when enabled, copies the target's active
 * state onto its children each frame.
 */
using UnityEngine;

/// <summary>
/// 跟随目标的生命周期：目标销毁时销毁自己；可选地跟随目标的激活状态(显示/隐藏子物体)
/// </summary>
public class HKLifeWithTarget : MonoBehaviour
{
    private Transform target;
    private bool activeWithTarget;

    public void SetTarget(Transform _target)
    {
        target = _target;
    }

    public void SetActiveWithTarget(bool _with)
    {
        activeWithTarget = _with;
    }

    void Update()
    {
        // A destroyed target compares equal to null in Unity, and so does an unset one, so
        // SetTarget must run before the first Update.
        if (target == null)
        {
            Destroy(gameObject);
            return;
        }
        if (activeWithTarget)
        {
            // 隐藏子物体而不是自己，自己停了 Update 就再也显示不回来
            bool active = target.gameObject.activeInHierarchy;
            foreach (Transform child in transform)
            {
                if (child.gameObject.activeSelf != active)
                {
                    child.gameObject.SetActive(active);
                }
            }
        }
    }
}
