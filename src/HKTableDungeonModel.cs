using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地下城等级表资源, 第 n 行为 n+1 级
/// </summary>
public class HKTableDungeonModel : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/dungeon_model";

    public List<Table_DungeonModel> Datas = new List<Table_DungeonModel>();
}
