/// <summary>
/// Lists kinds of value as integer codes in one nested enum, from None = 0 through MoJing = 13.
/// </summary>
public class HKTreaSureDefine
{
    public enum TreaSureType
    {
        None = 0,
        SP = 1,
        Gold = 2,
        Diamond = 3,
        Setting = 4,
        EXP = 5,
        Honor = 6,
        Integral = 7,
        GuildMoney = 8,
        QueromitDice = 9,
        PVPVigor = 10,
        GuildExp = 11,
        DiceNum = 12,
        MoJing = 13
    }
}
