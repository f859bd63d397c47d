using HKNetCore;

/// <summary>
/// 水晶复活: one RiftAddCrystalModel (id, monsterId, currHP, x, y, z), handed to
/// HKRiftNetData.AddCrystal as a reborn crystal.
/// </summary>
public class C_104018_RiftRebornCrystal_Back
{
    public static void parseData()
    {
        RiftAddCrystalModel model = new RiftAddCrystalModel();
        model.id = HKNetWorkMessageBack.ReadInt();
        model.monsterId = HKNetWorkMessageBack.ReadInt();
        model.currHP = HKNetWorkMessageBack.ReadInt();
        model.x = HKNetWorkMessageBack.ReadFloat();
        model.y = HKNetWorkMessageBack.ReadFloat();
        model.z = HKNetWorkMessageBack.ReadFloat();
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().AddCrystal(model, true);
    }
}
