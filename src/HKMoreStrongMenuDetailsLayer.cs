/*
 * Each InitWithLayer call records the type and hides every other panel; type 0, or a type above
 * the array length, leaves all panels hidden.
 */
using UnityEngine;

/// <summary>
/// 变强界面右侧详情: 每种功能类型一个面板, 只显示选中类型的(m_layers[类型-1])
/// </summary>
public class HKMoreStrongMenuDetailsLayer : MonoBehaviour
{
    public GameObject[] m_layers;
    public int m_layerType;

    public void InitWithLayer(int _type)
    {
        m_layerType = _type;
        for (int i = 0; i < m_layers.Length; i++)
        {
            m_layers[i].SetActive(i == _type - 1);
        }
    }
}
