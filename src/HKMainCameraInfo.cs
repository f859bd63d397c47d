/*
 * Holds camera setup values in a Unity ScriptableObject, so each set lives as an editable asset;
 * the public fields start with defaults, such as Distance 10 and Height 5, when an instance is
 * created.
 */
using UnityEngine;

public class HKMainCameraInfo : ScriptableObject
{

    public RectType ShapeType;

    public bool isRect = true;

    public Vector3 pos = new Vector3();

    public Quaternion rotation = new Quaternion();

    public Vector3 size = new Vector3();

    public float fov = 0;

    public float delay = 0;

    public float Distance = 10.0f;

    public float Height = 5;

    public float HeightDamping = 2.0f;

    public float RotationDamping = 3.0f;

    public float MyRotation;

    public float CenterOffsetX;

    public float CenterOffsetY = 0f;



    public bool IsLockCameraPostion = false;//需求是保持摄像机Zx轴偏移值

    public float CameraAnchorLocalY;

    public bool IsLockCamera = true;

    public bool IsEnable = true;



    public enum RectType
    {
        Rect,
        circular
    }
}
