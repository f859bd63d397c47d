using UnityEngine;

/// <summary>
/// 场景中的佣兵精灵
/// </summary>
public class HKMercenL : HKSpriteL
{
    /// <summary>
    /// 佣兵服务器id(HKMercenBaseData.id); Data.id 是佣兵种类(model.id)
    /// </summary>
    public int serverID;

    /// <summary>
    /// 头顶UI
    /// </summary>
    public HKSpriteUI UI
    {
        get { return ui; }
    }

    /// <summary>
    /// 入场(传送)特效, 2秒后移除
    /// </summary>
    public void MoveEffect()
    {
        GameObject prefab = Resources.Load<GameObject>("FX/COM/FX_Mercen_Move");
        if (prefab == null)
        {
            return;
        }
        GameObject fx = (GameObject)Instantiate(prefab);
        fx.transform.position = HKTransform.position;
        vp_Timer.In(2f, () => Destroy(fx));
    }
}
