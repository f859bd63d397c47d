/// <summary>
/// NPC对话窗口
/// </summary>
public class HKNpcDialogueWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    public UILabel dialogueLabel;
    public HKNpcL currNpc;

    public void setNpcData(HKNpcL _npc)
    {
        currNpc = _npc;
        if (nameLabel != null) nameLabel.text = _npc.Data.m_name_i18n;
    }

    //显示当前NPC的对话
    public void showDialogue()
    {
        gameObject.SetActive(true);
        if (dialogueLabel != null && currNpc != null) dialogueLabel.text = currNpc.Data.m_name_i18n;
    }

    public override void OnClose()
    {
        base.OnClose();
        currNpc = null;
    }
}
