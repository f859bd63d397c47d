/// <summary>
/// 招募结果里的一项(佣兵或物品), 显示与点击沿用 HKMercenAndItemShow
/// </summary>
public class HKMercenRecruitTenItem : HKMercenAndItemShow
{
}
