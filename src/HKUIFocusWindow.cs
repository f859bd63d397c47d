/// <summary>
/// 镜头聚焦时的标题样式
/// </summary>
public class HKUIFocusWindow
{
    /// <summary>
    /// The private constructor makes the static fields the only instances; Boss is the one defined.
    /// </summary>
    public class TitleType
    {
        public static readonly TitleType Boss = new TitleType("Boss");

        public readonly string name;

        private TitleType(string _name)
        {
            name = _name;
        }
    }
}
