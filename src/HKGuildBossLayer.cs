/*
 * Fills the guild boss page of the guild trial window. SetRecord writes the current level and kill
 * progress, then puts the damage records one per label row, cloning the first row when there are
 * more records than rows. Change3DModelActive shows or hides the boss model when one is assigned.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会试炼窗口中的公会BOSS页
/// </summary>
public class HKGuildBossLayer : MonoBehaviour
{
    public HKGuildResetLevelTips resetLevelTips;   //重置层数面板
    public GameObject modelObj;                    //BOSS 3D模型
    public GameObject particlesObj;                //界面粒子
    public UILabel levelLabel;                     //当前阶数
    public UILabel progressLabel;                  //击杀进度
    /// <summary>
    /// Starts with the rows placed in the prefab. SetRecord only appends clones to it, so the list
    /// never shrinks, and it must hold at least one row to serve as the clone template.
    /// </summary>
    public List<UILabel> recordLabels = new List<UILabel>();   //伤害记录行

    /// <summary>
    /// 公会BOSS进度与伤害记录(C_101337)
    /// </summary>
    public void SetRecord(GuildTeamCurrProgressModel _progress, List<GuildTeamRecordItem> _records)
    {
        levelLabel.text = string.Format(HKI18NDefine.Guild_ResetLevel_Level, _progress.currLevel);
        progressLabel.text = string.Format(HKI18NDefine.Guild_ResetLevel_KillProgress, _progress.hpHurt, _progress.hpMax);
        // 行不够时照第一行加
        for (int i = recordLabels.Count; i < _records.Count; i++)
        {
            recordLabels.Add(NGUITools.AddChild(recordLabels[0].transform.parent.gameObject, recordLabels[0].gameObject).GetComponent<UILabel>());
            // The loop starts at the old count and adds one row per pass, so i is always the index
            // of the row just added.
            recordLabels[i].name = "recordLabels" + i;
        }
        for (int i = 0; i < recordLabels.Count; i++)
        {
            // Rows beyond the record count are hidden, not destroyed, so a later, longer list can
            // reuse them.
            recordLabels[i].gameObject.SetActive(i < _records.Count);
            if (i < _records.Count)
            {
                GuildTeamRecordItem item = _records[i];
                // A ranking above zero uses the numbered rank format; zero or below uses the fixed
                // unranked text.
                string rank = item.ranking > 0 ? string.Format(HKI18NDefine.Guild_Team_RankingType2, item.ranking) : HKI18NDefine.Guild_Team_RankingType3;
                recordLabels[i].text = string.Format("{0} {1} Lv.{2}  {3}", rank, item.name, item.level, item.hurt);
            }
        }
    }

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
