/*
 * Role-creation window. The occupation buttons set the chosen occupation index and its label, the
 * create button sends a create-role request with the typed name, and the back button returns to
 * role selection. OpenWindow has to run each time the window is shown, because it decides whether
 * back is visible and resets the choice to occupation 0.
 */
using UnityEngine;

/// <summary>
/// 创建角色界面: 选职业, 输入名字, 创建; 有角色时可返回选择角色
/// </summary>
public class HKCreateRoleWindow_New : HKUIWindowBase
{
    public UIInput nameInput;
    public UIButton[] occupationButtons;
    public UIButton createBtn;
    public UIButton backBtn;
    public UILabel occupationLabel;
    public int occupation;

    void Awake()
    {
        for (int i = 0; i < occupationButtons.Length; i++)
        {
            EventDelegate.Add(occupationButtons[i].onClick, OnOccupationClick);
        }
        EventDelegate.Add(createBtn.onClick, OnCreateClick);
        EventDelegate.Add(backBtn.onClick, OnBackClick);
    }

    /// <summary>
    /// _canBack 为 true 时显示返回选择角色的按钮
    /// </summary>
    public void OpenWindow(bool _canBack)
    {
        backBtn.gameObject.SetActive(_canBack);
        SelectOccupation(0);
    }

    private void OnOccupationClick()
    {
        // The clicked button's position in occupationButtons is used as the occupation index, so
        // the button order must match the HKSpriteDefine.HKPlayerState values; a button that is
        // not in the array gives -1.
        SelectOccupation(System.Array.IndexOf(occupationButtons, UIButton.current));
    }

    private void SelectOccupation(int _occupation)
    {
        occupation = _occupation;
        // The label shows the enum member name, or the bare number when no member has that value.
        occupationLabel.text = ((HKSpriteDefine.HKPlayerState)_occupation).ToString();
    }

    private void OnCreateClick()
    {
        if (string.IsNullOrEmpty(nameInput.value))
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Please enter a name", false);
            return;
        }
        HKRequestManager.getInstance().reqCreateRole(nameInput.value, occupation);
        // The waiting window opens right after the request is sent, and this class never closes
        // it.
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow("Creating...");
    }

    private void OnBackClick()
    {
        close();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SelectRole, false);
    }
}
