/*
 * Defines the enums for the dice board game, and maps each tile color to a display label and to an
 * effect resource path.
 */
using System.Collections.Generic;

public class QueRomitDefine {
    /// <summary>
    /// Values start at 1, so a default zero QRColorType matches no named color and no dictionary
    /// entry.
    /// </summary>
    public enum QRColorType {
        Red = 1,
        Blue = 2,
        Green = 3,
        Yellow = 4,
        White = 5,
        TrongGuan = 6
    }
    public enum QRLogicTriggerType {
        None = 0, //无
        ClearMonster = 1, //清怪
        DropCoin = 2, //地图上/附近随机出现金币
        EndBox = 3,
        SaveInWizard = 4,
        PieceBack = 5, //退后X格
        AddDiceNum = 6, //增加/减少骰子点数
        PieceForword = 7, //前进X格
        Goblin = 8,
        HeroImage = 9
    }

    public enum QRGamblingType {
        None = 0,
        Small = 1,
        Large = 2
    }

    /// <summary>
    /// Both dictionaries cover all six colors, so indexing with any named QRColorType value finds
    /// an entry.
    /// </summary>
    public static readonly Dictionary<QRColorType, string> ColorNameDict = new Dictionary<QRColorType, string>{
        {QRColorType.White, "cancel display"},
        {QRColorType.Red, "evade event"},
        {QRColorType.Yellow, "rare event"},
        {QRColorType.Blue, "challenge event"},
        {QRColorType.Green, "reward event"},
        {QRColorType.TrongGuan, "go to next stage"},
    };

    /// <summary>
    /// Yellow and TrongGuan share the same effect path, so they look alike on the board.
    /// </summary>
    public static readonly Dictionary<QRColorType, string> ColorEffectDict = new Dictionary<QRColorType, string>{
        {QRColorType.White, "FX/EVN/COM/FX_Evn_C1S4_Item_Dizuo_Bai"},
        {QRColorType.Red, "FX/EVN/COM/FX_Evn_C1S4_Item_Dizuo_Hong"},
        {QRColorType.Yellow, "FX/EVN/COM/FX_Evn_C1S4_Item_Dizuo_Huang"},
        {QRColorType.Blue, "FX/EVN/COM/FX_Evn_C1S4_Item_Dizuo_Lan"},
        {QRColorType.Green, "FX/EVN/COM/FX_Evn_C1S4_Item_Dizuo_Lv"},
        {QRColorType.TrongGuan, "FX/EVN/COM/FX_Evn_C1S4_Item_Dizuo_Huang"},
    };
}
