/// <summary>
/// 图集名
/// </summary>
public class HKAtlasDefine
{
    /// <summary>
    /// Each constant is an atlas asset name, so renaming an atlas means changing its string here.
    /// </summary>
    public const string COMMON_ICON = "HKCommonIconAtlas";
    public const string CITY_ICON = "HKCityIconAtlas";
    public const string ITEM_ICON = "HKItemIconAtlas";
    public const string MERCEN_ICON = "HKMercenIconAtlas";
    public const string SKILL_ICON = "HKSkillIconAtlas";
}
