/*
 * Merges equipment-collection entries into the gather-equip manager's shared dictionary. It reads
 * a byte count, then for each entry a byte id and its fields, creating an entry for an unseen id
 * and overwriting the fields of an existing one. Entries not in the reply stay as they were.
 * Afterward the gather-equip window refreshes if it exists, and the bag menu is rechecked.
 */
using System.Collections.Generic;
using HKNetCore;

public class C104701_GatherEquip_Data_Init
{
    public static void parseData()
    {
        HKDebug.Log("更新装备收集数据", "g");

        HKGatherEquipDataManager dataManager = HKGatherEquipDataManager.GetInstance();

        int length = HKNetWorkMessageBack.ReadByte();

        Dictionary<int, HKGatherEquipVo> gatherEquipDic = HKGatherEquipDataManager.GetInstance().gatherEquipData;

        HKGatherEquipVo gatherEquip = null;
        int id = 0;
        for (int i = 0; i < length; i++)
        {
            id = HKNetWorkMessageBack.ReadByte();
            HKDebug.Log("104701_ID:" + id, "g");
            // Existing entries are updated in place, so any code holding those objects sees the
            // new values; their state field is not touched here.
            if (!gatherEquipDic.TryGetValue(id, out gatherEquip))
            {
                gatherEquip = new HKGatherEquipVo();
                gatherEquip.id = id;
                gatherEquipDic.Add(gatherEquip.id, gatherEquip);
            }         

            gatherEquip.name = HKNetWorkMessageBack.ReadString();
            HKDebug.Log("104701_Name:" + gatherEquip.name, "g");
            gatherEquip.desc = HKNetWorkMessageBack.ReadString();
            HKDebug.Log("104701_desc:" + gatherEquip.desc, "g");
            gatherEquip.quality = HKNetWorkMessageBack.ReadByte();
            gatherEquip.level = HKNetWorkMessageBack.ReadShort();
            gatherEquip.hp = HKNetWorkMessageBack.ReadInt();            
            gatherEquip.atk = HKNetWorkMessageBack.ReadInt();
            gatherEquip.def = HKNetWorkMessageBack.ReadInt();
        }

        HKGatherEquipWindow gatherEquipWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGatherEquipWindow>(HKUIDefine.WindowType.GatherEquipWindow);

        if (gatherEquipWin != null)
        {
            gatherEquipWin.RefreshData();
        }

        HKCityMainManager.GetInstance().CheckMainMenu_Bag();
    }
}
