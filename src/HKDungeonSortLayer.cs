/*
 * Tracks which dungeon menu button is selected. Awake hooks every listed button's click to
 * OnMenuClick, which passes the clicked button to InitWitySortList to store its index and move the
 * selection mark onto it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地下城产出排行页, 每个菜单按钮对应一个地下城(按钮序号+1)
/// </summary>
public class HKDungeonSortLayer : MonoBehaviour
{
    public List<UIButton> m_menuButtonList = new List<UIButton>();
    public Transform m_selectMark;
    public int m_selectIndex;

    void Awake()
    {
        for (int i = 0; i < m_menuButtonList.Count; i++)
        {
            EventDelegate.Add(m_menuButtonList[i].onClick, OnMenuClick);
        }
    }

    private void OnMenuClick()
    {
        InitWitySortList(UIButton.current);
    }

    /// <summary>
    /// 选中菜单按钮
    /// </summary>
    public void InitWitySortList(UIButton _button)
    {
        // A button not in the list gives -1 but still moves the mark; null gives -1 and leaves the
        // mark in place.
        m_selectIndex = m_menuButtonList.IndexOf(_button);
        if (_button != null)
        {
            m_selectMark.localPosition = _button.transform.localPosition;
        }
    }
}
