/// <summary>
/// 可被新手引导高亮的界面(向 HKGuideManager.Register 登记自己)
/// </summary>
public interface HKGuideCommpant
{
}
