/// <summary>
/// 魔域扫荡结果: sweep rewards (layout of C101110_QuickAttack_Back.ReadRewards);
/// HKEventSystem.QuickAttackOfMoRi (event 1306) shows reward 1.
/// </summary>
public class C101114_QuickAttackOfMoRi_Back
{
    public static void parseData()
    {
        C101110_QuickAttack_Back.ReadRewards();
        HKEventSystem.getInstance().broadcastEvent(1306, null);
    }
}
