/// <summary>
/// 佣兵之魂列表的一项: 魂道具, 拥有数与合成所需数
/// </summary>
public class MercenHunItemModel
{
    public int itemId;
    public string itemName;
    public string icon;
    public int currNum;
    public int needNum;
    public HKMercenModel mercenModel;
}
