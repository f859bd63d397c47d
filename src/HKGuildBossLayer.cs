using UnityEngine;

/// <summary>
/// 公会试炼窗口中的公会BOSS页
/// </summary>
public class HKGuildBossLayer : MonoBehaviour
{
    public HKGuildResetLevelTips resetLevelTips;   //重置层数面板
    public GameObject modelObj;                    //BOSS 3D模型
    public GameObject particlesObj;                //界面粒子

    /// <summary>
    /// 显示或隐藏BOSS模型
    /// </summary>
    public void Change3DModelActive(bool _active)
    {
        if (modelObj != null)
        {
            modelObj.SetActive(_active);
        }
    }
}
