/*
 * One server entry. It keeps its HKServerInfo and shows the id and name side by side, beside a
 * state sprite.
 */
using UnityEngine;

/// <summary>
/// 选服界面的一个服务器项: 名字和状态图标
/// </summary>
public class HKSelectServerItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UISprite stateSprite;
    public HKServerInfo currServerInfo;

    public void SetData(int _serverId, string _name, string _stateSpriteName, HKServerInfo _info)
    {
        currServerInfo = _info;
        // E.g. id 7 and name "East" show as "7 East".
        nameLabel.text = _serverId + " " + _name;
        stateSprite.spriteName = _stateSpriteName;
    }
}
