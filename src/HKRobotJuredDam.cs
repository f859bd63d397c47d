/// <summary>
/// 猎杀场景里的机器人：由房主客户端计算并上报它受到的伤害
/// </summary>
public class HKRobotJuredDam : HKSpritePVpRobotL
{
}
