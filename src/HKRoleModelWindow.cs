/*
 * Shows a named empty GameObject under modelRoot as the current model, and rebuilds it only when
 * the avatar name changes.
 */
using UnityEngine;

/// <summary>
/// 3D模型展示窗口：在 modelRoot 下摆一个模型(占位物体)
/// </summary>
public class HKRoleModelWindow : HKUIWindowBase
{
    public enum PlayType
    {
        Normal,
    }

    public Transform modelRoot;
    public GameObject currentModel;
    public string currentAvatar;

    /// <summary>
    /// _avatar 模型名；同一个模型已在展示时不重建
    /// </summary>
    public void Play(string _avatar, bool _loop, int _actionIndex, PlayType _type)
    {
        // The same name with a live model returns early, so the loop, action and play type are
        // ignored on a repeat call.
        if (currentModel != null && currentAvatar == _avatar) return;
        if (currentModel != null) Destroy(currentModel);
        currentAvatar = _avatar;
        currentModel = new GameObject(_avatar);
        // Falls back to this window's own transform when no modelRoot is set.
        currentModel.transform.parent = modelRoot != null ? modelRoot : transform;
        currentModel.transform.localPosition = Vector3.zero;
    }
}
