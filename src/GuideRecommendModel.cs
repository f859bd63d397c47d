/// <summary>
/// 变强推荐表的一行：推荐值
/// </summary>
public class GuideRecommendModel
{
    public int id;
    public int value;
}
