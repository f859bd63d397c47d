/*
 * Holds one mount stage row. parseParam must be called after loading to fill the vector fields
 * from the ui_* strings, since the vectors are not serialized.
 */
using System;
using UnityEngine;

/// <summary>
/// 坐骑升阶表 horse_stage 的一行；ui_* 字段为 "x,y,z"，parseParam 解析为向量
/// </summary>
[Serializable]
public class TableHorseStageModel
{
    public int id;                      //坐骑id
    public int horse_stage;             //阶数
    public string avatarid;             //模型资源
    public int Up_stage_useId;          //升阶道具
    public int Up_stage_useNum;         //升阶道具数量
    public int curr_hp;
    public int curr_attack;
    public int curr_defence;
    public float add_hp_percent;
    public float add_attack_percent;
    public float add_defence;
    public string ui_position;
    public string ui_angle;
    public string ui_scale;

    [NonSerialized] public Vector3 ui_position_vector3;
    [NonSerialized] public Vector3 ui_angle_vector3;
    /// <summary>
    /// Defaults to one so a row not yet parsed does not display at zero scale.
    /// </summary>
    [NonSerialized] public Vector3 ui_scale_vector3 = Vector3.one;

    /// <summary>
    /// 把界面展示参数解析成向量
    /// </summary>
    public void parseParam()
    {
        ui_position_vector3 = ParseVector3(ui_position, Vector3.zero);
        ui_angle_vector3 = ParseVector3(ui_angle, Vector3.zero);
        ui_scale_vector3 = ParseVector3(ui_scale, Vector3.one);
    }

    private static Vector3 ParseVector3(string _str, Vector3 _default)
    {
        if (string.IsNullOrEmpty(_str)) return _default;
        string[] arr = _str.Split(',');
        // Fewer than three parts gives the default and extra parts are ignored, e.g. "1,2" gives
        // the default and "1,2,3,4" gives (1,2,3).
        if (arr.Length < 3) return _default;
        // Invariant culture makes "1.5" parse the same under any device locale; a non-numeric part
        // makes float.Parse throw.
        var inv = System.Globalization.CultureInfo.InvariantCulture;
        return new Vector3(float.Parse(arr[0], inv), float.Parse(arr[1], inv), float.Parse(arr[2], inv));
    }
}
