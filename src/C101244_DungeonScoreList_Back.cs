/*
 * Rebuilds the shared score ranking from the reply: a byte count, that many fixed-order player
 * records, then the player's own rank as an int. An empty list shows a tip in place of
 * broadcasting MSG_1010, so that event fires only when there is at least one entry.
 */
using UnityEngine;
using HKNetCore;

public class C101244_DungeonScoreList_Back
{
    public static void parseData()
    {
        int listNum = HKNetWorkMessageBack.ReadByte();

        HKDungeonNetData.GetInstance().m_dungeonScoreDataList.Clear();

        for (int i = 0; i < listNum; i++)
        {
            // Fields must be read in exactly this order and width (int, byte, int, short, string,
            // byte, byte, byte, int, int, byte, int); any change shifts every later read.
            HKDungeonScoreBaseData scoreBaseData = new HKDungeonScoreBaseData();
            scoreBaseData.playerId = HKNetWorkMessageBack.ReadInt();
            scoreBaseData.occupation = HKNetWorkMessageBack.ReadByte();
            scoreBaseData.powerValue = HKNetWorkMessageBack.ReadInt();
            scoreBaseData.playerLevel = HKNetWorkMessageBack.ReadShort();
            scoreBaseData.playerName = HKNetWorkMessageBack.ReadString();
            scoreBaseData.todayDungeonLevel = HKNetWorkMessageBack.ReadByte();
            scoreBaseData.toDaySort = HKNetWorkMessageBack.ReadByte();
            scoreBaseData.lastDaySort = HKNetWorkMessageBack.ReadByte();
            scoreBaseData.score = HKNetWorkMessageBack.ReadInt();
            scoreBaseData.CanLootGoldCont = HKNetWorkMessageBack.ReadInt();
            scoreBaseData.messageId = HKNetWorkMessageBack.ReadByte();
            scoreBaseData.messageNum = HKNetWorkMessageBack.ReadInt();

            HKDungeonNetData.GetInstance().m_dungeonScoreDataList.Add(scoreBaseData);
        }

        // Read after the loop even when the count is 0, because the rank always follows the
        // records in the stream.
        HKDungeonNetData.GetInstance().m_myselfScoreRankNum = HKNetWorkMessageBack.ReadInt();

        if (listNum == 0)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Temporary no Point Rank data", false);
        }
        else 
        {
            HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1010, null);
        }
    }
}
