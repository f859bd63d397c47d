/*
 * Drives an in-scene ranking panel. SetData fills a fixed pool of damage rows. SetPingjia picks a
 * grade row from the time table and writes the countdown, then calls SetOtherInfo, which calls
 * SetOtherInfo_TaiTan to fill the bonus labels. SetOtherInfo_TaiTan both updates and counts the
 * isTanLan flags on the shared guildTeamHeroList, so flag state persists between calls and feeds
 * the l_JiFen total. The damage rows are hidden on Awake and OnClose and are shown again only by
 * SetData.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class HKUISceneRankingWindow : HKUIWindowBase
{
    #region -----field-----

    public GameObject content;
    public GameObject w_PingFenWindow;
    public UISprite s_PingFen;

    /// <summary>
    /// Fixed pool of rows; entries beyond its length are never shown, and unused rows are hidden.
    /// </summary>
    public HKworldBossDamInfoItem[] DamItems;
    public UISprite spriteBG;

    public UILabel l_DaoJiShi;
    public UILabel l_DaoJu;        
    public UILabel l_JiFen;
    public UILabel l_TanLan;
    public UILabel l_ZuDui;

    public GameObject btn_daoju;

    public GameObject worldBossObj;

    public UILabel l_shouyi;

    #endregion

    #region -----unity api-----

	void Awake ()
	{
        CloseItem();	        
	}
	
	void Start () 
	{
        UIEventListener.Get(btn_daoju).onClick += DaoJuWinShow;
        worldBossObj.SetActive(false);

        l_shouyi.text = HKI18NDefine.NewWB_BtnName_ShouYi;

	}

    private void DaoJuWinShow(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUseItemWindow>(HKUIDefine.WindowType.UseItemWindow, false);   
                      
    }
	#endregion

    #region -----method-----

    public override void OnClose()
    {
        base.OnClose();
        CloseItem();
    }

    private void CloseItem()
    {
        foreach(var item in DamItems)
        {
            item.gameObject.SetActive(false);
        }
    }

	public void SetData(List<HKWorldBossDefine.HKFightDamInfo> _infos)
    {
        int dataCount = _infos.Count;
        if (dataCount > 0)
        {
            content.gameObject.SetActive(true);
        }
        else
        {
            content.gameObject.SetActive(false);
        }

        // Extra entries past the row pool are dropped, e.g. 12 entries with 10 rows shows only the
        // first 10.
        if (dataCount > DamItems.Length)
        {
            dataCount = DamItems.Length;
        }

        // Background grows by 55 per shown row on top of 45, e.g. 3 rows gives 210 and 0 rows
        // gives 45.
        spriteBG.height = 45 + dataCount * 55;

        for (int i = 0; i < dataCount; i++)
        {
            var info =  _infos[i];
            // Uses NGUI color tags; DamRadio is a fraction printed as a rounded percentage, e.g.
            // 0.256 shows 26%.
            string describe = string.Format("[c7e8ef]{0}([2fdcd6]{1}[-])", info.DamNum,info.DamRadio.ToString("0%") );
            DamItems[i].SetData(info.Name, describe);
            DamItems[i].gameObject.SetActive(true);
        }
        
        if (dataCount < DamItems.Length)
        {
            for (int i = dataCount; i < DamItems.Length; i ++)
            {
                DamItems[i].gameObject.SetActive(false);
            }
        }        
    }

    public override void OnOpen()
    {

        if (CommonTools.IsTaiTanYuanZheng())
        {
            w_PingFenWindow.SetActive(true);
        }
        else
        {
            w_PingFenWindow.SetActive(false);
        }
        base.OnOpen();

    }

    private string GetPingJiaCode(int _code)
    {

        string pingJiaStr = string.Empty;
        // Codes 1 to 5 map to A to E; every other value, including the 0 that SetPingjia starts
        // from, yields S.
        switch (_code)
        {
            case 1:
                pingJiaStr = "A";
                break;
            case 2:
                pingJiaStr = "B";
                break;
            case 3:
                pingJiaStr = "C";
                break;
            case 4:
                pingJiaStr = "D";
                break;
            case 5:
                pingJiaStr = "E";
                break;
            default:
                pingJiaStr = "S";
                break;
        }

        return pingJiaStr;
    }


    public void SetOtherInfo(int _baseJiFen)
    {
        string tempStr = HKI18NDefine.WB_scene_Tips5;
        // More than two entries switches the item text to the alternate wording.
        if (HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.EnterTimes > 2)
        {
            tempStr = HKI18NDefine.WB_scene_Tips6;
        }
        l_DaoJu.text = String.Format(HKI18NDefine.WB_scene_Tips1, tempStr);

        // Passing -1 changes only a hero whose heroId is -1; otherwise it just recounts existing
        // flags, refreshes l_TanLan and returns the bonus fraction.
        float _radion = SetOtherInfo_TaiTan(-1, false);
        // Total is the base plus base times the bonus fraction, e.g. base 100 with 2 flagged
        // heroes gives 100 + 100 × 1.0 = 200.
        l_JiFen.text = String.Format(HKI18NDefine.WB_scene_Tips2, _baseJiFen + _baseJiFen * _radion);
        
        
        float _teamRadion = 1f;

        int _heroCount = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList.Count;




        // Counts other than 1 to 3, including 0, fall back to the one-hero ratio; the ratio is
        // shown multiplied by 100.
        switch (_heroCount)
        {
            case 1:
                _teamRadion = HKGameParam.world_boss_add_radion_one;
                break;
            case 2:
                _teamRadion = HKGameParam.world_boss_add_radion_two;
                break;
            case 3:
                _teamRadion = HKGameParam.world_boss_add_radion_three;
                break;
            default:
                _teamRadion = HKGameParam.world_boss_add_radion_one;
                break;
        }
        l_ZuDui.text = String.Format(HKI18NDefine.WB_scene_Tips4, _teamRadion * 100);

    }

    public float SetOtherInfo_TaiTan(int _heroID,bool _isTaiTan)
    {

        int tanLanCount = 0;
        float tempValue = 0f;

        // Sets the matching hero's flag and counts flagged heroes in one pass, so the change stays
        // on the shared list for later calls.
        HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().guildTeamHeroList.ForEach(s =>
        {
            
            if (s.heroId == _heroID)
            {
                s.isTanLan = _isTaiTan;
            }
            if (s.isTanLan)
            {
                tanLanCount++;
            }
        });
            
        if (tanLanCount > 0)
        {
            // Each flagged hero adds 0.5, e.g. 3 flagged heroes give 1.5, shown as 150.
            tempValue = tanLanCount * 0.5f;
        }
        l_TanLan.text = String.Format(HKI18NDefine.WB_scene_Tips3, tempValue * 100);
        
        return tempValue;
    }

    public void SetPingjia(float _time)
    {
        worldBossObj.SetActive(true);
        int pingjiaCode = 0;
        int startJiFen = 0;
        List<TableTimeFamJiFen> priceFamList = HKSingletonMonoBehaviour<HKDataTableTimeFamJiFen>.GetInstance().GetAll();

        float _daoJiShiTime = 0f;
        
        // Rows are checked in the order GetAll returns them; the first whose in_time exceeds _time
        // sets grade, countdown and base score, e.g. in_time 120 at _time 90 gives 30. With no
        // match all three stay 0, so the grade becomes S.
        for (int i = 0; i < priceFamList.Count; i++)
        {
		    if (_time < priceFamList[i].in_time)
            {
                _daoJiShiTime = priceFamList[i].in_time - _time;
			    pingjiaCode = priceFamList[i].level;
				startJiFen = priceFamList[i].jifen;
			    break;
		    }
	    }

        string pingjia = GetPingJiaCode(pingjiaCode);

        // Grade E uses the format that takes no grade argument.
        if (pingjia == "E")
        {
            l_DaoJiShi.text = String.Format(HKI18NDefine.WB_RankingWindow_Tips2, _daoJiShiTime);
        }
        else
        {
            l_DaoJiShi.text = String.Format(HKI18NDefine.WB_RankingWindow_Tips, _daoJiShiTime, pingjia);
        }

        SetOtherInfo(startJiFen);
        w_PingFenWindow.SetActive(true);
        PingJiaSpriteName spriteName = PingJiaSpriteName.taitan_icon_1;
        // Codes outside 1 to 5 use taitan_icon_1.
        switch (pingjiaCode)
        {
            case 1:
                spriteName = PingJiaSpriteName.taitan_icon_1;
                break;
            case 2:
                spriteName = PingJiaSpriteName.taitan_icon_2;
                break;
            case 3:
                spriteName = PingJiaSpriteName.taitan_icon_3;
                break;
            case 4:
                spriteName = PingJiaSpriteName.taitan_icon_4;
                break;
            case 5:
                spriteName = PingJiaSpriteName.taitan_icon_5;
                break;
            default:
                spriteName = PingJiaSpriteName.taitan_icon_1;
                break;
        }

        HKDebug.Log("Pingjia is " + spriteName, "g", "HKDEBUG");

        s_PingFen.spriteName = spriteName.ToString();
    }
   
    #endregion
}
