/// <summary>
/// 聊天窗口
/// </summary>
public class HKChatWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public HKContactsUI contactsUI;

    private void Awake()
    {
        EventDelegate.Add(btnClose.onClick, OnCloseClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Rebuilds the contact list on each open, so channels and private chats gained since the
        // last open appear, with the first contact selected.
        contactsUI.Realign();
    }

    private void OnCloseClick()
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.ChatWindow, true);
    }
}
