/*
 * Wires the treasure item widgets under this object to two click events and refreshes their data
 * each time the panel is enabled. Init must run first, since itemList starts empty and RefreshShow
 * does nothing until it is filled.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// UI 的PlayerInfo界面的财富 体力炼金术值部分
/// </summary>
public class HKPlayerTreaSure : MonoBehaviour {

    public UIGrid m_table;

    [HideInInspector]
    public List<HKTreaSureItem> itemList = new List<HKTreaSureItem>();

    public void Init()
    {
        m_table.onReposition = OnReposition;
        itemList = NGUITools.FindInChildren<HKTreaSureItem>(this.gameObject);
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].onAddIconClick += this.OnItemClick;
            itemList[i].onItemIconClick += this.OnBgClick;
        }
    }

    private void OnItemClick( HKTreaSureItem _item )
    {
        // Event 1097 carries the item's type; HKRecoverSPUI broadcasts the same event with a
        // TreaSureType.
        HKEventSystem.getInstance().broadcastEvent( 1097, _item.type );
    }

    private void OnBgClick( HKTreaSureItem _item )
    {
        HKEventSystem.getInstance().broadcastEvent( 1098, _item.type );
    }

    private void OnEnable()
    {
        RefreshShow();
    }

    public void RefreshShow()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].RefreshData();
        }
    }

    private void OnReposition()
    {
        // After the grid repositions, every widget beneath it is invalidated, children included,
        // so its geometry is rebuilt.
        List<UIWidget> sList = NGUITools.FindInChildren<UIWidget>(m_table.gameObject);
        for (int i = 0; i < sList.Count; i++)
        {
            sList[i].Invalidate(true);
        }
    }
}
