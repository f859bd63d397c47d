/*
 * Loads the NPC table into a dictionary keyed by NPC id. It tries the config loader first and
 * Resources second, and loads lazily on the first lookup while the dictionary is empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// NPC表(npc)管理器
/// </summary>
public class HKNpcDataManager : HKSingletonMonoBehaviour<HKNpcDataManager>
{
    public class Table : ScriptableObject
    {
        public List<Table_NpcModel> Datas = new List<Table_NpcModel>();
    }

    /// <summary>
    /// 菜单按钮寻路要找的NPC
    /// </summary>
    public int findNpcIdForMenuBtn;

    private readonly Dictionary<int, Table_NpcModel> datas = new Dictionary<int, Table_NpcModel>();

    public void LoadAllData()
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("npc") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/npc");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载NPC表");
            return;
        }
        foreach (Table_NpcModel m in t.Datas)
        {
            // Assigning by index lets a later row with a repeated id replace the earlier one
            // instead of throwing.
            datas[m.id] = m;
        }
    }

    /// <summary>
    /// 主城的所有NPC
    /// </summary>
    public Dictionary<int, Table_NpcModel> GetAllMainCityNpcs()
    {
        // Any call that finds the dictionary empty triggers a reload, so a failed or empty table
        // is retried each time.
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        return datas;
    }

    public Table_NpcModel GetNpcDataById(int _id)
    {
        Table_NpcModel m;
        // An unknown id leaves the result null.
        GetAllMainCityNpcs().TryGetValue(_id, out m);
        return m;
    }
}
