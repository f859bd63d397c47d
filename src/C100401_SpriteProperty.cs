using HKNetCore;

/// <summary>
/// 属性变化: the sprite's id, a short count, then per property a short key and its value. The
/// value is a long for CURR_EXP and NEXT_LEVEL_EXP, a float for MOVE_SPEED and an int otherwise,
/// the types of HKSpritePropertyDefine.SetValue's overloads.
/// </summary>
public class C100401_SpriteProperty
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        HKSpriteL sprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(id + "");
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int key = HKNetWorkMessageBack.ReadShort();
            if (key == HKSpritePropertyDefine.CURR_EXP || key == HKSpritePropertyDefine.NEXT_LEVEL_EXP)
            {
                long value = HKNetWorkMessageBack.ReadLong();
                if (sprite != null) HKSpritePropertyDefine.SetValue(key, value, sprite);
            }
            else if (key == HKSpritePropertyDefine.MOVE_SPEED)
            {
                float value = HKNetWorkMessageBack.ReadFloat();
                if (sprite != null) HKSpritePropertyDefine.SetValue(key, value, sprite);
            }
            else
            {
                int value = HKNetWorkMessageBack.ReadInt();
                if (sprite != null) HKSpritePropertyDefine.SetValue(key, value, sprite);
            }
        }
    }

    /// <summary>
    /// A short count and that many properties as above, set straight on the data (no events).
    /// </summary>
    public static void ReadProperties(HKSpriteData data)
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int key = HKNetWorkMessageBack.ReadShort();
            if (key == HKSpritePropertyDefine.CURR_EXP || key == HKSpritePropertyDefine.NEXT_LEVEL_EXP)
            {
                HKSpritePropertyDefine.SetValue(key, HKNetWorkMessageBack.ReadLong(), data);
            }
            else if (key == HKSpritePropertyDefine.MOVE_SPEED)
            {
                HKSpritePropertyDefine.SetValue(key, HKNetWorkMessageBack.ReadFloat(), data);
            }
            else
            {
                HKSpritePropertyDefine.SetValue(key, HKNetWorkMessageBack.ReadInt(), data);
            }
        }
    }
}
