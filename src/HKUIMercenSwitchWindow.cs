/*
 * Shows up to three battle mercenaries as switch buttons during a stage and enforces a 30-second
 * cooldown after each switch. OnUpdateInfo fills the buttons from the net-data index dictionary,
 * highlights the one whose unit is active on the hero, marks dead ones with a card, hides unused
 * slots and updates the HP bar. SelectedMercen asks the stage to switch and starts the cooldown.
 * Update counts the cooldown down only while the stage is Procing. OnOpen closes the window when
 * config or CommonTools rule it out; otherwise it moves its content under the hero info window.
 */
using System;
using System.Linq;
using UnityEngine;

public class HKUIMercenSwitchWindow : HKUIWindowBase {

    public HKUIKeyValueUnit[] Mercenls;

    [HideInInspector]
    public HKUIKeyValueUnit current;

    public GameObject window;

    public UISprite[] DeadCards;

    /// <summary>
    /// Cd is the remaining cooldown in seconds. currentCd is the shown whole-second value and
    /// blocks selection while above zero. It only follows Cd from the next Update after a switch.
    /// </summary>
    float Cd = 0;
    int currentCd = 0;
    bool hasInit = false;

    public void SelectedMercen()
    {
        if (currentCd > 0) { return; }
        if (current == null) { return; }
        HKUIButton button = HKUIButton.current;
        // Empty slots carry id -1, set at the end of OnUpdateInfo. Ids that are not int are
        // ignored as well.
        if (button.id.GetType() != typeof(int)) { return; }
        int _id = (int)button.id;
        if (_id == -1) { return; }
        // Highlighting and the cooldown happen only when the stage accepts the switch.
        if (HKGuanQiaPlay.Instance.SwitchMercen(_id))
        {
            HKUIKeyValueUnit _threback = button.GetComponent<HKUIKeyValueUnit>();
            for (int i = 0; i < Mercenls.Length; i++)
            {
                if (Mercenls[i] == _threback)
                {
                    Mercenls[i].SetIconColor(Color.white);
                    current = Mercenls[i];
                }
                else
                {
                    Mercenls[i].SetIconColor(HKUIFontColor.GreyPic);
                }
            }

            //show-cd
            Cd = 30f;

            OnUpdateInfo();
        }
    }

    
    private void Update()
    {
        if (Cd <= 0) { return; }
        if (HKGuanQiaPlay.Instance.data.currentState != GuanQiaState.Procing) { return; }
        Cd -= Time.deltaTime;
        // Rounds up to whole seconds: Cd 29.4 gives 30 and Cd 0.2 gives 1, so the label reaches 1
        // before it clears.
        int tempCd = (int)(Cd) + 1;
        // Labels are rewritten only when the shown second changes, or once when the cooldown ends.
        if (Cd > 0 && tempCd == currentCd) { return; }
        currentCd = tempCd;
        // At expiry every label is cleared and currentCd drops to 0, which allows selection again.
        if (Cd <= 0)
        {
            currentCd = 0;
            for (int i = 0; i < Mercenls.Length; i++)
            {
                Mercenls[i].SetValue(string.Empty);
            }
        }
        else
        {
            for (int i = 0; i < Mercenls.Length; i++)
            {
                if (Mercenls[i] != current) 
                {
                    Mercenls[i].SetValue(currentCd.ToString());
                }
            }
        }
    }

    public override void OnOpen()
    {
        if (!HKDevSystemConfig.MercenSwitch)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenSwitchWindow, true);
            return;
        }
        if (!CommonTools.IsShowMercenSwitchWin())
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenSwitchWindow, true);
            return;
        }
        SetWindowParant();
        OnUpdateInfo();
    }

    public override void OnUpdateInfo()
    {
        // Dictionary keys are slot positions from 1. tempindex scans upward past missing keys
        // while index counts only the keys found. With keys 1 and 3, GroupNum is 2: key 1 fills
        // button 0, key 2 is skipped with index stepped back, and key 3 fills button 1.
        int index = 0;
        int tempindex = 1;
        int GroupNum = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic.Count;
        HKDebug.Log("刷新佣兵：队列大小：" + GroupNum, "g", "HKDEBUG");
        for (index = 0; index < GroupNum; index++)
        {
            if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic.ContainsKey(tempindex))
            {
                tempindex++;
                index--;
                continue;
            }
            int GroupId = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic[tempindex];
            tempindex++;
            Mercenls[index].gameObject.SetActive(true);
            HKMercenBaseData data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(GroupId);
            Mercenls[index].SetData(string.Empty, string.Empty, data.model.icon);
            Mercenls[index].SetIconColor(HKUIFontColor.GreyPic);
            HKUIButton Button = Mercenls[index].GetComponent<HKUIButton>();
            Button.SetId(data.id);
            // The button becomes current when its mercenary's model id matches an active follower
            // unit on the hero.
            foreach (HKMercenL ml in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.mercenLs.Values)
            {
                if (ml.Data.id == data.model.id && ml.gameObject.activeSelf)
                {
                    Mercenls[index].SetIconColor(Color.white);
                    current = Mercenls[index];
                }
            }
            HKDebug.Log("刷新佣兵:" + GroupId, "g", "HKDEBUG");
            // A dead mercenary swaps its icon for the death card at the same index, so DeadCards
            // must line up with Mercenls.
            if (HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().DeadMercenIds.Contains(GroupId))
            {
                Mercenls[index].Icon.enabled = false;
                DeadCards[index].enabled = true;

            }
            else
            {
                Mercenls[index].Icon.enabled = true;
                DeadCards[index].enabled = false;
            }
        }
        // Hides the remaining buttons up to the third, so both arrays need at least three entries.
        for (; index < 3; index++)
        {
            Mercenls[index].gameObject.SetActive(false);
            HKUIButton Button = Mercenls[index].GetComponent<HKUIButton>();
            Button.SetId(-1);
        }
        UpdateCurrentHp();
    }

    public void UpdateCurrentHp()
    {
        // HP is shown only on the current button and only while the content object is active. The
        // first active follower unit gives the ratio; for example, hp 300 of hp_max 1200 sets
        // 0.25.
        if (current == null)
        {
            return;
        }
        if (window == null || !window.activeInHierarchy) { return; }
        foreach (HKMercenL ml in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.mercenLs.Values)
        {
            if (ml.gameObject.activeSelf)
            {
                current.SetProc(((float)(int)ml.Data.hp / (float)(int)ml.Data.hp_max));
                return;
            }
        }
    }

    private void SetWindowParant()
    {
        GameObject heroInfoWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainHeroInfo);
        if (heroInfoWin != null && window != null)
        {
            // Puts the content under the hero info window's top-left anchor at a fixed offset.
            // HKLifeWithTarget, added if missing, is tied to this window's transform.
            window.transform.parent = heroInfoWin.GetComponent<HKHeroInfoWindow>().topLeftOffset;
            window.transform.localScale = Vector3.one;
            window.transform.localPosition = new Vector3(18f, 15f, 0);
            HKLifeWithTarget lwt = window.GetComponent<HKLifeWithTarget>();
            if (lwt == null) { lwt = window.AddComponent<HKLifeWithTarget>(); }
            lwt.SetTarget(transform);
            lwt.SetActiveWithTarget(true);
        }

    }
}
