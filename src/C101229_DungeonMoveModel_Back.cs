/// <summary>
/// 地下城移动模型返回: the moved model (layout of C101237_DungeonDeployModel_Back.ReadModel), stored
/// in the own dungeon's model data; HKEventSystem.UpdateDungeonInfoByMove (event 1008) refreshes.
/// </summary>
public class C101229_DungeonMoveModel_Back
{
    public static void parseData()
    {
        HKDungeonModelBaseData model = C101237_DungeonDeployModel_Back.ReadModel();
        HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.UpdateHKDungeonModelBaseData(model, true);
        HKEventSystem.getInstance().broadcastEvent(1008, model);
    }
}
