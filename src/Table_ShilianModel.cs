/// <summary>
/// 试炼之地模板表(shilian_model)的一行, id 为难度
/// </summary>
[System.Serializable]
public class Table_ShilianModel
{
    public int id;
    public int lowest_reward;       //保底奖励
    public int group_exp;           //每波经验
    /// <summary>
    /// jieduan_num waves make one stage; jieduan_exp is added per stage.
    /// </summary>
    public int jieduan_num;         //每阶段波数
    public int jieduan_exp;         //每阶段额外经验
}
