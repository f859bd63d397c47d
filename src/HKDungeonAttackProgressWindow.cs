/// <summary>
/// 进攻地下城时的进度条: 已攻破房间 / 开放房间
/// </summary>
public class HKDungeonAttackProgressWindow : HKUIWindowBase
{
    public UILabel m_progressLabel;
    public UISlider m_progressSlider;

    public override void OnOpen()
    {
        base.OnOpen();
        RefreshProgress();
    }

    public void RefreshProgress()
    {
        // The defeated count is the length of the defeated-room list; the maximum is the open room
        // count for the attacked dungeon's level.
        int num = HKDungeonNetData.GetInstance().DefeatRoomNum();
        Table_DungeonModel model = HKDungeonModelManager.GetInstance().GetDungeOnModelByLevel(HKDungeonNetData.GetInstance().m_dungeonAttackData.m_dungeonLevel);
        int max = model == null ? 0 : model.open_room_count;
        m_progressLabel.text = string.Format("[c7e8ef]{0}[2fdcd6]  /  [-]{1}", num, max);
        // Example: 3 of 5 rooms gives 0.6. An unknown level gives a max of 0, and the slider is
        // set to 0 instead of dividing by zero.
        m_progressSlider.value = max > 0 ? (float)num / max : 0f;
    }
}
