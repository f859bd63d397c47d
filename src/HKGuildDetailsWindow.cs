using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会成员详情页
/// </summary>
public class HKGuildDetailsWindow : MonoBehaviour
{
    public GameObject guildChangeTipsObj;   //职位变更面板
    public UILabel memberNumLabel;
    public UILabel placeLabel;              //自己的职位
    /// <summary>
    /// 成员id -> 职位
    /// </summary>
    public Dictionary<int, int> memberPlaces = new Dictionary<int, int>();

    /// <summary>
    /// 踢出成员成功
    /// </summary>
    public void OnRemoveClickBack(int _playerId)
    {
        memberPlaces.Remove(_playerId);
        if (memberNumLabel != null)
        {
            memberNumLabel.text = memberPlaces.Count.ToString();
        }
    }

    /// <summary>
    /// 其他成员职位变更
    /// </summary>
    public void OnChangePlaceBack(int _playerId, int _place)
    {
        memberPlaces[_playerId] = _place;
    }

    /// <summary>
    /// 自己职位变更：刷新列表中的自己和职位显示
    /// </summary>
    public void OnChangeListPlaceBack(int _playerId, int _place)
    {
        memberPlaces[_playerId] = _place;
        if (placeLabel != null)
        {
            placeLabel.text = HKGuildNetData.GetInstance().GetPlaceByType(_place);
        }
    }
}
