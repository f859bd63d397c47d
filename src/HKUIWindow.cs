using UnityEngine;

/// <summary>
/// 界面窗口组件: 记录窗口属于哪个根节点(HKUIManager 按它关闭整个根节点的窗口)
/// </summary>
public class HKUIWindow : MonoBehaviour
{
    public HKUIDefine.RootType Root = HKUIDefine.RootType.CommonUI;
}
