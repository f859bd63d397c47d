/*
 * Loads the next QueRomit room into the existing map and replaces its trigger nodes from a '|'
 * separated id list. It then resets the manager, sets index 0 and the new room level, calls Init
 * and ChangeCamera(false), highlights Traps[7], and calls HKGuanQiaPlay.LordTrap by level.
 */
using System;

public class C101606_ApplayNextRoomBack
{
	public static void parseData()
	{
		HKDebug.Log("下一个房间配置服务器返回了", "g", "HKDEBUG");
		QueRomitMapInfo map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;
		byte roomLevel = HKNetCore.HKNetWorkMessageBack.ReadByte();
		// Nodes are cleared before parsing so the map holds only this room's triggers; tokens that
		// fail to parse are skipped while the rest keep their positions as Index.
		map.Nodes.Clear();
		string nodeStr = HKNetCore.HKNetWorkMessageBack.ReadString();
		string[] nodeIds = nodeStr.Split(new char[]
		{
			'|'
		});
		if (nodeIds.Length == 0)
		{
			HKDebug.Error("老周傻逼，返回的奎罗米特地图节点信息不对.信息是：" + nodeStr, "HKDEBUG");
		}
		else
		{
			for (int i = 0; i < nodeIds.Length; i++)
			{
				QueRomitTriggerNode queRomitTriggerNode = new QueRomitTriggerNode();
				queRomitTriggerNode.Index = i;
				if (!int.TryParse(nodeIds[i], out queRomitTriggerNode.TriggerId))
				{
					HKDebug.Error("老周傻逼，返回的奎罗米特地图节点信息不对.信息是：" + nodeStr, "HKDEBUG");
				}
				else
				{
					map.Nodes.Add(queRomitTriggerNode);
				}
			}
		}
		// ReSet runs before CurrentIndex and CurrentRoomLevel are set and Init runs after, so Init
		// sees the new room level.
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ReSet();
		map.CurrentIndex = 0;
		map.CurrentRoomLevel = (int)roomLevel;
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Init();
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ChangeCamera(false);
		HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Traps[7].gameObject, HKShaderDefine.HKShaderType.Hightlight, -1f, null);
		// The switch uses the level minus one: levels 2 to 6 call LordTrap with 4, 13, 14, 15 and
		// 16, so level 3 hits case 2 and calls LordTrap(13); level 1 and levels above 6 call
		// nothing.
		switch (map.CurrentRoomLevel - 1)
		{
		case 1:
			HKGuanQiaPlay.LordTrap(4);
			break;
		case 2:
			HKGuanQiaPlay.LordTrap(13);
			break;
		case 3:
			HKGuanQiaPlay.LordTrap(14);
			break;
		case 4:
			HKGuanQiaPlay.LordTrap(15);
			break;
		case 5:
			HKGuanQiaPlay.LordTrap(16);
			break;
		}
	}
}
