/*
 * Builds a fresh QueRomitMapInfo from the server, installs it as QueRomitManager.Map before
 * filling it, then switches to the QueRomit scene. The message is read in a fixed order: room
 * level, current index, next number and diamond cost, a '|' separated list of trigger ids, a
 * count-prefixed list of per-room rewards, and a final short stored as Dice_666. Reward item
 * strings go through PackItem, which turns an 'id|num' pair into an HKItemDataL. Once the map is
 * filled, the joy panel and city UI are closed and the scene load starts.
 */
using System;
using System.Collections.Generic;

public class C101602_QueRomitMapInfoBack
{
	public static void parseData()
	{
		// The new map is assigned to the manager before any field is read, so the manager already
		// holds this partly filled map while the rest of the message is parsed.
		QueRomitMapInfo queRomitMapInfo = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map = new QueRomitMapInfo();
		queRomitMapInfo.CurrentRoomLevel = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		queRomitMapInfo.CurrentIndex = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		queRomitMapInfo.NextNumber = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		queRomitMapInfo.NextDiamond = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
		HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ReSet();
		string infoStr = HKNetCore.HKNetWorkMessageBack.ReadString();
		string[] nodeIds = infoStr.Split(new char[]
		{
			'|'
		});
		if (nodeIds.Length == 0)
		{
			HKDebug.Error("老周傻逼，返回的奎罗米特地图节点信息不对.信息是：" + infoStr, "HKDEBUG");
		}
		else
		{
			for (int i = 0; i < nodeIds.Length; i++)
			{
				QueRomitTriggerNode queRomitTriggerNode = new QueRomitTriggerNode();
				// Index keeps the token's position even when a token fails to parse, so '3|x|5'
				// yields nodes with Index 0 and 2 and TriggerId 3 and 5.
				queRomitTriggerNode.Index = i;
				if (!int.TryParse(nodeIds[i], out queRomitTriggerNode.TriggerId))
				{
					HKDebug.Error("老周傻逼，返回的奎罗米特地图节点信息不对.信息是：" + infoStr, "HKDEBUG");
				}
				else
				{
					queRomitMapInfo.Nodes.Add(queRomitTriggerNode);
				}
			}
		}
		byte rewardCount = HKNetCore.HKNetWorkMessageBack.ReadByte();
		for (int j = 0; j < (int)rewardCount; j++)
		{
			// Reward keys start at 1, one per room, so the first reward block is stored under key
			// 1.
			queRomitMapInfo.Rewards.Add(j + 1, new HKQueRomitRewardItem());
			HKQueRomitRewardItem hKQueRomitRewardItem = queRomitMapInfo.Rewards[j + 1];
			hKQueRomitRewardItem.Coin = HKNetCore.HKNetWorkMessageBack.ReadInt();
			hKQueRomitRewardItem.Exp = HKNetCore.HKNetWorkMessageBack.ReadInt();
			infoStr = HKNetCore.HKNetWorkMessageBack.ReadString();
			// Several items are joined with '#', each written as 'id|num'; a string without '#' is
			// treated as a single item.
			if (infoStr.Contains("#"))
			{
				string[] itemStrs = infoStr.Split(new char[]
				{
					'#'
				});
				for (int k = 0; k < itemStrs.Length; k++)
				{
					string itemStr = itemStrs[k];
					HKItemDataL packedItem = C101602_QueRomitMapInfoBack.PackItem(itemStr);
					if (packedItem != null)
					{
						hKQueRomitRewardItem.Items.Add(packedItem);
					}
				}
			}
			else
			{
				HKItemDataL packedItem = C101602_QueRomitMapInfoBack.PackItem(infoStr);
				if (packedItem != null)
				{
					hKQueRomitRewardItem.Items.Add(packedItem);
				}
			}
			HKDebug.Log(string.Concat(new object[]
			{
				"房间",
				j + 1,
				"，金币：",
				hKQueRomitRewardItem.Coin,
				". 经验:",
				hKQueRomitRewardItem.Exp,
				". 物品："
			}), "g", "HKDEBUG");
			foreach (HKItemDataL itemData in hKQueRomitRewardItem.Items)
			{
				HKDebug.LogOrange(string.Concat(new object[]
				{
					itemData.itemModel.id,
					" : ",
					itemData.num
				}), "HKDEBUG");
			}
		}
		// Dice_666 comes after every reward block, so it can only be read once all rewards are
		// consumed.
		queRomitMapInfo.Dice_666 = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
		HKDebug.Log("赋值完了后", "g", "HKDEBUG");
		foreach (KeyValuePair<int, HKQueRomitRewardItem> rewardPair in queRomitMapInfo.Rewards)
		{
			HKQueRomitRewardItem value = rewardPair.Value;
			int key = rewardPair.Key;
			HKDebug.Log(string.Concat(new object[]
			{
				"房间",
				key,
				"，金币：",
				value.Coin,
				". 经验:",
				value.Exp,
				". 物品："
			}), "g", "HKDEBUG");
			foreach (HKItemDataL rewardItem in value.Items)
			{
				HKDebug.LogMagenta(string.Concat(new object[]
				{
					rewardItem.itemModel.id,
					" : ",
					rewardItem.num
				}), "HKDEBUG");
			}
		}
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseRoot(HKUIDefine.RootType.CityUI);
		HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_QueRomit", null);
	}
	/// <summary>
	/// Splits 'id|num' into an item id and a count, looks up the item definition and returns a new
	/// HKItemDataL; for '1001|5' it returns itemModelId 1001 with num 5. A string without '|'
	/// returns null at once. A parse failure or a missing second part throws inside the try, is
	/// logged, and also returns null.
	/// </summary>
	private static HKItemDataL PackItem(string _str)
	{
		if (!_str.Contains("|"))
		{
			HKDebug.Error("奎罗米特：想要解析的奖励物品没有“|”符号表明数字:" + _str, "HKDEBUG");
			return null;
		}
		string[] parts = _str.Split(new char[]
		{
			'|'
		});
		try
		{
			int itemId = int.Parse(parts[0]);
			int itemNum = int.Parse(parts[1]);
			HKItemDataBase itemDataById = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(itemId);
			// The count is narrowed to short, so values outside that range wrap rather than fail.
			return new HKItemDataL
			{
				itemModelId = itemId,
				itemModel = itemDataById,
				num = (short)itemNum
			};
		}
		catch (Exception)
		{
			HKDebug.Error("奎罗米特：解析奖励物品错误:" + _str, "HKDEBUG");
		}
		return null;
	}
}
