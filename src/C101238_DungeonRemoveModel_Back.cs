/*
 * Handles the reply to a model removal: it reads a byte position and an int state, looks up the
 * matching model in the player's own dungeon data, and broadcasts that model as MSG_1055.
 */
using HKNetCore;

public class C101238_DungeonRemoveModel_Back
{
    public static void parseData()
    {
        HKDebug.Log("101238 移除模型返回", "g");

        int posInterval = HKNetWorkMessageBack.ReadByte();
        int enterState = HKNetWorkMessageBack.ReadInt();
        HKDungeonModelData data = HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData;
        HKDungeonModelBaseData bacModel = data.GetModelBaseData(posInterval, enterState);
        HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1055, bacModel);
    }
}
