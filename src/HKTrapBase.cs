using UnityEngine;

/// <summary>
/// 关卡机关基类
/// </summary>
public class HKTrapBase : MonoBehaviour
{
    public int id;
}
