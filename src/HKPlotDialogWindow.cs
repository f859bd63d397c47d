/// <summary>
/// 剧情对话窗口：镜头聚焦时显示说话者的标题和名字
/// </summary>
public class HKPlotDialogWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    /// <summary>标题样式图(NPC/Boss)</summary>
    public UISprite titleSp;

    public void SetFoCus(HKUIFocusWindow.TitleType _type, string _name)
    {
        // The sprite is named UI_Focus_Title_ plus the type's name, so each TitleType picks its
        // own sprite.
        titleSp.spriteName = "UI_Focus_Title_" + _type.name;
        nameLabel.text = _name;
    }
}
