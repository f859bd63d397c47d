/*
 * Holds client state for the ShiLian mode: per-level unit data, entry and purchase counters, the
 * selected level and UI state. Derived values come from singletons: the fighting mercenaries from
 * the mercenary data, buyable times from the VIP model, and the level's config from the model
 * manager.
 */
using System.Collections.Generic;
using UnityEngine;
namespace HKShiLianDefine
{
    public class ShiLianData
    {
        public Dictionary<ShiLianLv, ShiLianUnit> LvData;
        public int HasEnterTimes=0;//已进入次数
        private int hasBuytimes = 0;//已购买进入次数

        public int HasBuytimes
        {
            get { return hasBuytimes; }
            // Every assignment refreshes the city tips, even when the value is unchanged.
            set { hasBuytimes = value;
				HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ShilianShowTips();
            }
        }
        public ShiLianLv CurrentLv;
        public UIState uiState;//当前界面状态，布阵，挑战
        public int RemainingClearNum;
        public int ClearCost;
        public ShiLianData()
        {
            // All three levels are created up front, so currentLvData finds an entry for each of
            // them.
            Dictionary<ShiLianLv, ShiLianUnit> _LvData = new Dictionary<ShiLianLv, ShiLianUnit>();
            _LvData.Add(ShiLianLv.Easy, new ShiLianUnit());
            _LvData.Add(ShiLianLv.Normal, new ShiLianUnit());
            _LvData.Add(ShiLianLv.Hard, new ShiLianUnit());
            LvData = _LvData;
            CurrentLv = ShiLianLv.Easy;
        }
        //战斗中的佣兵dic<index,佣兵模板key>
        public Dictionary<int, int> FightingMercens { get { return HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_shilianIndexDic; } }
        //是否有佣兵
        public bool HasMercen
        {
            get
            {
                bool has = false;
                // A zero template key marks an empty slot. Any non-zero value means a mercenary is
                // placed.
                foreach(int i in FightingMercens.Values)
                {
                    if (i != 0) 
                    {
                        has = true;
                    }
                }
                return has;
            }
        }
        public int CanBuyTimes
        {
            // Example: a VIP allowance of 5 with 2 bought gives 3. It goes negative if more were
            // bought than the current VIP level allows.
            get { return HKSingletonMonoBehaviour<HKVIPDataController>.GetInstance().CurrentModel.count_shilian - HasBuytimes; } 
        }
        
        //当前等级的数据
        public ShiLianUnit currentLvData
        {
            get { return LvData[CurrentLv]; }
        }
        //当前等级的配置表模板
        public Table_ShilianModel currentLvModel
        {
			// The level's integer enum value is used as the config id.
			get { return HKSingletonMonoBehaviour<HKShiLianModelManager>.GetInstance().GetShiLianModelById((int)CurrentLv); }
        }
        //还剩多少次进入次数
        public int EnterTimes { get { return HKGameParam.shilian_day_free_Enter_count - HasEnterTimes; } }
        public string currentLvTitle
        {
            get 
            {
				// Each level maps to a fixed language id. Any other value gives an empty title.
				switch (CurrentLv)
				{
					case ShiLianLv.Easy: return CommonTools.getLanguageValue(1488);
					case ShiLianLv.Normal: return CommonTools.getLanguageValue(1489);
					case ShiLianLv.Hard: return CommonTools.getLanguageValue(1490);
                    default:
                        return string.Empty;
                }
            }
        }
    }
    public class ShiLianUnit
    {
        public int MaxRecord;
        public int GuanQiaId;
        public int Exp;
    }
}
