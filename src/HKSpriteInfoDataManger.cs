/*
 * Loads the sprite info table into an id-keyed dictionary and returns SpriteInfoModel rows by id.
 * The config loader is tried first and Resources second. A failed load leaves the dictionary
 * empty, so every later lookup retries it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精灵介绍表(sprite_info)管理器
/// </summary>
public class HKSpriteInfoDataManger : HKSingletonMonoBehaviour<HKSpriteInfoDataManger>
{
    public class Table : ScriptableObject
    {
        public List<SpriteInfoModel> Datas = new List<SpriteInfoModel>();
    }

    private readonly Dictionary<int, SpriteInfoModel> datas = new Dictionary<int, SpriteInfoModel>();

    public void LoadAllData()
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("sprite_info") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/sprite_info");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载精灵介绍表");
            return;
        }
        foreach (SpriteInfoModel m in t.Datas)
        {
            // A duplicate id keeps the last row read.
            datas[m.id] = m;
        }
    }

    public SpriteInfoModel GetSpriteInfoModel(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        SpriteInfoModel data;
        datas.TryGetValue(_id, out data);
        return data;
    }
}
