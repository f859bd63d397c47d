/*
 * Handles an all-room gather reply: it reads a byte count, then that many byte positions, then the
 * new coin total, and broadcasts MSG_1049 with the same list layout as the single-room reply.
 */
using System.Collections.Generic;
using HKNetCore;

public class C101241_DungeonGatherAllRoom_Back
{
    public static void parseData()
    {
        List<int> list = new List<int>();
        list.Add(0);

        int posIntervalCount = HKNetWorkMessageBack.ReadByte();

        // A count of 0 sends a list that holds only the leading 0.
        for (int i = 0; i < posIntervalCount; i++)
        {
            int posInterval = HKNetWorkMessageBack.ReadByte();
            list.Add(posInterval);
        }

        int gatherCoin = HKNetWorkMessageBack.ReadInt();
        HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData.m_coinCount = gatherCoin;

        HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1049, list);
    }
}
