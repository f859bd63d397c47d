/// <summary>
/// VIP 礼包里的一个物品
/// </summary>
public class VIPItemModelInfo
{
    public int itemModelId;
    public int itemNumer;
}
