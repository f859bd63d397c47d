using HKNetCore;

/// <summary>
/// 地下城部署模型返回: one HKDungeonModelBaseData (m_modelId int, m_modelType byte, m_roomId byte,
/// m_indexH short, m_indexV short, m_gold int, as C101207 reads them). It is stored in the own
/// dungeon's model data and handed to HKEventSystem.UpdateDungeonInfoByDeploy (event 1006).
/// </summary>
public class C101237_DungeonDeployModel_Back
{
    public static void parseData()
    {
        HKDungeonModelBaseData model = ReadModel();
        HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.UpdateHKDungeonModelBaseData(model, true);
        HKEventSystem.getInstance().broadcastEvent(1006, model);
    }

    public static HKDungeonModelBaseData ReadModel()
    {
        HKDungeonModelBaseData model = new HKDungeonModelBaseData();
        model.m_modelId = HKNetWorkMessageBack.ReadInt();
        model.m_modelType = HKNetWorkMessageBack.ReadByte();
        model.m_roomId = HKNetWorkMessageBack.ReadByte();
        model.m_indexH = HKNetWorkMessageBack.ReadShort();
        model.m_indexV = HKNetWorkMessageBack.ReadShort();
        model.m_gold = HKNetWorkMessageBack.ReadInt();
        return model;
    }
}
