/// <summary>
/// 可被新手引导高亮的界面(向 HKGuideManager.Register 登记自己); 引导走到它的一步时 GuideProgress, 引导完 GuideClear
/// </summary>
public interface HKGuideCommpant
{
    void GuideProgress(HKGuideBaseData _baseData);
    void GuideClear();
}
