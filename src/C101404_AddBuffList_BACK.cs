using HKNetCore;

/// <summary>
/// 加多个buff: the sprite's id, then a short count of (buff id int, duration float), each handed
/// to SpriteBuff.AddBuff.
/// </summary>
public class C101404_AddBuffList_BACK
{
    public static void parseData()
    {
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            C101401_AddBuff_BACK.ReadBuff(sprite);
        }
    }
}
