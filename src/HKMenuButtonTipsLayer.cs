/*
 * Places a bubble under the given parent beside a button, shifted offsetX left or right, and sets
 * its text; a missing parent or button hides the bubble instead.
 */
using UnityEngine;

/// <summary>
/// 菜单按钮旁的气泡: 挂到按钮所在界面下, 放在按钮左边或右边
/// </summary>
public class HKMenuButtonTipsLayer : MonoBehaviour
{
    public UILabel desLabel;
    public float offsetX = 120f;

    public void ShowTips(GameObject _parent, GameObject _button, HKMenuButtonTipsManager.TipsDirection _direction, string _des)
    {
        if (_parent == null || _button == null)
        {
            gameObject.SetActive(false);
            return;
        }
        transform.parent = _parent.transform;
        float x = _direction == HKMenuButtonTipsManager.TipsDirection.Left ? -offsetX : (_direction == HKMenuButtonTipsManager.TipsDirection.Right ? offsetX : 0f);
        // The world position is copied first and the offset added in local space, so the shift is
        // measured in the parent's units; a direction other than Left or Right gives no shift.
        transform.position = _button.transform.position;
        transform.localPosition += new Vector3(x, 0f, 0f);
        desLabel.text = _des;
        gameObject.SetActive(true);
    }
}
