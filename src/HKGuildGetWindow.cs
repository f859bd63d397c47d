using UnityEngine;

/// <summary>
/// 未加入公会时的公会窗口：公会列表页与申请页
/// </summary>
public class HKGuildGetWindow : HKUIWindowBase
{
    public GameObject[] pages = new GameObject[0];
    public HKGuildApplicationWindow m_GuildApplicationWin;

    /// <summary>
    /// 只显示第 _index 页
    /// </summary>
    public void ShowPage(int _index)
    {
        if (pages == null) return;
        for (int i = 0; i < pages.Length; i++)
        {
            if (pages[i] != null) pages[i].SetActive(i == _index);
        }
    }
}
