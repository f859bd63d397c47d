/*
 * Guild window used before joining a guild. Each open requests the guild list. The window also
 * creates a guild from the typed name, switches between its list and application pages, and closes
 * itself through HKGuildNetData.
 */
using UnityEngine;

/// <summary>
/// 未加入公会时的公会窗口：公会列表页与申请页
/// </summary>
public class HKGuildGetWindow : HKUIWindowBase
{
    public GameObject[] pages = new GameObject[0];
    public HKGuildApplicationWindow m_GuildApplicationWin;
    public UIInput nameInput;           //新公会名
    public UIButton btnCreate;
    public UIButton btnBack;

    private void Awake()
    {
        EventDelegate.Add(btnCreate.onClick, OnCreateClick);
        EventDelegate.Add(btnBack.onClick, OnBackClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Requests the list on every open, not just the first.
        HKRequestManager.getInstance().GuildGetList();
    }

    /// <summary>
    /// 创建公会，回包 C_102201 关掉本窗口并打开公会管理窗口
    /// </summary>
    private void OnCreateClick()
    {
        // The name is trimmed first, so input made only of spaces counts as empty and gets the tip
        // instead of a request.
        string guildName = nameInput.value.Trim();
        if (guildName.Length == 0)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Please enter the guild name", false);
            return;
        }
        HKRequestManager.getInstance().GuildCreate(guildName);
    }

    private void OnBackClick()
    {
        HKGuildNetData.GetInstance().CloseFirstLevelWin(HKUIDefine.WindowType.GuildGetWindow);
    }

    /// <summary>
    /// 只显示第 _index 页
    /// </summary>
    public void ShowPage(int _index)
    {
        // Shows only the page at _index. An index outside the array hides every page, and null
        // slots are skipped.
        if (pages == null) return;
        for (int i = 0; i < pages.Length; i++)
        {
            if (pages[i] != null) pages[i].SetActive(i == _index);
        }
    }
}
