/*
 * Creates and tracks scene sprites. The hero is made lazily, and other players, monsters and
 * mercenaries are built as new GameObjects. Players, monsters and NPCs are kept in dictionaries
 * keyed by LocalId, and FindSpriteByLocalId searches the hero, then players, then monsters, then
 * NPCs. RemoveSpriteL drops an id from all three dictionaries before optionally destroying the
 * object. Monster LocalIds come from a running counter, except the world boss, which uses its
 * model id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景精灵管理：主角、其他玩家、怪物、NPC、佣兵的创建/查找/移除
/// </summary>
public class HKSpriteManager : HKSingletonMonoBehaviour<HKSpriteManager>
{
    /// <summary>
    /// HeroEnterMap copies this into the hero's data when that id is still 0, and uses it as the
    /// hero's LocalId.
    /// </summary>
    public static int heroId;                                       //当前角色id
    public static HKSpriteDefine.HKPlayerState selectedHeroOcc;     //当前角色职业

    public HKNpcL npcL;                                             //当前交互的NPC
    public Dictionary<string, HKNpcL> NPCs = new Dictionary<string, HKNpcL>();
    public Dictionary<string, HKPlayerL> otherPlayers = new Dictionary<string, HKPlayerL>();
    public Dictionary<string, HKSpriteMonsterL> monsters = new Dictionary<string, HKSpriteMonsterL>();

    /// <summary>进入视野的玩家种类(HKSpriteData.m_type)：0 玩家，1 PVP机器人，2 鬼</summary>
    public const int PLAYER_TYPE_ROBOT = 1;
    public const int PLAYER_TYPE_GHOST = 2;

    private HKHeroL hero;
    /// <summary>
    /// The data object the hero was last initialised with, compared by reference to skip repeated
    /// Init calls.
    /// </summary>
    private HKSpriteData heroInitData;
    /// <summary>
    /// Incremented before use, so the first monster gets LocalId "1". Nothing here resets it.
    /// </summary>
    private int monsterLocalId;

    /// <summary>
    /// 主角：登录后就存在，角色数据由选角/创建角色填入
    /// </summary>
    public HKHeroL Hero
    {
        get
        {
            // The first access creates the hero with empty HKHeroData and Friendly power but does
            // not call Init; HeroEnterMap does that.
            if (hero == null)
            {
                hero = CreateSprite<HKHeroL>("Hero", Vector3.zero, Vector3.zero);
                hero.Data = new HKHeroData();
                hero.power = HKSpriteDefine.HKSpritePower.Friendly;
            }
            return hero;
        }
    }

    private T CreateSprite<T>(string _name, Vector3 _pos, Vector3 _euler) where T : HKSpriteL
    {
        GameObject go = new GameObject(_name);
        // Every sprite made here gets a CharacterController and an Animator, and Init later finds
        // that Animator through GetComponent.
        go.AddComponent<CharacterController>();
        // 角色模型带动画控制器
        go.AddComponent<Animator>();
        go.transform.position = _pos;
        go.transform.localEulerAngles = _euler;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// 主角进入地图，数据变了才重新初始化
    /// </summary>
    public void HeroEnterMap(Vector3 _pos)
    {
        HKHeroL h = Hero;
        // A zero id is filled from heroId, so hero data or heroId must be set before entering a
        // map.
        if (h.Data.id == 0) h.Data.id = heroId;
        // This is a reference comparison. Assigning a new data object to the hero triggers Init
        // again, while edits to the same object do not.
        if (heroInitData != h.Data)
        {
            heroInitData = h.Data;
            h.Init(h.Data, heroId + "");
        }
        h.gameObject.SetActive(true);
        h.HKTransform.position = _pos;
    }

    /// <summary>
    /// 添加玩家：_addToMap 为 false 时只是UI展示用，不登记到 otherPlayers
    /// </summary>
    public HKPlayerL AddPlayerEnterMap(HKSpriteData _data, Vector3 _pos, bool _addToMap, bool _showUI)
    {
        HKPlayerL player;
        // m_type picks the component. A value of 1 builds a PVP robot whose AI is entered at once,
        // 2 builds a ghost, and anything else builds a plain player.
        if (_data.m_type == PLAYER_TYPE_ROBOT)
        {
            player = CreateSprite<HKSpritePVpRobotL>(_data.m_name_i18n, _pos, Vector3.zero);
            player.Behavior = new HKAi_Behavior(player);
            player.Behavior.Enter();
        }
        else if (_data.m_type == PLAYER_TYPE_GHOST)
        {
            player = CreateSprite<HKGhostL>(_data.m_name_i18n, _pos, Vector3.zero);
        }
        else
        {
            player = CreateSprite<HKPlayerL>(_data.m_name_i18n, _pos, Vector3.zero);
        }
        // LocalId is the data id as text, so two players with the same id share one dictionary
        // entry and the later one replaces the earlier.
        player.Init(_data, _data.id + "");
        // Display-only players still exist in the scene, but FindSpriteByLocalId cannot find them.
        if (_addToMap)
        {
            otherPlayers[player.LocalId] = player;
        }
        return player;
    }

    public HKSpriteMonsterL AddMonsterEnterMap(int _modelId, Vector3 _pos, Vector3 _euler)
    {
        HKMonsterData model = HKSingletonMonoBehaviour<HKSpriteBaseModelManager>.GetInstance().GetMonsterDataById(_modelId);
        HKSpriteData data = new HKSpriteData();
        data.id = _modelId;
        data.modelId = _modelId;
        // A missing monster row still creates a monster, named after its model id and left with hp
        // and hp_max at 0.
        data.m_name_i18n = model != null ? model.m_name_i18n : _modelId.ToString();
        if (model != null)
        {
            data.hp = data.hp_max = model.hp;
            data.damage_type = model.damage_type;
        }
        GameObject go = new GameObject(data.m_name_i18n);
        go.AddComponent<CharacterController>();
        go.transform.position = _pos;
        go.transform.localEulerAngles = _euler;
        HKSpriteMonsterL monster = HKSingletonMonoBehaviour<HKMonsterFactory>.GetInstance().CreateMonster(_modelId, go);
        monster.power = HKSpriteDefine.HKSpritePower.Enemy;
        //本地id 1,2,3... (伤害等答复按id找精灵); 世界BOSS场景的BOSS按它的id找(HKWorldBossManager.GetBoss, C_101332), 特写时转向
        bool worldBoss = HKApplicationEvent.IsInWorldBossScene() && _modelId == HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.TodayBossId;
        // For example, the third ordinary monster gets "3". A world boss with model id 9001 gets
        // "9001" and does not advance the counter.
        monster.Init(data, worldBoss ? _modelId.ToString() : (++monsterLocalId).ToString());
        monsters[monster.LocalId] = monster;
        if (worldBoss)
        {
            //BOSS入场后才能特写(FocusMonster 要它在场)
            monster.Behavior = new HKAi_Behavior(monster);
            HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().SetFocusMonster();
        }
        return monster;
    }

    /// <summary>
    /// 佣兵进入地图，跟随主人
    /// </summary>
    public HKMercenL AddMercenEnterMap(HKHeroL _owner, HKMercenBaseData _data, Vector3 _pos, Vector3 _euler, HKMercenBaseData _showData)
    {
        HKMercenL mercen = CreateSprite<HKMercenL>("Mercen_" + _data.id, _pos, _euler);
        HKSpriteData data = new HKSpriteData();
        data.id = _showData.model.id;
        data.level = (int)_showData.level;
        // Stats come from _data, while the shown model id and level come from _showData.
        data.hp = data.hp_max = _data.hp;
        mercen.power = _owner.power;
        mercen.serverID = _data.id;
        mercen.Init(data, _data.id + "");
        // The mercenary is registered on its owner and becomes the one that follows, but it is not
        // added to any of this manager's dictionaries.
        _owner.mercenLs[_data.id] = mercen;
        _owner.followMercenL = mercen;
        return mercen;
    }

    /// <summary>
    /// UI里展示的坐骑模型，用完交给 RecoverMount
    /// </summary>
    public GameObject AddMountToUI(int _id, int _stage, string _layer)
    {
        TableHorseStageModel stage = HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_id, _stage);
        if (stage == null) return null;
        GameObject prefab = HKResLoad.GetInstance().Load(stage.avatarid, false, AssetBundleType.Prefab, "HKSprite/HKMount", false) as GameObject;
        if (prefab == null) return null;
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        int layer = LayerMask.NameToLayer(_layer);
        foreach (Transform t in go.GetComponentsInChildren<Transform>())
        {
            t.gameObject.layer = layer;
        }
        return go;
    }

    public void RecoverMount(GameObject _mount)
    {
        if (_mount != null)
        {
            Destroy(_mount);
        }
    }

    public HKSpriteL FindPlayrById(string _id)
    {
        // The hero is checked only if it already exists, so this lookup never creates it.
        if (hero != null && hero.LocalId == _id) return hero;
        HKPlayerL player;
        otherPlayers.TryGetValue(_id, out player);
        return player;
    }

    public HKSpriteL FindSpriteByLocalId(string _localId)
    {
        HKSpriteL sprite = FindPlayrById(_localId);
        if (sprite != null) return sprite;
        HKSpriteMonsterL monster;
        if (monsters.TryGetValue(_localId, out monster)) return monster;
        HKNpcL npc;
        NPCs.TryGetValue(_localId, out npc);
        return npc;
    }

    public void RemoveSpriteL(HKSpriteL _sprite, bool _destroy)
    {
        if (_sprite == null) return;
        // The id is removed from all three dictionaries without checking which one held it. The
        // hero is in none of them, so it is never unregistered here.
        if (_sprite.LocalId != null)
        {
            otherPlayers.Remove(_sprite.LocalId);
            monsters.Remove(_sprite.LocalId);
            NPCs.Remove(_sprite.LocalId);
        }
        if (_destroy)
        {
            Destroy(_sprite.gameObject);
        }
    }

    /// <summary>
    /// 除了 _except 外所有NPC回到未进入状态
    /// </summary>
    public void ResetAllNpclEnterState(HKNpcL _except)
    {
        foreach (HKNpcL npc in NPCs.Values)
        {
            if (npc != _except) npc.isEnter = false;
        }
    }
}
