/// <summary>
/// 佣兵招募窗口
/// </summary>
public class HKMercenRecruitWindow : HKUIWindowBase
{
    public UILabel m_freeLabel;
    public UILabel m_paramLabel;
    public UIButton m_singleButton;     //单次招募
    public UIButton m_tenButton;        //十连招募
    public UIButton m_closeButton;

    void Awake()
    {
        // All three buttons share one handler, which tells them apart through UIButton.current.
        EventDelegate.Add(m_singleButton.onClick, OnBtnClick);
        EventDelegate.Add(m_tenButton.onClick, OnBtnClick);
        EventDelegate.Add(m_closeButton.onClick, OnBtnClick);
    }

    /// <summary>
    /// 招募发送次数(1或10), 结果由101201打开招募显示界面
    /// </summary>
    private void OnBtnClick()
    {
        UIButton button = UIButton.current;
        if (button == m_closeButton)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenRecruitWindow, true);
            return;
        }
        // Any button other than close sends a recruit request: 10 for the ten button, otherwise 1.
        HKRequestManager.getInstance().MercenEnlist(button == m_tenButton ? 10 : 1);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKMercenRecruitManager manager = HKSingletonMonoBehaviour<HKMercenRecruitManager>.GetInstance();
        // Opening passes the stored state with no countdown and no extra parameter. The free label
        // therefore shows either Free now or nothing.
        SetData(manager.freeRecruitState, 0, manager.recruitParam, 0);
    }

    /// <summary>
    /// 101212: 免费状态, 下次免费剩余秒数, 招募参数, 附加参数
    /// </summary>
    public void SetData(int _state, int _nextTime, int _recruitParam, int _extraParam)
    {
        if (_nextTime > 0)
        {
            // Splits the seconds into hours, minutes and seconds; for example, 3725 shows
            // 01:02:05. Hours do not wrap at 24.
            m_freeLabel.text = string.Format("[7eadb8]Free after [c7e8ef]{0:D2}:{1:D2}:{2:D2}", _nextTime / 3600, _nextTime / 60 % 60, _nextTime % 60);
        }
        else
        {
            m_freeLabel.text = _state > 0 ? "[2fdcd6]Free now" : string.Empty;
        }
        // The label shows the sum of the two parameters.
        m_paramLabel.text = string.Format("[7eadb8]{0}[-]", _recruitParam + _extraParam);
    }
}
