/*
 * Runs the newbie guide step by step. UI components register by name, and each step loads from the
 * guide table by sequence and sub-step. A step finds its highlight object under the registered
 * parent, hands the data to that component and to HKGuideMainCityHelper, then waits for a click on
 * the object. Each click reports the step finished and moves to the next sub-step. When no step is
 * found, the guide ends and m_nextSeq moves on.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导进度: 当前引导序号/小步, 暂停与继续; 可高亮的界面按名字登记.
/// 引导按 guide_newbie 表一步步走: 高亮登记界面里的物体并提示, 点它进下一步; 每步结束交
/// HKGuideMainCityHelper.SendFinishGuide(到了表里的结束步就告诉服务器该引导任务完成)
/// </summary>
public class HKGuideManager : HKSingletonMonoBehaviour<HKGuideManager>
{
    public int m_nextSeq = 1;
    public int m_currentSubSeq = 0;
    public int m_guideType;
    public bool m_isRunning;
    public bool m_isPause;
    public Dictionary<string, GameObject> m_registers = new Dictionary<string, GameObject>();
    private Dictionary<string, HKGuideCommpant> m_commpants = new Dictionary<string, HKGuideCommpant>();
    private HKGuideBaseModel m_step;    // 当前一步
    private HKGuideCommpant m_commpant; // 当前一步所在的界面
    private UILabel m_tipLabel;         // 引导提示

    public void Register(HKGuideCommpant _commpant, GameObject _go, string _name)
    {
        // A later registration under the same name replaces both the object and the component.
        m_registers[_name] = _go;
        m_commpants[_name] = _commpant;
    }

    /// <summary>
    /// 开始待执行列表里第一个引导任务对应的引导, 从第一小步走
    /// </summary>
    public void StartGuide(int _guideType)
    {
        // Removes the click hook of a step still pending, so restarting does not leave two
        // handlers moving the guide on.
        if (m_step != null && m_step.m_highlightObject != null) UIEventListener.Get(m_step.m_highlightObject).onClick -= OnHighlightClick;
        m_guideType = _guideType;
        m_isRunning = true;
        m_isPause = false;
        m_currentSubSeq = 1;
        List<int> want = HKTaskNoviceDataManager.GetInstance().m_wantGuideIdList;
        // Only the first wanted guide task is used. If there is none, or its row is missing,
        // m_nextSeq keeps its current value.
        Table_TaskNovice novice = want.Count > 0 ? HKTaskNoviceDataManager.GetInstance().GeTaskNoviceModelById(want[0]) : null;
        if (novice != null)
        {
            m_nextSeq = novice.guide_model_id;
        }
        ShowStep();
    }

    private void ShowStep()
    {
        // The table is loaded again on every step.
        HKTableGuideNewbie table = Resources.Load<HKTableGuideNewbie>(HKLocalJsonDefine.DATA_PATH_GUIDE);
        m_step = table == null ? null : table.Datas.Find(l => l.id == m_nextSeq && l.subseq_index == m_currentSubSeq);
        GameObject parent;
        // A step is skipped to the end unless its parent name was registered. Register fills both
        // maps, so m_commpants has the key too.
        if (m_step == null || !m_registers.TryGetValue(m_step.highlight_parentName, out parent))
        {
            EndGuide();     // 没有下一步(或界面未登记): 引导完
            return;
        }
        // 这一步要的主城界面: 展开菜单, 背包页签
        HKGuideMainCityHelper.GetInstance().OpenButtomMenuList(m_step);
        HKGuideMainCityHelper.GetInstance().ChooseBagPage(m_step);
        // The main-city helper can replace the highlight name, and null falls back to the table's
        // name.
        string name = HKGuideMainCityHelper.GetInstance().GuideHighlightInMainCity(m_step) ?? m_step.highlight_name;
        Transform target = FindChild(parent.transform, name);
        m_step.m_highlightObject = target == null ? null : target.gameObject;
        HKGuideMainCityHelper.GetInstance().ByProgressValueShowUI_gameObject(m_step);
        HKGuideBaseData data = new HKGuideBaseData { sequence = m_step.id, subSeq = m_step.subseq_index, instanceName = m_step.highlight_parentName,
            hightlight = name, tipFont = m_step.tip_font_i18n, Anchor = m_step.anchor, m_guideCommpant = m_commpants[m_step.highlight_parentName] };
        data.m_guideObject = m_step.m_highlightObject;
        m_commpant = data.m_guideCommpant;
        if (m_tipLabel == null)
        {
            m_tipLabel = new GameObject("tipLabel").AddComponent<UILabel>();
            m_tipLabel.transform.parent = transform;
        }
        m_tipLabel.text = m_step.tip_font_i18n;
        data.m_guideCommpant.GuideProgress(data);
        HKGuideMainCityHelper.GetInstance().GuideMainCity(data);
        if (data.m_guideObject != null)
        {
            // Only steps with a highlight object wait for a click. Without one, the guide moves on
            // only when something else acts.
            UIEventListener.Get(data.m_guideObject).onClick += OnHighlightClick;
        }
    }

    // 点了高亮物体: 这一步结束, 走下一步
    private void OnHighlightClick(GameObject _go)
    {
        // While paused the handler stays hooked, so the same object still counts once the guide
        // resumes.
        if (m_isPause) return;     // 暂停时点了不算
        UIEventListener.Get(_go).onClick -= OnHighlightClick;
        if (m_step == null) return;
        HKGuideMainCityHelper.GetInstance().SendFinishGuide(m_step);
        // Example: guide 3 with sub-steps 1 and 2. The click on step 2 makes the sub-step 3, no
        // row matches, EndGuide runs, and m_nextSeq becomes 4.
        m_currentSubSeq++;
        ShowStep();
    }

    private void EndGuide()
    {
        if (m_commpant != null) m_commpant.GuideClear();
        m_commpant = null;
        FinishGuide();
    }

    private static Transform FindChild(Transform _root, string _name)
    {
        // A depth-first search that checks the root first, then each child subtree in order, and
        // returns the first match.
        if (_root.name == _name) return _root;
        for (int i = 0; i < _root.childCount; i++)
        {
            Transform t = FindChild(_root.GetChild(i), _name);
            if (t != null) return t;
        }
        return null;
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
            // The sequence moves forward only when a guide was running, so calling this twice does
            // not skip a guide.
            m_nextSeq++;
        }
        m_isRunning = false;
        m_isPause = false;
        m_currentSubSeq = 0;
        m_step = null;
        if (m_tipLabel != null) m_tipLabel.text = string.Empty;
    }
}
