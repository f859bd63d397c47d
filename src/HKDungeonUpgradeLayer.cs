/*
 * Shows the player's dungeon level and how many rooms the next level opens, using the model table
 * rows for this level and the next. It refreshes each time the page is enabled.
 */
using UnityEngine;

/// <summary>
/// 地下城升级页: 当前等级与下一级开放的房间数
/// </summary>
public class HKDungeonUpgradeLayer : MonoBehaviour
{
    public UILabel m_levelLabel;
    public UILabel m_roomLabel;

    void OnEnable()
    {
        UpgradeLayer();
    }

    public void UpgradeLayer()
    {
        int level = HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData.m_dungeonLevel;
        Table_DungeonModel now = HKDungeonModelManager.GetInstance().GetDungeOnModelByLevel(level);
        Table_DungeonModel next = HKDungeonModelManager.GetInstance().GetDungeOnModelByLevel(level + 1);
        m_levelLabel.text = "[5F7477]Lv.[C6E7EC]" + level;
        // A missing row for level + 1 is read as the top level.
        if (next == null)
        {
            m_roomLabel.text = "[7eadb8]Reached maximum level";
            return;
        }
        // A missing row for the current level counts as 0 rooms, e.g. "0 -> 3" when only the next
        // row exists.
        m_roomLabel.text = string.Format("[7eadb8]Rooms [c7e8ef]{0}[-] -> [2fdcd6]{1}[-]", now == null ? 0 : now.open_room_count, next.open_room_count);
    }
}
