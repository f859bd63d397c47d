using HKNetCore;

/// <summary>
/// 时空裂隙结算: the result type (byte, 0 to 4), handed to GradeShowManager.ShowRift.
/// </summary>
public class C_104010_RiftShowGrade_Back
{
    public static void parseData()
    {
        GradeShowManager.ShowRift(HKNetWorkMessageBack.ReadByte());
    }
}
