/*
 * Replaces the shared hot-message list with the server's entries, each a byte message id paired
 * with an int person id, then broadcasts MSG_1084 with no payload, leaving the data in
 * HKDungeonNetData.
 */
using System.Collections.Generic;
using HKNetCore;

public class C101243_DungeonHotMessage_Back
{
    public static void parseData()
    {
        // Cleared before filling, so the list holds only this reply's entries.
        HKDungeonNetData.GetInstance().m_hotMessageList.Clear();
        List<KeyValuePair<int, int>> list = HKDungeonNetData.GetInstance().m_hotMessageList;
        int hotMessageNum = HKNetWorkMessageBack.ReadByte();

        for (int i = 0; i < hotMessageNum; i++)
        {
            int messageId = HKNetWorkMessageBack.ReadByte();
            int personId = HKNetWorkMessageBack.ReadInt();
            KeyValuePair<int, int> dungeonHotMessage = new KeyValuePair<int, int>(messageId, personId);
            list.Add(dungeonHotMessage);
        }
        HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1084, null);
    }
}
