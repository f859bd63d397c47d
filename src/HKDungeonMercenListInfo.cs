/*
 * Lists the mercenaries (model type 0) placed in one room of the player's dungeon, one per slot
 * item, looking each one up by its model id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地下城一个房间里派驻的佣兵
/// </summary>
public class HKDungeonMercenListInfo : MonoBehaviour
{
    public List<MercenSimpleItem> m_items = new List<MercenSimpleItem>();
    public UILabel m_titleLabel;

    public void InitWithList(int _roomId)
    {
        List<HKDungeonModelBaseData> models = HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.m_modelList.FindAll(m => m.m_modelType == 0 && m.m_roomId == _roomId);
        m_titleLabel.text = string.Format("[7eadb8]Room {0}", _roomId);
        for (int i = 0; i < m_items.Count; i++)
        {
            // Slots beyond the number of mercenaries are hidden, and mercenaries beyond the slot
            // count are not shown. Example: with 4 slots and 2 mercenaries, slots 0 and 1 are
            // filled and slots 2 and 3 are hidden.
            bool has = i < models.Count;
            m_items[i].gameObject.SetActive(has);
            if (has)
            {
                m_items[i].SetData(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(models[i].m_modelId));
            }
        }
    }
}
