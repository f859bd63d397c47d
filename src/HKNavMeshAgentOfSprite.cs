using UnityEngine;

/// <summary>
/// 精灵的寻路代理：挂了它的精灵才能自动寻路
/// </summary>
public class HKNavMeshAgentOfSprite : MonoBehaviour
{
}
