/*
 * Shows the reward items in a grid of HKMaterialItem cells cloned from a template. Cells are
 * created only when there are more items than before, and they are reused and hidden later, never
 * destroyed. The grid is repositioned after each fill.
 */
using System.Collections.Generic;

/// <summary>
/// 获得物品窗口：列出获得的奖励
/// </summary>
public class HKGetItemWindow : HKUIWindowBase
{
    public UIGrid grid;
    /// <summary>格子模板</summary>
    public HKMaterialItem itemTemplate;

    private readonly List<HKMaterialItem> cells = new List<HKMaterialItem>();

    public bool IsOpen
    {
        // Checks only this object's own active flag, not its parents'.
        get { return gameObject.activeSelf; }
    }

    public void SetItems(List<HKItemDataL> _items)
    {
        for (int i = 0; i < _items.Count; i++)
        {
            if (i >= cells.Count)
            {
                cells.Add(NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject).GetComponent<HKMaterialItem>());
            }
            cells[i].gameObject.SetActive(true);
            cells[i].SetData(_items[i]);
        }
        // Leftover cells from an earlier, longer list are hidden rather than removed.
        for (int i = _items.Count; i < cells.Count; i++)
        {
            cells[i].gameObject.SetActive(false);
        }
        grid.Reposition();
    }
}
