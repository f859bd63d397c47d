/// <summary>
/// 佣兵升星表(mercen_star_upgrade)的一行: 某品阶某星级升星的消耗
/// </summary>
[System.Serializable]
public class Table_MercenStarUpgradeModel
{
    /// <summary>
    /// grade and star together pick the row for one star-up cost.
    /// </summary>
    public int grade;
    public int star;
    public int item_id;             //消耗道具
    public int item_num;
    public int mercen_model_num;    //消耗同种佣兵数量
}
