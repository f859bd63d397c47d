/*
 * Looks up the right-side rank units by index, returning null instead of throwing when the index
 * is out of range.
 */
using UnityEngine;

/// <summary>
/// 爵位界面, 右侧每个爵位等级一个单元
/// </summary>
public class HKUIPeerageWindow : HKUIWindowBase
{
    public GameObject[] rightUnits;

    public GameObject GetRightUnit(int _index)
    {
        return _index >= 0 && _index < rightUnits.Length ? rightUnits[_index] : null;
    }
}
