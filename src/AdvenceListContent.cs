/*
 * Shows a list by keeping one item per data entry, copied from itemPrefab under the grid or this
 * object. setData grows the pool as needed but never shrinks it: spare items are only deactivated,
 * active ones get OnSetItemData, then the grid repositions. Each item's click is forwarded to
 * onItemClick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 列表：按数据个数从模板 itemPrefab 复制出列表项，点击项通过 onItemClick 通知
/// </summary>
public class AdvenceListContent : MonoBehaviour
{
    public BaseListItem itemPrefab;
    public UIGrid grid;
    public Action<BaseListItem> onItemClick;

    private List<object> dataList = new List<object>();
    private List<BaseListItem> itemList = new List<BaseListItem>();

    public void setData(List<object> _dataList)
    {
        // A null list becomes empty, which hides every item.
        dataList = _dataList ?? new List<object>();
        Transform root = grid != null ? grid.transform : transform;
        while (itemList.Count < dataList.Count)
        {
            BaseListItem item = Instantiate(itemPrefab);
            item.transform.parent = root;
            item.onItemClick = OnItemClick;
            itemList.Add(item);
        }
        for (int i = 0; i < itemList.Count; i++)
        {
            bool used = i < dataList.Count;
            itemList[i].gameObject.SetActive(used);
            if (used) itemList[i].OnSetItemData(i, dataList[i]);
        }
        if (grid != null) grid.Reposition();
    }

    private void OnItemClick(BaseListItem _item)
    {
        if (onItemClick != null) onItemClick(_item);
    }

    public List<object> GetDataList()
    {
        return dataList;
    }

    public List<BaseListItem> getItemList()
    {
        // Copies only the active prefix: with 5 pooled items and 3 data entries, it returns items
        // 0 to 2.
        return itemList.GetRange(0, dataList.Count);
    }

    public BaseListItem GetItem(int _index)
    {
        return _index >= 0 && _index < dataList.Count ? itemList[_index] : null;
    }

    //某条数据变了，刷新显示它的项
    public void RefReshItem(object _data)
    {
        // IndexOf matches the first equal entry, so a later duplicate keeps its old display.
        int i = dataList.IndexOf(_data);
        if (i >= 0) itemList[i].OnSetItemData(i, _data);
    }
}
