/*
 * Shows a clicked dungeon model's title, room and gold. A Coin type model is titled as a gold box,
 * and any other type as a trap with its model id.
 */
using UnityEngine;

/// <summary>
/// 地下城中点选的陷阱信息
/// </summary>
public class HKDungeonTrapInfo : MonoBehaviour
{
    public UILabel m_nameLabel;
    public UILabel m_infoLabel;

    public void SetTrapInfo(HKDungeonModelBaseData _data)
    {
        // Null data leaves the labels showing the previous model.
        if (_data == null)
        {
            return;
        }
        bool coin = _data.m_modelType == (int)HKDungeonNetData.TrapType.Coin;
        m_nameLabel.text = coin ? "Gold box" : "Trap " + _data.m_modelId;
        m_infoLabel.text = string.Format("[7eadb8]Room [c7e8ef]{0}[-]\n[7eadb8]Gold [c7e8ef]{1}[-]", _data.m_roomId, _data.m_gold);
    }
}
