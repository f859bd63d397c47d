/// <summary>
/// 佣兵光环表(mercen_halo)的一行: 一个光环在一个等级
/// </summary>
[System.Serializable]
public class HKMercenHalo
{
    /// <summary>
    /// halo_id together with halo_level identifies a row, and the lookup matches both.
    /// </summary>
    public int halo_id;
    public int halo_level;
    public string halo_name_i18n;
    public string halo_des_i18n;
    public string halo_effect_i18n;
    public int halo_debris_id;          //升级用的碎片道具
    public int next_level_debris;       //升到下一级需要的碎片数
}
