/// <summary>
/// 泰坦之战评价图标(名字即图集里的 sprite 名)
/// </summary>
public enum PingJiaSpriteName
{
    taitan_icon_1 = 1,
    taitan_icon_2,
    taitan_icon_3,
    taitan_icon_4,
    taitan_icon_5,
}
