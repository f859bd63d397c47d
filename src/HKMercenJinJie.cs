/*
 * Drives the star-upgrade panel for one mercenary. SetData publishes the mercenary to the shared
 * HKMercenNetData, looks up the star-upgrade cost, and fills the level, current-attribute,
 * next-star-gain and next-skill labels. Material mercenaries are kept in the shared materialList:
 * AutoInlay fills it and SetMaterials animates the slots, while a click on a slot either asks the
 * mercenary list to pick a material or drops one. Starting the upgrade checks that the list holds
 * exactly the required count and that enough items are owned, then sends the request. After
 * success, Refresh plays Bezier-path particles from each filled slot to the main mercenary and
 * reloads the panel through SetData.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class HKMercenJinJie : MonoBehaviour {
	// 佣兵列表容器
	public Transform leftContainer;
	// 佣兵
	public MercenSimpleItem mainMercen;
    public UILabel lv_Now_Label;
    public UILabel lv_Preview_Label;
	// 佣兵属性
    public UILabel attrTitle_Now_Label;
	public UILabel attrValue_Now_Label;
    public UILabel attrTitle_Preview_Label;
    public UILabel attrValue_Preview_Label;
    public UILabel attrValueAdd_Label;
	// 佣兵个数
	public UILabel materialMercenNumLabel;
	public UILabel materialHaveMercenNumLabel;
	// 最大等级
	public UILabel labelMaxLevel;
	// 消耗道具个数
	public UILabel materialItemNumLabel;
	// 消耗道具
	public UISprite materialItemIcoSp;
	// 消耗道具品质
	public UISprite materiaItemQuality;

	// 消耗的佣兵列表
	public UITable materialItemTable;
	/// <summary>
	/// Slots for material mercenaries. Slot i is shown only while i is below the required count,
	/// and its index also picks the matching particle in dotParList, materialParList and
	/// materialIntoList.
	/// </summary>
	public List<MercenSimpleItem> materialItemList;

    // 粒子
    public UISprite pointSp1;
    public UISprite pointSp2;
    public Transform dotParPartent;
    public List<ParticleSystem> dotParList;
    public List<ParticleSystem> materialParList;
    public List<ParticleSystem> materialIntoList;
    public ParticleSystem growupEquipPar;

	// 开始进阶
	public UIButton startBtn;
	// 自动添加
	public UIButton autoInlayBtn;
    // 培养计划
    public UIButton btnMercenRecruit;

    // 技能
    public GameObject skillItemObj;
    public HKMercenSkillItem skillItem;
    public UILabel labelSkillName;

	/// <summary>
	/// The mercenary being upgraded. SetData also copies it to HKMercenNetData.jinjie_Mercen, which
	/// VerifyUpStar uses for the request id and Refresh reloads from.
	/// </summary>
	public HKMercenBaseData data;

	/// <summary>
	/// Cost row for the current grade and star, set in SetMercenData. Its item_id, item_num and
	/// mercen_model_num drive every count label and check, so SetData must run before any click
	/// handler reads it.
	/// </summary>
	private Table_MercenStarUpgradeModel starUpModel;

    /// <summary>
    /// For each filled slot index, holds the Bezier points its dot still has to visit; Update
    /// consumes one point per frame.
    /// </summary>
    private Dictionary<int, List<Vector3>> dotPathDict = new Dictionary<int, List<Vector3>>();
    /// <summary>
    /// Slot indices whose dots are still moving. An entry is removed together with its dictionary
    /// key when its path runs out.
    /// </summary>
    private List<int> dotIndexList = new List<int>();
    /// <summary>
    /// delayShowDot is the wait from the success effect until the dots start moving. dotDuration is
    /// both the length of each path and the extra wait before the final burst.
    /// </summary>
    public float delayShowDot = 1f;
    public float dotDuration = 0.5f;
    private bool showDotPar = false;
    private bool showPar = false;
	/// <summary>
	/// All three buttons share OnBtnClick, which tells them apart through UIButton.current, and
	/// every material slot reports its clicks to OnMaterialItemClick.
	/// </summary>
	void Awake() {
		EventDelegate.Add(startBtn.onClick, OnBtnClick);
		EventDelegate.Add(autoInlayBtn.onClick, OnBtnClick);
		EventDelegate.Add(btnMercenRecruit.onClick, OnBtnClick);
		for (int i = 0; i < materialItemList.Count; i++) {
			materialItemList[i].OnItemClick = OnMaterialItemClick;
		}
	}

    /// <summary>
    /// While showDotPar is set, each frame moves every active dot to the next point of its path and
    /// drops that point, so a path of 15 points lasts 15 frames. When a path is exhausted, its
    /// particle stops and its entries are removed, and i is stepped back so the element that slid
    /// into place is not skipped.
    /// </summary>
    void Update() {
        if (showDotPar && dotIndexList.Count > 0) {
            List<Vector3> path;
            for (int i = 0; i < dotIndexList.Count; i++) {
                path = dotPathDict[dotIndexList[i]];
                if (path.Count == 0) {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[i], false);
                    dotPathDict.Remove(dotIndexList[i]);
                    dotIndexList.RemoveAt(i);
                    i--;
                    continue;
                }
                dotParList[i].transform.localPosition = path[0];
                path.RemoveAt(0);
            }
        }
    }

	/// <summary>
	/// Shows both buttons and empties the slots and the shared material list, without loading a
	/// mercenary.
	/// </summary>
	public void OpenWin() {
		SetAutoInlay(true);
		ClearData();
	}

	void OnBtnClick() {
		HKDebug.Log("开始进阶");
		UIButton btn = UIButton.current;
		if (btn == startBtn) {
			VerifyUpStar();
		} else if (btn == autoInlayBtn) {
			// The slots are emptied first so that AutoInlay, which rewrites the shared list,
			// starts from blank slots.
			SetDefaultItems();
			AutoInlay();
        } else if (btn == btnMercenRecruit) {
            // Opens the detail window in its star-upgrade mode for the current mercenary.
            MercenDetailDataModel model = new MercenDetailDataModel();
            model.OpenTypeWin = MercenDetailDataModel.openType.UpStart;
            model.detailData = data;
            HKEventSystem.getInstance().broadcastEvent((uint)HKUICommandDefine.COMMAND_SHOW_MERCEN_DETAIL, model);
        }
	}

	/// <summary>
	/// The checks run in order and the first failure stops the upgrade. The grade check comes
	/// first. Next, the material count must equal mercen_model_num exactly: with 2 needed, one
	/// material reports too few and three report a wrong entry. Last, the item check fails into a
	/// quick-buy broadcast for item_id and item_num from the mercenary window.
	/// </summary>
	private void VerifyUpStar() {
		if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data)) {
			return;
		}
		List<HKMercenBaseData> list = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
		List<int> idlist = new List<int>();
		for (int i = 0; i < list.Count; i++) {
			idlist.Add(list[i].id);
		}
        if (idlist.Count < starUpModel.mercen_model_num) {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Not enough Material mercenary");
			return;
		}
        if (idlist.Count > starUpModel.mercen_model_num) {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Wrong material mercenary entry ticket, please try again");
			return;
		}
		if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForItemNum(starUpModel)) {
            object[] param = new object[3]{
                starUpModel.item_id
                ,starUpModel.item_num
                ,HKUIDefine.WindowType.MercenWindow};
            HKEventSystem.getInstance().broadcastEvent((uint)HKUICommandDefine.COMMAND_ONLINE_GIFT_QUICK_BUY, param);
			return;
		}
		// The start button is hidden so the request cannot be sent twice. ClearData, reached
		// through SetData after a successful Refresh, shows it again.
		startBtn.gameObject.SetActive(false);
		HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(5);
		HKRequestManager.getInstance().MercenUpdateQuality(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen.id, idlist);
	}
	
	/// <summary>
	/// The auto-add and start buttons are always shown or hidden together.
	/// </summary>
	private void SetAutoInlay(bool b) {
		autoInlayBtn.gameObject.SetActive(b);
		startBtn.gameObject.SetActive(b);
    }

	// 点击开始进阶显示佣兵信息
	void SetMercenData() {
        // The cost row is chosen by the model's grade and the server star value, and every label
        // below is derived from it.
        starUpModel = HKSingletonMonoBehaviour<HKMercenStarUpgradeManager>.GetInstance().GetMercenStarUpgradeModel(data.model.grade, data.starServer);
		// 材料
		HKItemDataBase expendData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(starUpModel.item_id);
		HKIconManager.SetImage(materialItemIcoSp, HKAtlasDefine.ITEM_ICON,expendData.icon);
        // 出售显示
        HKUIShowItemFromButton showItem = materialItemIcoSp.GetComponent<HKUIShowItemFromButton>();
        showItem.ItemId = starUpModel.item_id;
		// 需要道具数量
		SetExpendNum();
        HKIconManager.SetImage(materiaItemQuality, HKAtlasDefine.COMMON_ICON, HKItemDefine.getGradeImg((byte)expendData.grade));
        // A row needing zero items and zero mercenaries means no further star. In that case the
        // max-level label replaces the needed-mercenary text.
        bool limitUpgrade = starUpModel.item_num == 0 && starUpModel.mercen_model_num == 0;
        labelMaxLevel.gameObject.SetActive(limitUpgrade);
        materialHaveMercenNumLabel.gameObject.SetActive(!limitUpgrade);
        if (!limitUpgrade) {
            materialHaveMercenNumLabel.text = string.Format("[7eadb8]need [c7e8ef]{0}[-] same mercenary to star upgrade", starUpModel.mercen_model_num);
        }
		SetMaterialMercenNumLabel(0);
        // Only the first mercen_model_num slots stay visible, for example two when two are needed.
        // The table is then repositioned to close the gaps.
        for (int i = 0; i < materialItemList.Count; i++) {
            materialItemList[i].gameObject.SetActive(starUpModel.mercen_model_num > i);
        }
		materialItemTable.Reposition();
    }

    /// <summary>
    /// Shows owned over needed for the cost item, with the owned count in red when short: 3 owned
    /// of 5 needed gives a red 3.
    /// </summary>
    public void SetExpendNum() {
		int haveNum = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(starUpModel.item_id);
		int needNum = starUpModel.item_num;
		if (haveNum < needNum) {
			materialItemNumLabel.text = string.Format("[ff0000]{0}[-][2fdcd6]/[-][7eadb8]{1}[-]", haveNum, needNum);
		} else {
			materialItemNumLabel.text = string.Format("[7eadb8]{0}[-][2fdcd6]/[-][7eadb8]{1}[-]", haveNum, needNum);
		}
	}

	// 设置佣兵增加数量文本
	private void SetMaterialMercenNumLabel(int num) {
		// The added count stays red until it reaches the required number. With 3 needed, 2 shows
		// red and 3 shows in the normal colour.
		string field = (num < starUpModel.mercen_model_num) ? "ff0000" : "7eadb8";
        materialMercenNumLabel.text = string.Format("[7eadb8]Added[-]   [{2}]{0}[-][2fdcd6] / [-][7eadb8]{1}[-]",
            num,
            starUpModel.mercen_model_num,
            field);
	}

	// 外部调用
	public void SetData(HKMercenBaseData _data) {
		// Resets the labels, slots and shared material list, and makes sure each slot has its
		// particles. It then publishes the mercenary to HKMercenNetData, even when that mercenary
		// is null. A null mercenary leaves the panel blank.
		ClearData();
        SetParticle();
		data = _data;
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen = data;
		if (data == null) {
			return;
		}
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data);
		SetMercenData();

		lv_Now_Label.text = "[5F7477]Lv.[C6E7EC]" + data.starServer;
        // The preview level is the server star plus one.
        lv_Preview_Label.text = "[5F7477]Lv.[C6E7EC]" + (data.starServer + 1);

		// 设置属性值
		mainMercen.SetData(data);

        // 当前
        // 设置属性值
        System.Text.StringBuilder attrNameSB = new System.Text.StringBuilder();
        System.Text.StringBuilder attrValueSB = new System.Text.StringBuilder();
        // 生命
        HKPropertyType type = HKSpritePropertyDefine.GetPropertyType(1);
        attrNameSB.AppendFormat("{0}\n", type.keyname);
        attrValueSB.AppendFormat("{0}\n", data.hp);
        // 攻击
        type = HKSpritePropertyDefine.GetPropertyType(9);
        attrNameSB.AppendFormat("{0}\n", type.keyname);
        attrValueSB.AppendFormat("{0}\n", data.attack);
        // 防御
        type = HKSpritePropertyDefine.GetPropertyType(10);
        attrNameSB.AppendFormat("{0}\n", type.keyname);
        attrValueSB.AppendFormat("{0}\n", data.defense);
        // 暴击
        type = HKSpritePropertyDefine.GetPropertyType(11);
        attrNameSB.AppendFormat("{0}\n", type.keyname);
        attrValueSB.AppendFormat("{0}\n", data.critical);
        // 暴击减免
        type = HKSpritePropertyDefine.GetPropertyType(12);
        attrNameSB.AppendFormat("{0}\n", type.keyname);
        attrValueSB.AppendFormat("{0}\n", data.critical_break);
        // 暴击伤害倍数
        type = HKSpritePropertyDefine.GetPropertyType(13);
        attrNameSB.AppendFormat("{0}\n", type.keyname);
        attrValueSB.AppendFormat("{0}\n", data.critical_multiple);
        // 暴击减免伤害倍数
        type = HKSpritePropertyDefine.GetPropertyType(14);
        attrNameSB.AppendFormat("{0}\n", type.keyname);
        attrValueSB.AppendFormat("{0}\n", data.critical_break_multiple);

        // 生命加成
        attrNameSB.AppendFormat("HP Growth\n");
        attrValueSB.AppendFormat("{0}\n", Mathf.FloorToInt(data.model.add_hp));
        // 攻击加成
        attrNameSB.AppendFormat("ATK Gowth\n");
        attrValueSB.AppendFormat("{0}\n", Mathf.FloorToInt(data.model.add_attack));
        // 防御加成
        attrNameSB.AppendFormat("DEF Increased");
        attrValueSB.AppendFormat("{0}", Mathf.FloorToInt(data.model.add_defence));

        attrTitle_Now_Label.text = attrNameSB.ToString();
        attrValue_Now_Label.text = attrValueSB.ToString();

        // 下一级
        attrTitle_Preview_Label.text = attrTitle_Now_Label.text;
        attrValue_Preview_Label.text = attrValue_Now_Label.text;

        // 下级模型
        HKMercenModel preModel = HKSingletonMonoBehaviour<HKMercenModelManager>.GetInstance().GetMercenSpellModel(data.configId, data.starServer + 1);
        if (preModel != null) {
            System.Text.StringBuilder preAttrValueSB = new System.Text.StringBuilder();
            int addLevel = (int)(data.level - 1);
            // 生命
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt((int)preModel.hp + preModel.add_hp * addLevel - data.hp));
            // 攻击
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt((int)preModel.attack + preModel.add_attack * addLevel - data.attack));
            // 防御
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt((int)preModel.defence + preModel.add_defence * addLevel - data.defense));
            // 暴击
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt((int)preModel.critical - data.critical));
            // 暴击减免
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt((int)preModel.critical_break - data.critical_break));
            // 暴击伤害倍数
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt((float)preModel.critical_multiple - data.critical_multiple));
            // 暴击减免伤害倍数
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt((float)preModel.critical_break_multiple - data.critical_break_multiple));
            // 生命加成
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt(preModel.add_hp - data.model.add_hp));
            // 攻击加成
            preAttrValueSB.AppendFormat("+ {0}\n", Mathf.FloorToInt(preModel.add_attack - data.model.add_attack));
            // 防御加成
            preAttrValueSB.AppendFormat("+ {0}", Mathf.FloorToInt(preModel.add_defence - data.model.add_defence));
            attrValueAdd_Label.text = preAttrValueSB.ToString();

        }

        // 佣兵技能
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().detailModel = null;
        SetSkillItem();
    }
    // 设置技能显示
    void SetSkillItem() {
        // The model's skill list is a '#'-separated id string, and the first id the mercenary has
        // not learned becomes the shown skill: "101#102" with 101 learned shows 102. If every
        // skill is learned, skill stays 0 and the row is hidden. Every part must parse as an
        // integer, or Int32.Parse throws.
        int skill = 0;
        int skillId = 0;
        string[] skills = data.model.skill.Split('#');
        for (int i = 0; i < skills.Length; i++) {
            skillId = Int32.Parse(skills[i]);
            if (!VerifyMercenSkillOpen(skillId)) {
                skill = skillId;
                break;
            }
        }
        skillItemObj.SetActive(skill > 0);
        if (skill > 0) {
            skillItem.SetData(skill, 0, false, true);
            HKMercenSpellModel model = HKSingletonMonoBehaviour<HKMercenSpellManager>.GetInstance().GetMercenSpellModel(skill);
            labelSkillName.text = string.Format("[7eadb8]{0}[-][2fdcd6]{1}[-]", "Star-up to learn skill", model.skill_name_i18n);
        }
    }

    /// <summary>
    /// Searches the first spellCount entries of spellData for a key equal to the spell id. A
    /// mercenary with no spells counts as not having learned it.
    /// </summary>
    bool VerifyMercenSkillOpen(int _spellId) {
        if (data.spellCount == 0) {
            return false;
        }
        for (int i = 0; i < data.spellCount; i++) {
            var item = data.spellData[i];
            if (item.Key == _spellId) {
                return true;
            }
        }
        return false;
    }

    // 刷新
    public void Refresh() {
        // Runs after a successful upgrade. The effect and sound start at once, and 0.9 s later the
        // panel reloads from jinjie_Mercen in the shared data rather than from the data field.
        showPar = true;
        ShowSucceedEffect();
		HKAudio.Play("Sound_UI_Mercen_Upgrade");
        vp_Timer.In(0.9f, () => {
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Star Upgrade Success");
            showPar = false;
            SetData(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen);
        });
	}

    // 清除数据
    private void ClearData() {
		// Besides emptying the labels and slots, this shows the start button again and clears the
		// shared materialList, so every material picked earlier is dropped.
		attrTitle_Now_Label.text = string.Empty;
		attrValue_Now_Label.text = string.Empty;
		attrValueAdd_Label.text = string.Empty;
        startBtn.gameObject.SetActive(true);
		SetDefaultItems();
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Clear();
	}

	// 材料点击
	void OnMaterialItemClick(MercenSimpleItem _item) {
		// An empty slot checks grade, owned count and same-type candidates; if all pass, it asks
		// the mercenary list to open in material mode with the required count. A filled slot
		// removes its mercenary from the shared list and lowers the count label.
		if (_item.data == null) {
			if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data)) {
				return;
			}
			if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpStarHaveMercenNum(starUpModel)) {
				return;
			}
			// 当前主佣兵数据
			List<HKMercenBaseData> baseList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetUpStarSameType(data, data.configId);
			if (baseList.Count() == 0) {
				return;
			}
			object[] param = new object[2];
			param[0] = (int)HKMercenListManager.MercenListType.materialsAdd;
            param[1] = starUpModel.mercen_model_num;
			HKEventSystem.getInstance().broadcastEvent((uint)HKUICommandDefine.COMMAND_SEND_MERCENLIST_GROW, param);
		} else {
            List<HKMercenBaseData> list = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
			if (list.Contains(_item.data)) {
				list.Remove(_item.data);
			}
			_item.SetData(null);
			SetMaterialMercenNumLabel(list.Count);
			// Removing the last material reloads the whole panel through SetData.
			if (list.Count == 0) {
				ClearData();
				SetData(data);
				return;
			}
			List<int> idList = new List<int>();
			for (int i = 0; i < list.Count; i++) {
				idList.Add(list[i].id);
			}
		}
	}

	/// <summary>
	/// Builds the material list from same-type candidates, narrowed by GetUpStarList and excluding
	/// the mercenary being upgraded. They are ordered by model grade ascending, so the lowest
	/// grades are taken first. They are copied into the shared list until mercen_model_num entries
	/// are reached, e.g. 2 of 5 candidates. A failed check or an empty candidate list leaves the
	/// shared list unchanged.
	/// </summary>
	private void AutoInlay() {
		if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpStarForStarGrade(data)) {
			return;
		}
		if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UpStarHaveMercenNum(starUpModel)) {
			return;
		}
		// 当前主佣兵数据
		List<HKMercenBaseData> baseList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetUpStarSameType(data, data.configId);
		if (baseList.Count() == 0) {
			return;
		}
		baseList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetUpStarList(baseList);
		if (baseList.Count == 0) {
			return;
		}
		// 排除当前被选中的数据
		if (baseList.Contains(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen)) {
			baseList.Remove(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().jinjie_Mercen);
		}

		// 等级排序
		baseList = baseList.OrderBy(
			  delegate(HKMercenBaseData l) {
				  return l.model.grade;
			  }).ToList();
		// 覆盖现有的材料数列表
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Clear();
        List<int> iDList = new List<int>();
		for (int i = 0; i < baseList.Count; i++) {
			HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList.Add(baseList[i]);
            iDList.Add(baseList[i].id);
            if (iDList.Count == starUpModel.mercen_model_num) {
                break;
			}
		}
		SetMaterials();
	}

    /// <summary>
    /// Resets the count label to 0. After delayTime, each listed material goes into its slot with a
    /// staggered delay of (i + 1) * 0.2 s, i.e. 0.2, 0.4 and 0.6 s for three, while extra slots are
    /// emptied at once. Both buttons are hidden meanwhile, and the last placement shows them again.
    /// </summary>
    public void SetMaterials(float delayTime = 0) {
        SetMaterialMercenNumLabel(0);
        vp_Timer.In(delayTime, () => {
            List<HKMercenBaseData> list = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().materialList;
            if (list.Count == 0) {
                return;
            }
            for (int i = 0; i < materialItemList.Count; i++) {
                if (i < list.Count) {
                    SetItemData((i + 1) * 0.2f, materialItemList[i], list[i], materialIntoList[i], i + 1, i + 1 == list.Count);
                } else {
                    materialItemList[i].SetData(null);
                }
            }
            if (list.Count > 0) {
                SetAutoInlay(false);
            }
        });
    }

    /// <summary>
    /// Each placement raises the count label to its 1-based position, fills the slot and restarts
    /// that slot's entry particle by stopping and then playing it.
    /// </summary>
    void SetItemData(float delayTime, MercenSimpleItem _item, HKMercenBaseData _data, ParticleSystem _particle, int indexNum, bool lastItem = false) {
        vp_Timer.In(delayTime, () => {
            SetMaterialMercenNumLabel(indexNum);
            _item.SetData(_data);
			HKAudio.Play("Sound_UI_Mercen_AddItem");
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_particle, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_particle, true);
            if (lastItem) {
                SetAutoInlay(true);
            }
        });
    }

    /// <summary>
    /// Empties every slot's view; the shared material list is not touched.
    /// </summary>
    public void SetDefaultItems() {
        for (int i = 0; i < materialItemList.Count; i++) {
            materialItemList[i].SetData(null);
        }
    }

	/// <summary>
	/// 播放粒子特效
	/// </summary>
	public void ShowSucceedEffect() {
		// 所有的材料进阶粒子归位
		Transform trans;
		// Moves each dot particle back to its slot, then builds one Bezier path per filled slot:
		// from the slot, through pointSp1 and pointSp2, to the main mercenary. After delayShowDot
		// the dots start moving through Update. After delayShowDot + dotDuration the upgrade burst
		// plays and movement stops. With the defaults, that is 1 s and 1.5 s.
		for (int i = 0; i < materialItemList.Count; i++) {
			trans = materialItemList[i].transform;
			dotParList[i].transform.localPosition = trans.localPosition;
		}
        showPar = true;
        showDotPar = false;
		// 让所有的点消失
		dotPathDict.Clear();
		dotIndexList.Clear();
		MercenSimpleItem mercen;
		for (int i = 0; i < materialItemList.Count; i++) {
			mercen = materialItemList[i];
			if (mercen.data != null) {
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[i], false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[i], true);
				dotIndexList.Add(i);
				dotPathDict.Add(i, GetBezierPath(dotDuration, 
                    mercen.transform.localPosition,
				                            mainMercen.transform.localPosition,
				                            pointSp1.transform.localPosition,
				                            pointSp2.transform.localPosition));
			}
		}
        vp_Timer.In(delayShowDot, () => {
            for (int i = 0; i < dotIndexList.Count; i++) {
                // Stopping before playing restarts each particle from its beginning.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[i], false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[i], true);
            }
            showDotPar = true;
        });

        vp_Timer.In(delayShowDot + dotDuration, () => {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(growupEquipPar, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(growupEquipPar, true);
            // Clearing showDotPar halts Update even if paths still have points left.
            showDotPar = false;
        });
    }
    /// <summary>
    /// 获取贝舍尔曲线的点
    /// </summary>
    /// <param name="duration">持续时间（用于计算产生的总点平均到每一帧）</param>
    /// <param name="beginPos">起点</param>
    /// <param name="endPos">终点坐标</param>
    /// <param name="point1">曲线坐标点1</param>
    /// <param name="point2">曲线坐标点2</param>
    /// <returns></returns>
    public List<Vector3> GetBezierPath(float duration, Vector3 beginPos, Vector3 endPos, Vector3 point1, Vector3 point2) {
        // The Bezier control order is start, point1, point2, end. The point count is
        // targetFrameRate times duration, one point per frame: at 30 and 0.5 s that is 15 points
        // at t = 1/15 … 15/15, ending exactly at endPos without the start itself. If the product
        // is below 1, the list is empty.
        Bezier bezier = new Bezier(beginPos, point1, point2, endPos);
        int number = (int)(Application.targetFrameRate * duration);
        List<Vector3> path = new List<Vector3>();
        for (int i = 1; i <= number; i++) {
            path.Add(bezier.GetPointAtTime(((float)i) / number));
        }
        return path;
    }

    /// <summary>
    /// Grows each of the three particle lists to one entry per slot, cloning entry 0 for any
    /// missing or null entry. Dots go under dotParPartent and the other two under their slot, all
    /// at local origin and unit scale. Entry 0 of each list must exist.
    /// </summary>
    void SetParticle() {
        ParticleSystem particle;
        GameObject obj;
        for (int i = 0; i < materialItemList.Count; i++) {
            if (dotParList.Count <= i) {
                dotParList.Add(null);
            }
            if (dotParList[i] == null) {
                obj = GameObject.Instantiate(dotParList[0].gameObject) as GameObject;
                particle = obj.GetComponent<ParticleSystem>();
                particle.transform.parent = dotParPartent;
                particle.transform.localPosition = Vector3.zero;
                particle.transform.localScale = Vector3.one;
                dotParList[i] = particle;
            }
        }
        for (int i = 0; i < materialItemList.Count; i++) {
            if (materialParList.Count <= i) {
                materialParList.Add(null);
            }
            if (materialParList[i] == null) {
                obj = GameObject.Instantiate(materialParList[0].gameObject) as GameObject;
                particle = obj.GetComponent<ParticleSystem>();
                particle.transform.parent = materialItemList[i].transform;
                particle.transform.localPosition = Vector3.zero;
                particle.transform.localScale = Vector3.one;
                materialParList[i] = particle;
            }
        }
        for (int i = 0; i < materialItemList.Count; i++) {
            if (materialIntoList.Count <= i) {
                materialIntoList.Add(null);
            }
            if (materialIntoList[i] == null) {
                obj = GameObject.Instantiate(materialIntoList[0].gameObject) as GameObject;
                particle = obj.GetComponent<ParticleSystem>();
                particle.transform.parent = materialItemList[i].transform;
                particle.transform.localPosition = Vector3.zero;
                particle.transform.localScale = Vector3.one;
                materialIntoList[i] = particle;
            }
        }
    }
    /// <summary>
    /// Stops and drops every entry after the first in each list, leaving only the entry that
    /// SetParticle clones.
    /// </summary>
    public void ClearParticle() {
        while (dotParList.Count > 1) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[1], false);
            dotParList.RemoveAt(1);
        }
        while (materialParList.Count > 1) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[1], false);
            materialParList.RemoveAt(1);
        }
        while (materialIntoList.Count > 1) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialIntoList[1], false);
            materialIntoList.RemoveAt(1);
        }
    }
}
