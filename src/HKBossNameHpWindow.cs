/// <summary>
/// 顶部Boss名字和血条
/// </summary>
public class HKBossNameHpWindow : HKUIWindowBase
{
    public UILabel m_nameLabel;
    public UISlider m_hpSlider;

    //打开着的实例
    private static HKBossNameHpWindow instance;

    /// <summary>
    /// Each new window replaces the static instance, so only the latest window is updated.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        // Clearing only when this is the registered instance stops an older window's destroy from
        // dropping a newer one.
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// Boss血量变化时刷新(窗口未打开时忽略)
    /// </summary>
    public static void BossHpChange(HKSpriteL _boss)
    {
        if (instance == null || _boss == null || _boss.Data == null)
        {
            return;
        }
        instance.m_nameLabel.text = _boss.Data.m_name_i18n;
        // Example: hp 250 of hp_max 1000 gives 0.25. A max of zero or less shows an empty bar
        // instead of dividing by zero.
        instance.m_hpSlider.value = _boss.Data.hp_max > 0 ? (float)_boss.Data.hp / _boss.Data.hp_max : 0f;
    }
}
