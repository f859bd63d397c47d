/*
 * Loads the xianshitehui_item table into a dictionary keyed by row id and serves filtered views of
 * it. LoadAllData tries HKResLoad.LoadConfig first and falls back to Resources.Load from
 * DataBaseTables. The query methods filter rows by type and by the hero's occupation, with -1
 * matching every occupation.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKXianshitehuiItemManager : HKSingletonMonoBehaviour<HKXianshitehuiItemManager>
{
	private readonly Dictionary<int, TableXianshitehuiItemModel> datas = new Dictionary<int, TableXianshitehuiItemModel>();

	public void LoadAllData(System.Action _loadFinishEvent = null)
	{
		if(string.IsNullOrEmpty("DataBaseTables/xianshitehui_item"))
		{
			return;
		}

		// The dictionary is cleared before loading, so a reload replaces old rows. If both loads
		// fail, the table stays empty and the callback is not run.
		datas.Clear();

		HKTableXianshitehuiItemModel t = (HKTableXianshitehuiItemModel)(object)HKResLoad.GetInstance().LoadConfig("xianshitehui_item");

		if(t == null)
		{
			t = Resources.Load<HKTableXianshitehuiItemModel>("DataBaseTables/xianshitehui_item");
		}

		if(t == null)
		{
			HKDebug.Log("无法加载技能对象");
			return;
		}

		foreach(TableXianshitehuiItemModel m in t.Datas)
		{
			// Dictionary.Add throws on a repeated id, so ids must be unique within the table.
			datas.Add(m.id, m);
		}

		if(_loadFinishEvent != null)
		{
			_loadFinishEvent();
		}
	}

	public List<TableXianshitehuiItemModel> GetXianshitehuiItemAll()
	{
		// Returns null rather than an empty list when nothing is loaded; both filter methods turn
		// that into an empty list.
		if(this.datas.Count > 0)
		{
			return this.datas.Values.ToList();
		}

		return null;
	}

	public List<HKXianshitehuiItemModel> GetXianshitehuiItemByTypeId(int _typeId, List<int> _list)
	{
		List<HKXianshitehuiItemModel> list = new List<HKXianshitehuiItemModel>();

		List<TableXianshitehuiItemModel> allList = GetXianshitehuiItemAll();
		if(allList == null)
		{
			return list;
		}
		TableXianshitehuiItemModel tData;
		HKXianshitehuiItemModel model;

		// Requires the hero to exist, because its occupation drives the filter.
		int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;

		for(int i = 0, imax = allList.Count; i < imax; i++)
		{
			tData = allList[i];

			if(tData.type == _typeId)
			{
				// With hero occupation 2, rows with occupation 2 or -1 pass and a row with 3 is
				// dropped.
				if(tData.occupation == occupation || tData.occupation == -1)
				{
					model = new HKXianshitehuiItemModel();
					model.id = tData.id;
					model.Model = tData;
					// buyOver is true when the row id is in _list.
					model.buyOver = _list.Contains(tData.id);

					list.Add(model);
				}
			}
		}

		return list;
	}

	public List<TableXianshitehuiItemModel> GetXianshitehuiItemDataByTypeId(int _typeId)
	{
		List<TableXianshitehuiItemModel> list = new List<TableXianshitehuiItemModel>();

		List<TableXianshitehuiItemModel> allList = GetXianshitehuiItemAll();
		if(allList == null)
		{
			return list;
		}
		TableXianshitehuiItemModel tData;

		int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;

		for(int i = 0, imax = allList.Count; i < imax; i++)
		{
			tData = allList[i];

			if(tData.type == _typeId)
			{
				if(tData.occupation == occupation || tData.occupation == -1)
				{
					list.Add(tData);
				}
			}
		}

		return list;
	}

	public TableXianshitehuiItemModel GetXianshitehuiItemTableById(int id)
	{
		if(datas.ContainsKey(id))
		{
			return datas[id];
		}

		return null;
	}
}
