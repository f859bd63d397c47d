/*
 * Builds a main-city NPC sprite from its table row. Each frame it compares the hero's distance
 * with ENTER_DISTANCE, so the approach event fires once for each entry into that radius.
 */
using UnityEngine;

/// <summary>
/// 主城NPC：点击时主角寻路过去；主角走近时触发对话(事件1016)，离开后可再次触发
/// </summary>
public class HKNpcL : HKSpriteL
{
    public const float ENTER_DISTANCE = 3f;
    public bool isEnter;        //主角是否在对话范围内
    public Table_NpcModel model;

    public void Init(Table_NpcModel _model, string _localId)
    {
        model = _model;
        HKSpriteData data = new HKSpriteData();
        data.id = _model.id;
        data.m_name_i18n = _model.m_name_i18n;
        power = HKSpriteDefine.HKSpritePower.Neutrality;
        base.Init(data, _localId);
        IdleForce();
        //点击NPC: 主角寻路过去, 到达后打开对话
        UIEventListener.Get(gameObject).onClick = go => HKEventSystem.getInstance().broadcastEvent(1093, new int[] { _model.id, (int)HKApplicationDefine.NavToNpcType.Nav });
    }

    public void RemoveBoxCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null)
        {
            Destroy(box);
        }
    }

    public void SetSpriteRootMotion(bool _apply)
    {
        if (animator != null) animator.applyRootMotion = _apply;
    }

    public override void Update()
    {
        base.Update();
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Reads the hero's transform every frame, so the sprite manager's Hero must already exist.
        bool near = Vector3.Distance(hero.HKTransform.position, HKTransform.position) <= ENTER_DISTANCE;
        if (near && !isEnter)
        {
            isEnter = true;
            HKEventSystem.getInstance().broadcastEvent(1016, this);
        }
        else if (!near)
        {
            isEnter = false;
        }
    }
}
