/*
 * Tracks the level being played: its state, elapsed time, the fighting mercenary and the loaded
 * traps. Traps are kept in a static map of lists keyed by trap id. ClearGuanQia destroys them all
 * and resets data, after which the state, mercenary and timer methods do nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡运行：关卡状态、机关、出战佣兵
/// </summary>
public class HKGuanQiaPlay : HKSingletonMonoBehaviour<HKGuanQiaPlay>
{
    public static HKGuanQiaPlay Instance
    {
        get { return GetInstance(); }
    }

    /// <summary>
    /// 当前关卡数据，不在关卡里为null
    /// </summary>
    public GuanQiaData data;
    public List<int> DeadMercenIds = new List<int>();
    /// <summary>
    /// Static, so traps are kept apart from any one component instance until ClearGuanQia clears
    /// them.
    /// </summary>
    private static Dictionary<int, List<HKTrapBase>> traps = new Dictionary<int, List<HKTrapBase>>();

    public class GuanQiaData
    {
        public GuanQiaState currentState = GuanQiaState.Procing;
        public float PassTime;
        public int isPassCensorship;        //1 已通关
        public int currentMercenId;
    }

    //加载机关
    public static void LordTrap(int _id)
    {
        HKTrapBase trap = new GameObject("Trap_" + _id).AddComponent<HKTrapBase>();
        trap.id = _id;
        GetTrap(_id).Add(trap);
    }

    public static List<HKTrapBase> GetTrap(int _id)
    {
        List<HKTrapBase> list;
        // Looking up an id with no list creates and stores an empty one, so callers always get a
        // list they can add to.
        if (!traps.TryGetValue(_id, out list))
        {
            list = new List<HKTrapBase>();
            traps[_id] = list;
        }
        return list;
    }

    public bool ToState(GuanQiaState _state)
    {
        // Returns false when not in a level or when the state would not change, so callers can
        // tell whether a change took place.
        if (data == null || data.currentState == _state) return false;
        data.currentState = _state;
        return true;
    }

    //切换出战佣兵，死掉的不能切
    public bool SwitchMercen(int _mercenId)
    {
        // The switch is refused outside a level, for a dead mercenary, or for the one already
        // fighting.
        if (data == null || DeadMercenIds.Contains(_mercenId) || data.currentMercenId == _mercenId) return false;
        data.currentMercenId = _mercenId;
        //场上的佣兵换成选中的
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Every mercenary on the field is hidden except the chosen one, whose serverID matches.
        foreach (HKMercenL ml in hero.mercenLs.Values) ml.gameObject.SetActive(ml.serverID == _mercenId);
        if (!hero.mercenLs.ContainsKey(_mercenId))
        {
            HKMercenBaseData mercen = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(_mercenId);
            // If the chosen mercenary is not on the field yet, it is spawned at the hero's
            // position. The same base data is passed in two argument places.
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMercenEnterMap(hero, mercen, hero.HKTransform.position, Vector3.zero, mercen);
        }
        return true;
    }

    public void ClearGuanQia()
    {
        data = null;
        DeadMercenIds.Clear();
        foreach (List<HKTrapBase> list in traps.Values)
        {
            foreach (HKTrapBase trap in list)
            {
                // Trap entries that Unity has already destroyed are skipped.
                if (trap != null) Destroy(trap.gameObject);
            }
        }
        traps.Clear();
    }

    void Update()
    {
        // Time counts only while the state is Procing, so other states pause the pass timer.
        if (data != null && data.currentState == GuanQiaState.Procing) data.PassTime += Time.deltaTime;
    }
}
