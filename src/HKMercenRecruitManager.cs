/// <summary>
/// 佣兵招募状态(101212)
/// </summary>
public class HKMercenRecruitManager : HKSingletonMonoBehaviour<HKMercenRecruitManager>
{
    /// <summary>
    /// Set by SetFreeRecruitState; HKMercenRecruitWindow.OnOpen reads it with recruitParam.
    /// </summary>
    public int freeRecruitState;    //免费招募状态
    public int recruitParam;

    public void SetFreeRecruitState(int _state, int _param)
    {
        freeRecruitState = _state;
        recruitParam = _param;
    }
}
