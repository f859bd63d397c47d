/*
 * One server-group entry in the server list. It stores the group's starting server id and shows
 * its name, yellow when selected and white otherwise.
 */
using UnityEngine;

/// <summary>
/// 选服界面左侧的区组项, 选中时名字高亮
/// </summary>
public class HKSelectGroupServerItem : MonoBehaviour
{
    public UILabel nameLabel;
    public int startServerId;

    public void SetData(int _startServerId, string _name)
    {
        startServerId = _startServerId;
        nameLabel.text = _name;
    }

    public void SetServerNameLabel(bool _selected)
    {
        nameLabel.color = _selected ? Color.yellow : Color.white;
    }
}
