using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导进度: 当前引导序号/小步, 暂停与继续; 可高亮的界面按名字登记
/// </summary>
public class HKGuideManager : HKSingletonMonoBehaviour<HKGuideManager>
{
    public int m_nextSeq = 1;
    public int m_currentSubSeq = 0;
    public int m_guideType;
    public bool m_isRunning;
    public bool m_isPause;
    public Dictionary<string, GameObject> m_registers = new Dictionary<string, GameObject>();

    public void Register(HKGuideCommpant _commpant, GameObject _go, string _name)
    {
        m_registers[_name] = _go;
    }

    public void StartGuide(int _guideType)
    {
        m_guideType = _guideType;
        m_isRunning = true;
        m_isPause = false;
        m_currentSubSeq = 1;
    }

    public void Pause()
    {
        m_isPause = true;
    }

    public void Resume()
    {
        m_isPause = false;
    }

    /// <summary>
    /// 结束当前引导, 下次从下一条开始
    /// </summary>
    public void FinishGuide()
    {
        if (m_isRunning)
        {
            m_nextSeq++;
        }
        m_isRunning = false;
        m_isPause = false;
        m_currentSubSeq = 0;
    }
}
