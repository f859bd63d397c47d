/// <summary>
/// Inspector-wired holder for a chapter element's player state, lock background and labels.
/// </summary>
public class HKChapterElementItem : UnityEngine.MonoBehaviour
{
    public HKSpriteDefine.HKPlayerState element;   //角色
    public UISprite m_lockBackGround;   //锁背景
    public UILabel m_tuijianFlag;  //推荐标记
    public UILabel m_lockDes;  //锁描述

}
