using System;

/// <summary>
/// 时空裂隙强化魔法表 space_cracks_buff 的一行
/// </summary>
[Serializable]
public class Table_SpaceCracksBuffModel
{
    public int buff_id;
    /// <summary>
    /// Rows sharing a buff_group are the gold and diamond choices of one buff.
    /// </summary>
    public int buff_group;              //同组的金币/钻石两档
    public int currency_type;           //0 金币 1 钻石
    public int currency_num;            //花费
    public string buff_des_i18n;        //加成描述，{0} 为加成数值
    public string buff_describe_i18n;   //组描述
}
