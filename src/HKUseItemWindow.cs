/*
 * On every open, rebuilds the list of normal-bag items whose model kind is in useKinds. Cached
 * cells are reused, and new ones are created from the template only when the list outgrows them.
 * Clicking a cell opens the item information window for that item's model id.
 */
using System.Collections.Generic;

/// <summary>
/// 使用物品窗口：列出背包里可使用的消耗品(金币/经验/体力...)，点击后打开使用确认
/// </summary>
public class HKUseItemWindow : HKUIWindowBase
{
    /// <summary>可使用的物品 kind</summary>
    public List<int> useKinds = new List<int> { 3, 9, 12 };

    public UIGrid grid;
    public HKMaterialItem itemTemplate;

    private readonly List<HKMaterialItem> cells = new List<HKMaterialItem>();

    public override void OnOpen()
    {
        base.OnOpen();
        List<HKItemDataL> list = new List<HKItemDataL>();
        foreach (HKItemDataL item in HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems().Values)
        {
            // Items with no model are skipped, so their kind is never read.
            if (HKItemDefine.IsInNormalBag(item.postion) && item.itemModel != null && useKinds.Contains(item.itemModel.kind))
            {
                list.Add(item);
            }
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (i >= cells.Count)
            {
                HKMaterialItem cell = NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject).GetComponent<HKMaterialItem>();
                // The click handler is set only when a cell is created, because cells are reused
                // on later opens.
                cell.OnItemClick = OnCellClick;
                cells.Add(cell);
            }
            cells[i].gameObject.SetActive(true);
            cells[i].SetData(list[i]);
        }
        // Extra cells left from an earlier, longer list are hidden rather than destroyed.
        for (int i = list.Count; i < cells.Count; i++)
        {
            cells[i].gameObject.SetActive(false);
        }
        grid.Reposition();
    }

    private void OnCellClick(HKMaterialItem _cell)
    {
        HKUIItemInfomationWindow info = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemInfomationWindow>(HKUIDefine.WindowType.ItemInfomationWindow, false);
        info.Init(_cell.data.itemModelId);
    }
}
