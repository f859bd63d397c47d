/*
 * Keeps the client state of the dice-board chamber: the map, the scene's board cells by index, and
 * the latest server values, refreshing the chamber info window whenever they change. Server
 * replies land here: city info opens the city window, trigger results move the piece and show
 * rewards, and a server quit clears state and loads the main city. Init must run after the board
 * scene is loaded so its cells can be found.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 梅罗密室(骰子棋盘): 棋盘数据, 场景中的格子, 触发器参数与奖励
/// </summary>
public class QueRomitManager : HKSingletonMonoBehaviour<QueRomitManager>
{
    //是否通关与通关buff(101608), 跨场景保留
    public static bool IsFinish;
    /// <summary>
    /// Static, so ReSet and ServerQuit leave the finish flag and buff id untouched.
    /// </summary>
    public static int BuffId;

    public QueRomitMapInfo Map;
    //格子序号 -> 场景中的格子
    public Dictionary<int, Transform> Traps = new Dictionary<int, Transform>();
    //城市信息返回的状态(101601)
    public byte cityState;
    //服务器给当前触发器的参数(101607)
    public string currentTriggerParam;
    public int lastTriggerIndex;

    /// <summary>
    /// 菜单进入: 先向服务器请求城市信息, 返回后打开城市窗口
    /// </summary>
    public void OnOpenCityWindow()
    {
        // The window opens later, in OnGetCityInfo_Back, once the server answers.
        HKRequestManager.getInstance().reqQueRomitCityInfo();
    }

    public void OnGetCityInfo_Back(byte _result)
    {
        cityState = _result;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.QueromitCityWindow, false);
    }

    /// <summary>
    /// 新地图/新房间前清掉上一房间的状态
    /// </summary>
    public void ReSet()
    {
        Traps.Clear();
        currentTriggerParam = null;
        lastTriggerIndex = 0;
    }

    /// <summary>
    /// 收集场景中的格子: "QueRomitTraps" 下的第 i 个子物体为第 i 格
    /// </summary>
    public void Init()
    {
        Traps.Clear();
        GameObject root = GameObject.Find("QueRomitTraps");
        if (root == null)
        {
            // With no root found, Traps stays empty and the info window is not refreshed.
            return;
        }
        for (int i = 0; i < root.transform.childCount; i++)
        {
            // Keys follow child order from 0, so reordering children in the scene changes which
            // cell an index means.
            Traps[i] = root.transform.GetChild(i);
        }
        ChangeGQTaskInfo();
    }

    /// <summary>
    /// true: 跟随主角; false: 俯视棋盘的镜头
    /// </summary>
    public void ChangeCamera(bool _followHero)
    {
        GameObject boardCamera = GameObject.Find("QueRomitCamera");
        if (boardCamera != null)
        {
            boardCamera.SetActive(!_followHero);
        }
        // The main camera is toggled whether or not the board camera was found.
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().enabled = _followHero;
    }

    /// <summary>
    /// 骰子数变化后刷新密室信息窗口
    /// </summary>
    public void ChangeGQTaskInfo()
    {
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.QueRomitWindow, false);
        // Does nothing when the info window is not open.
        if (win != null)
        {
            win.GetComponent<HKUIQueRomitInfoWindow>().UpdateDiceNum();
        }
    }

    public void ParamToCurrentTrigger(string _param)
    {
        currentTriggerParam = _param;
        ChangeGQTaskInfo();
    }

    /// <summary>
    /// 触发器完成(101604): 棋子移到 _position, 奖励串 "id|数量#id|数量" 弹出获得物品
    /// </summary>
    public void ShowRewardItems(int _triggerIndex, int _position, int _step, string _value)
    {
        lastTriggerIndex = _triggerIndex;
        if (Map != null)
        {
            Map.CurrentIndex = _position;
        }
        List<HKItemDataL> items = new List<HKItemDataL>();
        // A null reward string is treated as empty. Example: "101|2#bad#7|1" yields items 101×2
        // and 7×1; entries with extra '|' parts still use the first two.
        foreach (string str in (_value ?? string.Empty).Split('#'))
        {
            string[] parts = str.Split('|');
            int id, num;
            if (parts.Length < 2 || !int.TryParse(parts[0], out id) || !int.TryParse(parts[1], out num))
            {
                continue;
            }
            HKItemDataL item = new HKItemDataL();
            item.itemModelId = id;
            item.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(id);
            // The count is narrowed to short, so values beyond its range wrap.
            item.num = (short)num;
            items.Add(item);
        }
        ChangeGQTaskInfo();
        HKDebug.Log(string.Format("密室触发器{0}完成, 位置{1}, 步数{2}, 奖励{3}件", _triggerIndex, _position, _step, items.Count), "g", "HKDEBUG");
        // The reward window opens only when at least one entry parsed.
        if (items.Count > 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false).SetItems(items);
        }
    }

    /// <summary>
    /// 服务器结束了密室(101610): 清掉数据回主城
    /// </summary>
    public void ServerQuit()
    {
        // Map is cleared along with the room state so no old board remains when the main city
        // loads.
        Map = null;
        ReSet();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_MainCity", null);
    }
}
