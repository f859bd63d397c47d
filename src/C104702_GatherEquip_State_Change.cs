/*
 * Marks the collection entries whose ids the server lists by setting their state to 1, then
 * broadcasts MSG_1161 with the entries that actually changed.
 */
using System.Collections.Generic;
using HKNetCore;

public class C104702_GatherEquip_State_Change 
{
    public static void parseData()
    {
        HKDebug.Log("装备收集 已经领取的ID", "g");

        int length = HKNetWorkMessageBack.ReadByte();

        List<int> idList = new List<int>();

        for (int i = 0; i < length;i ++ )
        {
            int id = HKNetWorkMessageBack.ReadByte();
            idList.Add(id);
        }
        Dictionary<int, HKGatherEquipVo> gatherEquipDic = HKGatherEquipDataManager.GetInstance().gatherEquipData;
        List<HKGatherEquipVo> changeList = new List<HKGatherEquipVo>();
        for (int i = 0; i < idList.Count; i++)
        {
            HKGatherEquipVo gatherEquip = null;
            // Ids with no local entry are ignored, so changeList can be shorter than the id list,
            // or empty.
            if (gatherEquipDic.TryGetValue(idList[i], out gatherEquip))
            {
                gatherEquip.state = 1;
                changeList.Add(gatherEquip);
            }
        }

        HKEventSystem.getInstance().broadcastEvent(HKCommandId.MSG_1161, changeList);
    }
}
