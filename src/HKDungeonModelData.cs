/*
 * Holds every model placed in a dungeon. Update, lookup and removal all match on the pair of model
 * type and model id, while the trap and count queries match on room and type.
 */
using System.Collections.Generic;

/// <summary>
/// 地下城中全部模型
/// </summary>
public class HKDungeonModelData
{
    public List<HKDungeonModelBaseData> m_modelList = new List<HKDungeonModelBaseData>();

    /// <summary>
    /// 按类型和id更新(不存在时_add为true则加入)
    /// </summary>
    public void UpdateHKDungeonModelBaseData(HKDungeonModelBaseData _data, bool _add)
    {
        // Stores _data in place of the old object rather than copying its fields, so references
        // held elsewhere, such as cells, keep the old object.
        int i = m_modelList.FindIndex(m => m.m_modelType == _data.m_modelType && m.m_modelId == _data.m_modelId);
        if (i >= 0)
        {
            m_modelList[i] = _data;
        }
        else if (_add)
        {
            m_modelList.Add(_data);
        }
    }

    public HKDungeonModelBaseData GetModelBaseData(int _modelType, int _modelId)
    {
        return m_modelList.Find(m => m.m_modelType == _modelType && m.m_modelId == _modelId);
    }

    public void RemoveModelData(int _modelType, int _modelId)
    {
        // Removes every entry with that pair; nothing happens if none exist.
        m_modelList.RemoveAll(m => m.m_modelType == _modelType && m.m_modelId == _modelId);
    }

    /// <summary>
    /// 房间中某类陷阱
    /// </summary>
    public HKDungeonModelBaseData GetModelBaseDataByTrapType(int _roomId, HKDungeonNetData.TrapType _type)
    {
        // Returns the first model of that trap type in the room, or null.
        return m_modelList.Find(m => m.m_roomId == _roomId && m.m_modelType == (int)_type);
    }

    /// <summary>
    /// 房间中某类型模型的数量
    /// </summary>
    public int GetModelNum(int _modelType, int _roomId)
    {
        // Returns 0 when nothing matches.
        return m_modelList.FindAll(m => m.m_modelType == _modelType && m.m_roomId == _roomId).Count;
    }
}
