/*
 * Handles a single-room gather reply: it stores the player's new coin total and broadcasts
 * MSG_1049 with a list that holds 0 followed by the gathered position.
 */
using System.Collections.Generic;
using HKNetCore;

public class C101240_DungeonGatherSigleRoom_Back
{
    public static void parseData()
    {
        List<int> list = new List<int>();
        // Index 0 holds 0 and positions follow, the same layout the all-room reply uses.
        list.Add(0);

        int posInterval = HKNetWorkMessageBack.ReadByte();
        int gatherCoin = HKNetWorkMessageBack.ReadInt();
        HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData.m_coinCount = gatherCoin;

        list.Add(posInterval);

        HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1049, list);
    }
}
