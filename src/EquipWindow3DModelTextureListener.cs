/*
 * Turns the assigned model about its vertical axis as the display texture is dragged.
 */
using UnityEngine;

/// <summary>
/// 3D模型展示贴图的拖动监听：拖动时旋转挂上的模型
/// </summary>
public class EquipWindow3DModelTextureListener : MonoBehaviour
{
    /// <summary>
    /// 当前展示的模型，拖动时旋转它
    /// </summary>
    public GameObject model_3d;

    public float rotateSpeed = 0.5f;

    void OnDrag(Vector2 delta)
    {
        if (model_3d != null)
        {
            // At the default speed, a 20-pixel drag to the right turns the model -10 degrees about
            // Y.
            model_3d.transform.Rotate(0f, -delta.x * rotateSpeed, 0f);
        }
    }
}
