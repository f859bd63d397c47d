/// <summary>
/// 关卡任务窗口：标题 + 通关条件
/// </summary>
public class HKGuanQiaTaskWindow : HKUIWindowBase
{
    public UILabel titleLabel;
    public UILabel infoLabel;

    public void SetInfo(string _title, string _info)
    {
        if (titleLabel != null) titleLabel.text = _title;
        if (infoLabel != null) infoLabel.text = _info;
    }
}
