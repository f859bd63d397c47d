/// <summary>
/// 一种战力的名字和图标
/// </summary>
public class HKUIPowerUnit
{
    public string Name;
    public string Icon;

    /// <summary>
    /// Stores the name and icon exactly as given, with no checks or defaults.
    /// </summary>
    public HKUIPowerUnit(string _name, string _icon)
    {
        Name = _name;
        Icon = _icon;
    }
}
