using HKNetCore;

/// <summary>
/// 佣兵升星: the mercenary's id and its new star level (byte), set on the mercenary;
/// HKEventSystem.RefreshMercenQualityPit (event 1311) refreshes the star-up panel.
/// </summary>
public class C101203_Quality_Back
{
    public static void parseData()
    {
        int mercenId = HKNetWorkMessageBack.ReadInt();
        int star = HKNetWorkMessageBack.ReadByte();
        HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(mercenId);
        if (data != null)
        {
            data.starServer = star;
            // 新星级的模板, 元素值沿用
            int element = CommonTools.GetMercenElementValue(data.model);
            data.model = HKSingletonMonoBehaviour<HKMercenModelManager>.GetInstance().GetMercenSpellModel(data.configId, star);
            CommonTools.SetMercenElement(data, element);
        }
        HKEventSystem.getInstance().broadcastEvent(1311, data);
    }
}
