using HKNetCore;

/// <summary>
/// 钻石更新: the diamonds and the bound diamonds (ints), handed to HKSpritePropertyDefine.SetValue
/// on the hero as CURR_DIAMOND and CURR_BIND_DIAMOND.
/// </summary>
public class C100606_DiamondUpdate_Back
{
    public static void parseData()
    {
        int diamond = HKNetWorkMessageBack.ReadInt();
        int bindDiamond = HKNetWorkMessageBack.ReadInt();
        HKSpriteL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        HKSpritePropertyDefine.SetValue(HKSpritePropertyDefine.CURR_DIAMOND, diamond, hero);
        HKSpritePropertyDefine.SetValue(HKSpritePropertyDefine.CURR_BIND_DIAMOND, bindDiamond, hero);
    }
}
