using System;
using UnityEngine;

/// <summary>
/// 列表项基类: OnSetItemData 填数据, 点击时通过 onItemClick 把自己交出去
/// </summary>
public class BaseListItem : MonoBehaviour
{
    public Action<BaseListItem> onItemClick;
    public int index;
    public object data;

    public virtual void OnSetItemData(int index, object data)
    {
        this.index = index;
        this.data = data;
    }
}
