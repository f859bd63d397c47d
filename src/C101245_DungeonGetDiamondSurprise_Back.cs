/*
 * Handles a diamond-surprise claim reply: it stores the remaining claim count and, if an index was
 * recorded for the claim, adds that index once to the claimed-index list before broadcasting
 * MSG_1011.
 */
using HKNetCore;

public class C101245_DungeonGetDiamondSurprise_Back
{
    public static void parseData()
    {
        int diamondNum = HKNetWorkMessageBack.ReadInt();
        int canGetDiamondSurpriseCount = HKNetWorkMessageBack.ReadByte();

        HKDungeonNetData.GetInstance().m_dungeonDiamondSurpriseCount = canGetDiamondSurpriseCount;

        int getIndex = HKDungeonNetData.GetInstance().m_getDiamondSurpriseIndex;

        // -1 means no index is recorded; the Contains check keeps the list free of duplicates.
        if (getIndex != -1)
        {
            var indexList = HKDungeonNetData.GetInstance().m_getDiamondSurpriseIndexList;
            if (!indexList.Contains(getIndex))
            {
                indexList.Add(getIndex);
            }  
        }

        HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1011, null);
    }
}
