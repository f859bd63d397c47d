/*
 * Client-side store of dungeon state shared by the dungeon screens: the player's own dungeon, the
 * current attack, battle reports, score ranking, hot messages, diamond surprise and output caps.
 * Its methods derive values from that state: the defeated room count, output summaries per model
 * type, and whether any report is unread.
 */
using System.Collections.Generic;

/// <summary>
/// 地下城网络数据
/// </summary>
public class HKDungeonNetData : HKSingletonMonoBehaviour<HKDungeonNetData>
{
    /// <summary>
    /// 陷阱类型(m_modelType), 0为佣兵
    /// </summary>
    public enum TrapType
    {
        Coin = 1,   //金币箱
    }

    public HKDungeonData m_dungeonDataMyself = new HKDungeonData();
    //进攻
    public bool m_attackDungeon;
    public bool m_battleResult;
    public int m_attackGetGoldCount;
    public HKDungeonAttackData m_dungeonAttackData = new HKDungeonAttackData();
    //战报: 战报id -> 是否未查看
    public Dictionary<int, bool> m_dungeonBattleDataDic = new Dictionary<int, bool>();
    public bool m_chekNewBattleData;
    //积分排行
    public List<HKDungeonScoreBaseData> m_dungeonScoreDataList = new List<HKDungeonScoreBaseData>();
    public int m_myselfScoreRankNum;
    //热门留言: 留言id, 玩家id
    public List<KeyValuePair<int, int>> m_hotMessageList = new List<KeyValuePair<int, int>>();
    //钻石惊喜
    public int m_dungeonDiamondSurpriseCount;
    public int m_getDiamondSurpriseIndex = -1;
    public List<int> m_getDiamondSurpriseIndexList = new List<int>();
    //产出上限
    public int m_coinBoxMaxOutput;
    public int m_mercenMaxOutput;

    public int DefeatRoomNum()
    {
        return m_dungeonAttackData.m_defeatRoomList.Count;
    }

    /// <summary>
    /// 金币箱产出: [数量, 当前产出, 上限]
    /// </summary>
    public int[] GetCoinBoxOutputPer()
    {
        return GetOutput((int)TrapType.Coin, m_coinBoxMaxOutput);
    }

    /// <summary>
    /// 佣兵产出: [数量, 当前产出, 上限]
    /// </summary>
    public int[] GetMercenOutputPer()
    {
        // Model type 0 selects the mercenaries.
        return GetOutput(0, m_mercenMaxOutput);
    }

    private int[] GetOutput(int _modelType, int _max)
    {
        int num = 0;
        int gold = 0;
        foreach (HKDungeonModelBaseData model in m_dungeonDataMyself.m_HKDungeonModelData.m_modelList)
        {
            if (model.m_modelType == _modelType)
            {
                num++;
                gold += model.m_gold;
            }
        }
        // Example: two coin boxes holding 30 and 50 gold with a cap of 200 give {2, 80, 200}; with
        // none placed, the result is {0, 0, cap}.
        return new int[] { num, gold, _max };
    }

    /// <summary>
    /// 是否有未查看的防守战报
    /// </summary>
    public bool HaveNewDataOfBattleDefense()
    {
        // A single entry set to true is enough for this to return true.
        return m_dungeonBattleDataDic.ContainsValue(true);
    }
}
