/// <summary>
/// 游戏里用到的 GameObject tag
/// </summary>
public class HKTags
{
    /// <summary>绑在角色身上的普通特效</summary>
    public const string TAG_FX_NORMAL_BIND = "FX_Normal_Bind";
}
