/*
 * Adds a mount module built on first use and a static helper that shows or hides a wing
 * placeholder child under a model root.
 */
using UnityEngine;

/// <summary>
/// 玩家角色(主角和其他玩家)：坐骑、翅膀
/// </summary>
public class HKPlayerL : HKSpriteL
{
    private HKSpriteMount mountModule;

    public HKSpriteMount MountModule
    {
        // Created on the first read with this player and reused on every later read.
        get { return mountModule ?? (mountModule = new HKSpriteMount(this)); }
    }

    /// <summary>
    /// 显示或隐藏模型上的翅膀(占位子物体 Wing_id)
    /// </summary>
    public static void WingShowOrHide(Transform _root, int _wingId, bool _show, bool _create)
    {
        string name = "Wing_" + _wingId;
        Transform wing = _root.Find(name);
        // Without _create a missing wing stays missing; with it an empty child is parented to the
        // root, e.g. id 3 gives Wing_3.
        if (wing == null && _create)
        {
            wing = new GameObject(name).transform;
            wing.parent = _root;
        }
        if (wing != null) wing.gameObject.SetActive(_show);
    }
}
