/*
 * Creates cameras when first asked for and keeps them: one main camera object with a follow
 * component, and one camera per named layer. FoCus moves the main camera next to a target and aims
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 摄像机管理：主摄像机(带跟随)和按层的UI摄像机
/// </summary>
public class HKCameraManager : HKSingletonMonoBehaviour<HKCameraManager>
{
    private GameObject mainCamera;
    private Dictionary<string, Camera> layerCameras = new Dictionary<string, Camera>();

    public GameObject GetMainCameraGameObject()
    {
        // Unity's null check also treats a destroyed object as null, so a new camera is built
        // after the old one is destroyed.
        if (mainCamera == null)
        {
            mainCamera = new GameObject("Main Camera");
            mainCamera.AddComponent<Camera>();
            mainCamera.AddComponent<HKSmoothFollow>();
        }
        return mainCamera;
    }

    public Camera GetMainCamera()
    {
        return GetMainCameraGameObject().GetComponent<Camera>();
    }

    public HKSmoothFollow GetSmoothFollow()
    {
        return GetMainCameraGameObject().GetComponent<HKSmoothFollow>();
    }

    /// <summary>
    /// 渲染某一层的摄像机(UI、UIFront...)
    /// </summary>
    public Camera GetCameraByLayer(string _layer)
    {
        Camera c;
        // The c == null test rebuilds a kept camera whose object was destroyed.
        if (!layerCameras.TryGetValue(_layer, out c) || c == null)
        {
            c = new GameObject("Camera_" + _layer).AddComponent<Camera>();
            c.gameObject.layer = LayerMask.NameToLayer(_layer);
            layerCameras[_layer] = c;
        }
        return c;
    }

    /// <summary>
    /// 特写：摄像机移到目标 + _offset 处，看向目标 + _lookOffset
    /// </summary>
    public void FoCus(Transform _target, Vector3 _offset, Vector3 _lookOffset, int _fov, float _moveTime, float _stayTime)
    {
        Transform cam = GetMainCameraGameObject().transform;
        // The move happens at once. Example: a target at (0,0,0) with offset (0,3,-5) puts the
        // camera at (0,3,-5).
        cam.position = _target.position + _offset;
        cam.LookAt(_target.position + _lookOffset);
    }
}
