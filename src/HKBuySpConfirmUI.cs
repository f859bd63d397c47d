using UnityEngine;

/// <summary>
/// 体力/骰子/金币等的购买确认界面
/// </summary>
public class HKBuySpConfirmUI : MonoBehaviour
{
    public enum styleTypeDefine
    {
        Dice,
        ShiLian,
        Sp,
        PVPVigor,
        Gold,
        Rift,
    }

    public styleTypeDefine styleType;
}
