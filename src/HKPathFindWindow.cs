/*
 * Turns an arrow from the hero toward findPoint and shows the distance, refreshed every frame by
 * Update and at once by SetFindPoint; a zero point or no hero leaves the last arrow and text in
 * place.
 */
using UnityEngine;

/// <summary>
/// 副本寻路指示：箭头指向目标点，显示距离；findPoint 为零表示没有目标
/// </summary>
public class HKPathFindWindow : HKUIWindowBase
{
    public Transform arrow;
    public UILabel distanceLabel;

    public Vector3 findPoint = Vector3.zero;

    public void SetFindPoint(Vector3 _point)
    {
        findPoint = _point;
        UpdateArrow();
    }

    public void ClearPoint()
    {
        findPoint = Vector3.zero;
        distanceLabel.text = string.Empty;
    }

    void Update()
    {
        UpdateArrow();
    }

    private void UpdateArrow()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero == null || findPoint == Vector3.zero)
        {
            return;
        }
        Vector3 d = findPoint - hero.transform.position;
        // Angle is measured from +z toward +x: a target due +x gives Atan2(1,0)=90, so the arrow
        // is rotated to -90 on z.
        float angle = (float)(System.Math.Atan2(d.x, d.z) * 180.0 / System.Math.PI);
        arrow.localEulerAngles = new Vector3(0f, 0f, -angle);
        distanceLabel.text = Mathf.CeilToInt(Vector3.Distance(hero.transform.position, findPoint)) + "m";
    }
}
