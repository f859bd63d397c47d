using HKNetCore;

/// <summary>
/// 移除buff: the sprite's id and the buff id, handed to SpriteBuff.RemoveBuff.
/// </summary>
public class C101402_RemoveBuff_BACK
{
    public static void parseData()
    {
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        int buffId = HKNetWorkMessageBack.ReadInt();
        if (sprite != null)
        {
            sprite.SpriteBuff.RemoveBuff(buffId);
        }
    }
}
