using HKNetCore;

/// <summary>
/// 精力/骰子恢复同步: the hero data's recovery fields in their order (Sp_Recover_Time,
/// Sp_Recover_Unit_Time floats, Sp_Recover_Unit_Value int, QueromitDice_buyNum int,
/// QueromitDice_Recover_time, QueromitDice_Recover_Unit_Time floats,
/// QueromitDice_Recover_Unit_Value int); HKRecoverSPUI counts them down from the sync's arrival.
/// </summary>
public class C100603_RecoverSp_Time_Sync
{
    public static void parseData()
    {
        HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        data.Sp_Recover_Time = HKNetWorkMessageBack.ReadFloat();
        data.Sp_Recover_Unit_Time = HKNetWorkMessageBack.ReadFloat();
        data.Sp_Recover_Unit_Value = HKNetWorkMessageBack.ReadInt();
        data.QueromitDice_buyNum = HKNetWorkMessageBack.ReadInt();
        data.QueromitDice_Recover_time = HKNetWorkMessageBack.ReadFloat();
        data.QueromitDice_Recover_Unit_Time = HKNetWorkMessageBack.ReadFloat();
        data.QueromitDice_Recover_Unit_Value = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().StartRecoverTime();
    }
}
