/*
 * Button that opens the item-source window for a configured item id and passes on the window it
 * came from and a position offset. An ItemId of -1, the default, makes the click do nothing.
 */
using UnityEngine;
/// <summary>
/// 用于控制点击其他界面可已快速打开物品领取界面
/// </summary>
public class HKUIShowItemFromButton: MonoBehaviour 
{
    public int ItemId = -1;

    public bool ReturnFromWindow;
    public HKUIDefine.WindowType fromWindow;
    public Vector3 offset = Vector3.zero;

    void OnClick()
    {
        if (ItemId == -1)
        {
            return;
        }
        // The window is opened before the item lookup.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemFromWindow, false);
        HKUIItemFromWindow itemFromWindow = obj.GetComponent<HKUIItemFromWindow>();
        HKItemDataBase itemData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(ItemId);
        if (itemData == null)
        {
            HKDebug.Error("找不到物品:" + ItemId, "HKDEBUG");
            return;
        }
        itemFromWindow.Init(itemData, fromWindow, HKUIItemFromWindow.FromType.Normal, false, 0);
        // The offset is applied after Init, to the window's offset transform.
        itemFromWindow.offset.localPosition = offset;
    }
}
