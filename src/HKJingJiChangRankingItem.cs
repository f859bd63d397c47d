/*
 * Fills one row of the 1v1 arena ranking list from a RankingData: a medal for ranks 1 to 3, level,
 * name, an occupation head icon, the rank with a trend icon, points and a coloured win, draw and
 * loss line. OnSetItemData is the list's entry point and ignores data that isn't a RankingData.
 */
using UnityEngine;

public class HKJingJiChangRankingItem : BaseListItem
{
    public UISprite m_rankSort;
    public UISprite m_playerIconSprite;

    public UILabel m_sort;
    public UILabel m_FightCount;
    public UISprite m_sortState;
    public UILabel m_level;
    public UILabel m_playerName;
    public UILabel m_scoreLabel;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        HKJingJiChang1V1Define.RankingData _data = obj as HKJingJiChang1V1Define.RankingData;

        if (_data != null)
        {
            UpdateInfo(_data);
        }
    }

    public void UpdateInfo(HKJingJiChang1V1Define.RankingData _data)
    {
        //1 = 金牌
        //2 = 银牌
        //3 = 铜牌
        switch (_data.RankingIndex)
        {
            // Any rank other than 1 to 3 hides the medal, so a later call with a lower rank clears
            // a medal set earlier.
            case 1: m_rankSort.transform.gameObject.SetActive(true); m_rankSort.spriteName = "UI_Ranking_01"; break;
            case 2: m_rankSort.transform.gameObject.SetActive(true); m_rankSort.spriteName = "UI_Ranking_02"; break;
            case 3: m_rankSort.transform.gameObject.SetActive(true); m_rankSort.spriteName = "UI_Ranking_03"; break;
            default: m_rankSort.transform.gameObject.SetActive(false); break;
        }


        m_level.text = _data.Level.ToString();
        m_playerName.text = _data.RoleName;

        string m_icon = HKIconDefine.getHeadIconByOcc((int)_data.occ);
        HKIconManager.SetImage(m_playerIconSprite, HKAtlasDefine.COMMON_ICON, m_icon, false);

        m_sort.text = _data.RankingIndex.ToString();

        // A smaller index is a better rank, so going from 5 to 3 shows the up icon; an equal index
        // shows the level icon.
        if (_data.RankingIndex < _data.LastRankingIndex)
            m_sortState.spriteName = "Icon_PowerUp";
        else if (_data.RankingIndex > _data.LastRankingIndex)
            m_sortState.spriteName = "Icon_PowerDown";
        else
            m_sortState.spriteName = "Icon_Peer";


        m_scoreLabel.text = _data.CompetitivePoints.ToString();
        // The bracketed hex codes are NGUI colour tags and [-] ends the latest one; victories,
        // draws and losses fill placeholders 0, 1 and 2.
        m_FightCount.text = string.Format("[C7E8EF][2FDCD6]{0}[-] victory[2FDCD6]{1}[-] draw[2FDCD6]{2} [-] defeat", _data.VictoryTimes, _data.DrawTimes, _data.LostTimes);
    }
}
