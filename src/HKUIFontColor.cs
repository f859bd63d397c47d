using UnityEngine;

/// <summary>
/// 界面常用颜色
/// </summary>
public class HKUIFontColor
{
    public static Color GreyWord = new Color(0.5f, 0.5f, 0.5f, 1f);
    public static Color GreyPic = new Color(0.35f, 0.35f, 0.35f, 1f);

    /// <summary>
    /// VIP 等级的名字颜色(NGUI 颜色码): 0 白, 1-3 绿, 4-6 蓝, 7-9 紫, 10 以上橙
    /// </summary>
    public static string GetVipColor(int _vipLevel)
    {
        if (_vipLevel <= 0) return "[ffffff]";
        if (_vipLevel <= 3) return "[2fdc5a]";
        if (_vipLevel <= 6) return "[2fa6dc]";
        if (_vipLevel <= 9) return "[c15cf0]";
        return "[ff9c00]";
    }
}
