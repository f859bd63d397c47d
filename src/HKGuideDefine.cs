/// <summary>
/// 新手引导定义
/// </summary>
public class HKGuideDefine
{
    /// <summary>
    /// 引导种类(HKGuideManager.StartGuide 的参数)
    /// </summary>
    public static class guideType
    {
        public const int UI = 2;
    }
}
