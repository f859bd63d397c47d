/// <summary>
/// 变强评价表的一行
/// </summary>
public class GuideEvaluateModel
{
    public int id;
    public string evaluate_i18n;
}
