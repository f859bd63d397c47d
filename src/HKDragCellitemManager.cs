/*
 * Holds every cell of the dungeon layout screen and finds one by room, row and column; the first
 * match is returned, and null means no such cell.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地牢布置界面的所有格子
/// </summary>
public class HKDragCellitemManager : MonoBehaviour
{
    public List<HKDragObjectItem> cells = new List<HKDragObjectItem>();

    public HKDragObjectItem GetCellItem(int _roomId, int _indexH, int _indexV)
    {
        return cells.Find(c => c.roomId == _roomId && c.indexH == _indexH && c.indexV == _indexV);
    }
}
