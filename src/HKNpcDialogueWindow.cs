/// <summary>
/// NPC对话窗口: NPC名字、对话, 任务按钮(101 接取 / 102 提交)和NPC的职能按钮;
/// 由 HKTaskManager.NpcDialogue 打开时显示当前任务的对话
/// </summary>
public class HKNpcDialogueWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    public UILabel dialogueLabel;
    public UIButton closeBtn;
    public HKNpcDialogueJobButton[] jobButtons;
    /// <summary>
    /// The NPC this dialogue belongs to; setNpcData sets it, and OnClose clears it after sending
    /// the close event.
    /// </summary>
    [UnityEngine.HideInInspector]
    public HKNpcL currNpc;

    private void Start()
    {
        EventDelegate.Add(closeBtn.onClick, close);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        //任务对话(NpcDialogueType 非0, 隐藏时可能留着别的NPC的数据)或没有 setNpcData: 用当前交互的NPC
        if (currNpc == null || HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().NpcDialogueType != 0) setNpcData(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().npcL);
    }

    public void setNpcData(HKNpcL _npc)
    {
        currNpc = _npc;
        // A null NPC is stored as null and leaves the labels unchanged.
        if (_npc == null) return;
        nameLabel.text = _npc.Data.m_name_i18n;
        showDialogue();
    }

    //显示当前NPC的对话和按钮
    public void showDialogue()
    {
        HKTaskManager taskManager = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance();
        // A task is shown only for task dialogue; otherwise the NPC's own talk and buttons are
        // used.
        HKTaskObjective task = taskManager.NpcDialogueType != 0 ? taskManager.GetTaskById(taskManager.m_currentTaskId) : null;
        int n = 0;
        if (task != null && task.m_taskJsonData != null)
        {
            // Task dialogue adds no buttons, so n stays 0 and the final loop hides every button.
            dialogueLabel.text = task.m_taskJsonData.name_i18n + "\n" + taskManager.GetTaskProgressStr(task);
        }
        else
        {
            dialogueLabel.text = currNpc.model != null ? currNpc.model.talk_i18n : string.Empty;
            // 可提交的先于在此接取的(后者也含在此接取的当前任务)
            if (taskManager.GetTaskObjectiveByNpcId(currNpc.Data.id, 0) != null) AddButton(n++).SetDataByTempTask(0);
            else if (taskManager.GetTaskObjectiveByNpcId(currNpc.Data.id, 1) != null) AddButton(n++).SetDataByTempTask(1);
            // Job buttons follow the task button, so with one task button the first job goes into
            // slot 1.
            if (currNpc.model != null && currNpc.model.jobs != null)
            {
                for (int i = 0; i < currNpc.model.jobs.Length; i++) AddButton(n++).SetData(currNpc.model.jobs[i]);
            }
        }
        // Hides every slot not filled in this pass, including clones left from an earlier NPC that
        // had more buttons.
        for (; n < jobButtons.Length; n++) jobButtons[n].gameObject.SetActive(false);
    }

    private HKNpcDialogueJobButton AddButton(int _index)
    {
        // 按钮不够时照第一个加
        if (_index >= jobButtons.Length)
        {
            System.Array.Resize(ref jobButtons, _index + 1);
            // Clones the first button under its parent, so at least one button must be assigned in
            // the Inspector.
            jobButtons[_index] = NGUITools.AddChild(jobButtons[0].transform.parent.gameObject, jobButtons[0].gameObject).GetComponent<HKNpcDialogueJobButton>();
            jobButtons[_index].name = "jobButtons" + _index;
        }
        HKNpcDialogueJobButton btn = jobButtons[_index];
        btn.gameObject.SetActive(true);
        // Reassigned on every use, so reused buttons route to this window.
        btn.OnButtonClick = OnJobClick;
        return btn;
    }

    private void OnJobClick(int _jobCode)
    {
        // The job code is broadcast as event 1018 and is not handled here.
        HKEventSystem.getInstance().broadcastEvent(1018, _jobCode);
    }

    public override void OnClose()
    {
        base.OnClose();
        // Event 1017 is sent with the NPC before the reference is cleared, so listeners receive
        // the NPC being closed.
        if (currNpc != null) HKEventSystem.getInstance().broadcastEvent(1017, currNpc);
        currNpc = null;
    }
}
