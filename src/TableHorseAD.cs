using System;

/// <summary>
/// 坐骑广告表 horse_ad 的一行
/// </summary>
[Serializable]
public class TableHorseAD
{
    public int id;
    /// <summary>
    /// horse_id with horse_stage picks the mount and stage to show.
    /// </summary>
    public int horse_id;            //展示的坐骑
    public int horse_stage;         //展示的阶数
    public string left_des_i18n;    //左侧描述
    public string right_des_i18n;   //右侧描述
}
