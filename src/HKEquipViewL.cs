/*
 * One equipment slot view; it passes item data straight to its HKMaterialItem.
 */
using UnityEngine;

/// <summary>
/// 装备窗口里的一个身上装备位
/// </summary>
public class HKEquipViewL : MonoBehaviour
{
    public HKMaterialItem item;

    public void SetData(HKItemDataL _data)
    {
        item.SetData(_data);
    }
}
