/*
 * Updates the remaining diamond-surprise count, drops the most recently added claimed index and
 * broadcasts MSG_1011.
 */
using HKNetCore;

public class C101246_DungeonDiamondSurprise_Back
{
    public static void parseData()
    {
        int canGetDiamondSurpriseCount = HKNetWorkMessageBack.ReadByte();

        HKDungeonNetData.GetInstance().m_dungeonDiamondSurpriseCount = canGetDiamondSurpriseCount;

        var indexList = HKDungeonNetData.GetInstance().m_getDiamondSurpriseIndexList;

        // The guard stops an empty list from reaching RemoveAt(-1), which would throw.
        if (indexList.Count > 0)
        {
            indexList.RemoveAt(indexList.Count - 1);
        }

        HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1011, null);
    }
}
