/*
 * Reads a server message listing the player's mercenaries and rebuilds each one as an
 * HKMercenBaseData. Fields are read in the exact order the server writes them, so any change to
 * the wire layout must be mirrored here read for read. Each record is handed to
 * HKMercenNetData.UpdateData. Records that carry a map placement are also pushed into the player's
 * own dungeon model data. After the loop, a trailing total is compared with the stored collection
 * to decide whether mercenary loading has finished, and a menu tip is raised if any record arrived
 * unread.
 */
using System;

public class C101207_AllMercenData_Back
{
	public static void parseData()
	{
		// Set once any record has its unread byte equal to zero; only then is the new-mercenary
		// tip added after the loop.
		bool tipMercenAdd = false;
		// The count is a single byte, so one message carries at most 255 records.
		int mercenCount = HKNetCore.HKNetWorkMessageBack.ReadByte();
		for (int i = 0; i < mercenCount; i++)
		{
			HKMercenBaseData hKMercenBaseData = new HKMercenBaseData();
			hKMercenBaseData.id = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.configId = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.starServer = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
			hKMercenBaseData.level = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
			hKMercenBaseData.haloId = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
			hKMercenBaseData.haloLevel = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
			hKMercenBaseData.index = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
			HKDebug.Log("mercen index = " + hKMercenBaseData.index, "g", "HKDEBUG");
			hKMercenBaseData.hp = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.attack = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.defense = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.critical = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.critical_break = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.critical_multiple = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.critical_break_multiple = HKNetCore.HKNetWorkMessageBack.ReadInt();
			// A zero byte means the mercenary is still unread; any other value means it has been
			// seen.
			hKMercenBaseData.unread = ((int)HKNetCore.HKNetWorkMessageBack.ReadByte() == 0);
			if (hKMercenBaseData.unread && !tipMercenAdd)
			{
				tipMercenAdd = true;
			}
			hKMercenBaseData.PowerValue = (int)HKNetCore.HKNetWorkMessageBack.ReadInt();
			HKDebug.LogMagenta(string.Concat(new object[]
			{
				"佣兵信息同步 id = ",
				hKMercenBaseData.id,
				" Hp= ",
				hKMercenBaseData.hp
			}), "HKDEBUG");
			hKMercenBaseData.exp = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.nextExp = HKNetCore.HKNetWorkMessageBack.ReadInt();
			// Total experience is the base amount for the current level plus progress within it;
			// for instance, a base of 1000 for this level and exp 250 give expAll 1250.
			hKMercenBaseData.expAll = HKSingletonMonoBehaviour<HKMercenModelUpgradeManager>.GetInstance().GetLevelBasicsExp(hKMercenBaseData.level) + hKMercenBaseData.exp;
			hKMercenBaseData.spellPoint = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
			string spellStr = HKNetCore.HKNetWorkMessageBack.ReadString();
			// The spell list is built from the string together with the mercenary id, and
			// spellCount mirrors its size.
			hKMercenBaseData.spellData = CommonTools.GetMercenSpellByStr(hKMercenBaseData.id, spellStr);
			hKMercenBaseData.spellCount = hKMercenBaseData.spellData.Count;
			hKMercenBaseData.model = HKSingletonMonoBehaviour<HKMercenModelManager>.GetInstance().GetMercenSpellModel(hKMercenBaseData.configId, hKMercenBaseData.starServer);
			CommonTools.SetMercenElement(hKMercenBaseData, HKNetCore.HKNetWorkMessageBack.ReadInt());
			// Room, horizontal index, vertical index and gold follow only when this flag is 1; for
			// any other value those fields are absent from the stream.
			int mapFlag = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
			if (mapFlag == 1)
			{
				hKMercenBaseData.m_roomId = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
				hKMercenBaseData.m_indexH = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
				hKMercenBaseData.m_indexV = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
				int gold = HKNetCore.HKNetWorkMessageBack.ReadInt();
				HKDungeonModelBaseData hkdungeonModelBaseData = new HKDungeonModelBaseData();
				// The dungeon entry reuses the mercenary id as its model id and copies the
				// placement read above.
				hkdungeonModelBaseData.m_modelId = hKMercenBaseData.id;
				hkdungeonModelBaseData.m_modelType = 0;
				hkdungeonModelBaseData.m_roomId = hKMercenBaseData.m_roomId;
				hkdungeonModelBaseData.m_indexH = hKMercenBaseData.m_indexH;
				hkdungeonModelBaseData.m_indexV = hKMercenBaseData.m_indexV;
				hkdungeonModelBaseData.m_gold = gold;
				HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.UpdateHKDungeonModelBaseData(hkdungeonModelBaseData, true);
			}
			// The record is stored before its two resonance values are read, so those fields are
			// filled on the same object after UpdateData has run.
			HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpdateData(hKMercenBaseData);
			hKMercenBaseData.resonanceServer = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKMercenBaseData.resonanceExpServer = HKNetCore.HKNetWorkMessageBack.ReadInt();
		}
		// Read after all records; when it equals the number of stored mercenaries,
		// SetFollowForMercenLoadEnd is called.
		int sum = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().MercenShowTips();
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpdateHadMercenKind();
		if (sum == HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Count)
		{
			HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().SetFollowForMercenLoadEnd();
		}
		if (tipMercenAdd)
		{
			HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().AddTipsByType(HKModuleDefine.moduleType.Mercen, "New mercenary added");
		}
	}
}
