/*
 * Keeps a group of toggles mutually exclusive, and maps a clicked object back to its toggle index.
 */
using UnityEngine;

/// <summary>
/// 一组页签, 同一时刻只选中一个
/// </summary>
public class HKUIToggleList : MonoBehaviour
{
    public UIToggle[] UIToggles;
    public int selectedIndex = -1;

    public void SetSelected(int _index)
    {
        selectedIndex = _index;
        // An out-of-range index such as -1 turns every toggle off.
        for (int i = 0; i < UIToggles.Length; i++)
        {
            UIToggles[i].value = i == _index;
        }
    }

    public void OnHKUIToggleClick(GameObject _go)
    {
        for (int i = 0; i < UIToggles.Length; i++)
        {
            // Clicks from objects that are not in the list are ignored, and the selection stays
            // unchanged.
            if (UIToggles[i].gameObject == _go)
            {
                SetSelected(i);
                return;
            }
        }
    }
}
