using HKNetCore;

/// <summary>
/// 加buff: the sprite's id, the buff id and its duration (float), handed to SpriteBuff.AddBuff.
/// </summary>
public class C101401_AddBuff_BACK
{
    public static void parseData()
    {
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        ReadBuff(sprite);
    }

    public static void ReadBuff(HKSpriteL sprite)
    {
        int buffId = HKNetWorkMessageBack.ReadInt();
        float time = HKNetWorkMessageBack.ReadFloat();
        if (sprite != null)
        {
            sprite.SpriteBuff.AddBuff(buffId, time);
        }
    }
}
