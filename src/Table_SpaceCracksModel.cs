using System;

/// <summary>
/// 时空裂隙难度表 space_cracks 的一行
/// </summary>
[Serializable]
public class Table_SpaceCracksModel
{
    /// <summary>
    /// difficulty is this row's key; there is no id column.
    /// </summary>
    public int difficulty;                  //难度
    public string difficulty_name_i18n;     //难度名
    public string icon;
    public int attack_time;                 //挑战时间
}
