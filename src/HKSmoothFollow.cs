/*
 * Camera follow that runs in LateUpdate. Each frame it eases its height and angle toward their
 * targets, then places itself distance away horizontally and looks at the target, or at the hero
 * when no target is set.
 */
using UnityEngine;

/// <summary>
/// 摄像机平滑跟随目标：保持水平距离 distance、高度 height，绕目标的角度 myRotation
/// </summary>
public class HKSmoothFollow : MonoBehaviour
{
    /// <summary>跟随的目标，没设时跟随主角</summary>
    public Transform target;
    public float distance = 10f;
    public float height = 5f;
    public float heightDamping = 2f;
    public float rotationDamping = 3f;
    /// <summary>摄像机绕目标的水平角度(度)</summary>
    public float myRotation = 0f;

    private float currentHeight;
    private float currentRotation;

    void LateUpdate()
    {
        Transform follow = target;
        if (follow == null)
        {
            HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            follow = hero == null ? null : hero.transform;
        }
        if (follow == null)
        {
            // Nothing moves while there is neither a target nor a hero.
            return;
        }
        float dt = Time.deltaTime;
        // Moves a share of the gap each frame, capped at the whole gap; with heightDamping 2 and
        // dt 0.02 it closes 4% per frame.
        currentHeight += (follow.position.y + height - currentHeight) * System.Math.Min(1f, heightDamping * dt);
        currentRotation += (myRotation - currentRotation) * System.Math.Min(1f, rotationDamping * dt);
        double rad = currentRotation * System.Math.PI / 180.0;
        // At angle 0 the offset is (0, 0, -distance), behind the target on z; at 90 it is
        // (-distance, 0, 0).
        Vector3 offset = new Vector3((float)System.Math.Sin(rad) * -distance, 0f, (float)System.Math.Cos(rad) * -distance);
        transform.position = new Vector3(follow.position.x + offset.x, currentHeight, follow.position.z + offset.z);
        transform.LookAt(follow);
    }
}
