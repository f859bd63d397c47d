using HKNetCore;

/// <summary>
/// 精灵跑向目标: SpriteMoveTargetInfo's fields in order (sourceType byte, source id int,
/// targetType byte, target id int, sourceX, sourceZ floats; sprites found by local id), handed to
/// HKRiftNetData.AddSpriteMoveTarget.
/// </summary>
public class C100909_MonsterMoveTarget
{
    public static void parseData()
    {
        HKSpriteManager manager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        SpriteMoveTargetInfo info = new SpriteMoveTargetInfo();
        info.sourceType = HKNetWorkMessageBack.ReadByte();
        info.sourceSprite = manager.FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        info.targetType = HKNetWorkMessageBack.ReadByte();
        info.targetSprite = manager.FindSpriteByLocalId(HKNetWorkMessageBack.ReadInt() + "");
        info.sourceX = HKNetWorkMessageBack.ReadFloat();
        info.sourceZ = HKNetWorkMessageBack.ReadFloat();
        if (info.sourceSprite != null && info.targetSprite != null)
        {
            HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().AddSpriteMoveTarget(info);
        }
    }
}
