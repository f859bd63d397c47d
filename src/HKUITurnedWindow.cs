/*
 * OnOpen builds one left toggle per entry of the turn manager's turnedItems and marks each one
 * normal, unlocked or locked by comparing its position with UnLockState and UnLockColumn, then
 * selects the first. Selecting a toggle looks up the condition for column MyIndex + 1 and fills
 * condition rows, cloning extra rows from the first one when needed. Material counts are kept in a
 * static dictionary that CheckItemChange updates, and the labels are refreshed only while the
 * window is active.
 */
using System.Collections.Generic;

/// <summary>
/// 变身界面: 显示变身材料的持有数量; 背包里材料数变化时记下并刷新打开的界面
/// </summary>
public class HKUITurnedWindow : HKUIWindowBase
{
    /// <summary>
    /// 材料 物品模板id -> 数量
    /// </summary>
    public static Dictionary<int, int> itemNums = new Dictionary<int, int>();

    public UILabel[] itemNumLabels;
    public int[] itemIds;
    /// <summary>每个职业形态一个页签(TurnedData.turnedItems)</summary>
    public HKUITurnedWindowLeftToggle[] leftToggles;
    /// <summary>选中页签的栏位的解锁条件</summary>
    public HKUITurnedConditionItem[] conditionItems;
    /// <summary>新栏位解锁的弹板</summary>
    public HKUITurnedSpellUnLockWindow unLockWindow;
    // 上次打开时已解锁的栏位数, 多了就弹板
    private static int shownColumn;

    /// <summary>
    /// A toggle click selects the toggle it came from; clicking the unlock popup calls its Return.
    /// </summary>
    private void Awake()
    {
        foreach (HKUITurnedWindowLeftToggle toggle in leftToggles)
        {
            UIEventListener.Get(toggle.gameObject).onClick += go => SelectToggle(go.GetComponent<HKUITurnedWindowLeftToggle>());
        }
        UIEventListener.Get(unLockWindow.gameObject).onClick += go => unLockWindow.Return();
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKTurnedDefine.TurnedData data = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data;
        // 页签按栏位数: 已使用的为普通状态, 已解锁未使用的为解锁(没元素), 其余锁定
        List<HKTurnedDefine.HkTurnedItem> items = new List<HKTurnedDefine.HkTurnedItem>(data.turnedItems.Values);
        HKUITurnedWindowLeftToggle.current = null;
        for (int i = 0; i < leftToggles.Length; i++)
        {
            leftToggles[i].gameObject.SetActive(i < items.Count);
            if (i >= items.Count) continue;
            leftToggles[i].MyIndex = i;
            leftToggles[i].LockCircle.enabled = false;
            leftToggles[i].Init(items[i].state);
            // For example, with UnLockState 2 and UnLockColumn 4, toggles 0–1 are normal, toggles
            // 2–3 are unlocked and the rest are locked.
            if (i < data.UnLockState) leftToggles[i].ToNormal();
            else if (i < data.UnLockColumn) leftToggles[i].ToUnLock();
            else leftToggles[i].ToLock();
        }
        if (items.Count > 0) SelectToggle(leftToggles[0]);
        // shownColumn is static and starts at 0, so the popup appears on the first open if any
        // column is unlocked, and afterwards only when more columns are unlocked than at the
        // previous open.
        if (data.UnLockColumn > shownColumn)
        {
            unLockWindow.gameObject.SetActive(true);
            unLockWindow.SetData(HKI18NDefine.Turned_ModelUnLockWindow_Title, HKI18NDefine.Turned_ModelUnLockWindow_Title_2, leftToggles[0].Icon.spriteName);
        }
        shownColumn = data.UnLockColumn;
    }

    /// <summary>
    /// 选中页签, 显示它的栏位(MyIndex + 1)的解锁条件, '#'分行
    /// </summary>
    public void SelectToggle(HKUITurnedWindowLeftToggle _toggle)
    {
        _toggle.ToSelected();
        HKTurnedDefine.HkTurnedOpenCondition condition;
        // When no condition exists for the column, lines stays empty and every condition row is
        // hidden.
        string[] lines = new string[0];
        if (HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data.turnedColumnConditions.TryGetValue(_toggle.MyIndex + 1, out condition))
        {
            lines = condition.Des.Split('#');
        }
        // 行不够时照第一行加
        for (int i = conditionItems.Length; i < lines.Length; i++)
        {
            // The array grows by one for each extra line, and each clone is parented next to row
            // 0, so row 0 has to exist.
            System.Array.Resize(ref conditionItems, i + 1);
            conditionItems[i] = NGUITools.AddChild(conditionItems[0].transform.parent.gameObject, conditionItems[0].gameObject).GetComponent<HKUITurnedConditionItem>();
            conditionItems[i].name = "conditionItems" + i;
        }
        for (int i = 0; i < conditionItems.Length; i++)
        {
            conditionItems[i].gameObject.SetActive(i < lines.Length);
            // Rows are numbered from 1, and each row receives the whole condition plus its own
            // line.
            if (i < lines.Length) conditionItems[i].SetData(condition, i + 1, lines[i]);
        }
    }

    public static void CheckItemChange(HKItemDataL _item)
    {
        if (_item == null)
        {
            return;
        }
        // The count is overwritten, not added, so the dictionary holds the last num seen for that
        // model id.
        itemNums[_item.itemModelId] = _item.num;
        HKUITurnedWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUITurnedWindow>(HKUIDefine.WindowType.TrunedWindow, false);
        if (win != null && win.gameObject.activeSelf)
        {
            win.RefreshItemNum();
        }
    }

    public void RefreshItemNum()
    {
        for (int i = 0; i < itemNumLabels.Length && i < itemIds.Length; i++)
        {
            int num;
            // Ids missing from the dictionary show 0, because TryGetValue leaves num at its
            // default value.
            itemNums.TryGetValue(itemIds[i], out num);
            itemNumLabels[i].text = num.ToString();
        }
    }
}
