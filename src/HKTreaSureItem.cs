/*
 * One currency slot: Start routes plus-icon and item-icon clicks to the public callbacks with this
 * item, and the label is redrawn from the hero's sprite data every tenth frame or when RefreshData
 * is called.
 */
using System;
using UnityEngine;

/// <summary>
/// 货币栏的一项：显示主角的某种货币数量，点加号/图标通知外面
/// </summary>
public class HKTreaSureItem : MonoBehaviour
{
    public HKTreaSureDefine.TreaSureType type;
    public UILabel numLabel;
    public GameObject addIcon;
    public GameObject itemIcon;

    public Action<HKTreaSureItem> onAddIconClick;
    public Action<HKTreaSureItem> onItemIconClick;

    void Start()
    {
        // The callbacks are read at click time, so they can be set after Start; a null one makes
        // the click do nothing.
        if (addIcon != null) UIEventListener.Get(addIcon).onClick += go => { if (onAddIconClick != null) onAddIconClick(this); };
        if (itemIcon != null) UIEventListener.Get(itemIcon).onClick += go => { if (onItemIconClick != null) onItemIconClick(this); };
    }

    // 体力、金币等随属性变化, 每 10 帧重读一次
    void Update()
    {
        // Polls on frames 10, 20, 30 and so on, so a change shows within ten frames.
        if (Time.frameCount % 10 == 0) RefreshData();
    }

    public void RefreshData()
    {
        HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        if (numLabel == null || data == null) return;
        // Types without a case leave the label as is; SP and PVPVigor show current/max, e.g.
        // 35/120.
        switch (type)
        {
            case HKTreaSureDefine.TreaSureType.SP: numLabel.text = data.energy + "/" + data.max_energy; break;
            case HKTreaSureDefine.TreaSureType.Gold: numLabel.text = data.gold.ToString(); break;
            case HKTreaSureDefine.TreaSureType.Diamond: numLabel.text = data.GetAllDiamond().ToString(); break;
            case HKTreaSureDefine.TreaSureType.Honor: numLabel.text = data.currHonor.ToString(); break;
            case HKTreaSureDefine.TreaSureType.Integral: numLabel.text = data.currTitleIntegral.ToString(); break;
            case HKTreaSureDefine.TreaSureType.GuildMoney: numLabel.text = data.guildDonation.ToString(); break;
            case HKTreaSureDefine.TreaSureType.QueromitDice: numLabel.text = data.queromitDiceTimes.ToString(); break;
            case HKTreaSureDefine.TreaSureType.PVPVigor: numLabel.text = data.currPVPVigor + "/" + data.maxPVPVigor; break;
        }
    }
}
