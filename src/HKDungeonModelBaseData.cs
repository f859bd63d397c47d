/// <summary>
/// 地下城中布置的一个模型: 佣兵(m_modelType 0)或陷阱
/// </summary>
public class HKDungeonModelBaseData
{
    /// <summary>
    /// The same id can appear with different types. Type and id together identify a model.
    /// </summary>
    public int m_modelId;       //佣兵为佣兵id, 陷阱为陷阱id
    public int m_modelType;     //0佣兵, 其他为 HKDungeonNetData.TrapType
    /// <summary>
    /// Room, row and column select a cell through HKDragCellitemManager.GetCellItem.
    /// </summary>
    public int m_roomId;
    public int m_indexH;
    public int m_indexV;
    /// <summary>
    /// Set to 0 locally once gathered.
    /// </summary>
    public int m_gold;          //已产出未收取的金币
}
