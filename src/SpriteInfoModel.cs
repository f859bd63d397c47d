/// <summary>
/// 精灵介绍表(sprite_info)的一行：元素和四项能力(0-10)
/// </summary>
public class SpriteInfoModel
{
    public int id;
    public string sprite_name_i18n;
    public string sprite_info_i18n;
    public int element_id;
    /// <summary>
    /// The four ability scores are plain ints; nothing here limits them to the 0-10 range.
    /// </summary>
    public int remote_ability;
    public int dodged_ability;
    public int hurt_ability;
    public int restored_ability;
}
