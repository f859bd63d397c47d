public class HKTriggerEventDefine
{
    //触发类型
    public enum TriggerTypes
    {
        Monster = 0,        //怪物
        MonsterQun = 1,     //怪群
        Trap = 2,           //陷阱
        Camera = 3,         //摄像机
        Hero = 4,           //主角
        Plot = 5,           //剧情
        ObjectContorl = 6,  //物体控制
        Mercen = 7,         //佣兵群
    }

    //怪群条件
    public enum MonsterQunCondition
    {
        CheckMonsterNum = 0,//当前怪群中存活数量
    }

    //怪群事件
    public enum MonsterQunEvent
    {
        AddQun = 0,         //添加怪群
        DelQun = 1          //删除怪群
    }

    //怪物ai事件
    public enum MonsterAiEvent
    {
        MonsterDead = 0,    //怪物死亡
        Clearance = 1,      //场景清空
        HideMonster = 2,    //隐藏怪物
        SetMonsterAi = 3,   //设置AI
    }

    //怪物ai条件
    public enum MonsterAiCondition
    {
        Health = 0,         //血量判定
    }

    //陷阱事件
    public enum TrapEvent
    {
        AddTrap = 0,
        DelTrap = 1,
        ClosePre = 2,
        AddObject = 3,   //添加物体陷阱
        AddSceneItem = 4,   //添加场景物品陷阱
        LoopTrap = 5,       //间隔触发器
        PlayTrapAnimation = 6,  //触发动画事件
        PlaySceneTrap = 7,  //触发剧本
        TrapMessage = 8,    //传递消息事件
        CommitTask = 9,     //完成任务事件
        SceneWayPoint = 10,  //相机导航
        RangeEvent = 11,    //区域触发器
        SetTrapShader = 12, //设置陷阱材质
        OpenAndCloseSceneTrap = 13, //开启关闭场景触发器
        TrapCallback = 14,   // 回调其他陷阱事件
        SetGuanQiaValue = 15, // 设置关卡值
        LogicGuanQiaValue = 16,   // 逻辑判断关卡值
        DesotrySceneItem = 17,  //销毁场景NPC
        SetWayPoint = 18,  //显示关闭场景指引
        PlayEffectInWorld = 19, //在指定位置播放特效
        BanTask = 20,       //设置任务开启或关闭
        DirectionGuildController = 21, //新手引导
        DestoryAllMonster = 22, //删除场景内指定类型的怪物
        AutoFightLogic = 23,   //设置自动战斗中角色的战斗模式

    }

    //剧情事件
    public enum PlotTrap
    {
        OpenFunctionWindow = 0,     //开启功能界面
        MoveCamera = 1,             //转动镜头
        PlayPlot = 2,              //播放剧情
        SetFoCus = 3,               //设置镜头焦点
        SetTask = 4,                //设置任务
        AddTaskProc = 5,            //增加任务
        HideCityNpc = 6,            //防止剧情时npc挡镜头
        OpenSkipButton = 7,         //打开跳过按钮
        CloseSkipButton =8          //关闭跳过按钮
    }

    /// <summary>
    /// PlayAnimation here is 1, while HKCameraEvent.PlayAnimation is 4, so the same name maps to
    /// different numbers.
    /// </summary>
    public enum HkHeroEvent
    {
        HeroEnterMap = 0,            //主角入场
        PlayAnimation = 1,           //主角动作
    }

    //摄像机
    public enum HKCameraEvent
    {
        ActiveGameobject = 0,       //激活物体
        CameraPath = 1,             //摄像机路线
        ActiveMainCamera = 2,       //开启MainCamera
        SetTransform = 3,           //设置transform
        PlayAnimation = 4,          //播放动画事件
        ActiveObj = 5,              //激活物体
        SetAniamtorSpeed = 6,       //设置动画播放速度
        SetGameSpeed = 7,           //设置时间快慢
        Hide_ShowUI = 8,            //ui事件
        FirstMonster = 9,           //特写怪物
        PlaySound = 10,             //播放声音
        MainCameraChange = 11,      //开启或关闭相机
        PlayTimeNode = 12,          //时间轴节点播放
        SetBlackWindow = 13,        //设置屏幕特效
        StopGuanQiaTime = 14,     //停止关卡计时
        SetScreenEffect = 15,       //设置全屏效果
    }

    //物体控制器
    public enum ObjectControl
    {
        PlayAnimtion = 0,   //动作
        CastSpell = 1,      //释放技能
        MoveToPos = 2,      //移动
        LookToObject = 3,   //对准
        Dead = 4,           //死亡
        SetAttackTarget = 5,//攻击目标
        AiControl = 6,      //Ai控制
        Speak = 7,          //物体说话
        SetBossCamera = 8,  //镜头特写
        CoinBoxDrop = 9,    //产生金币
        RandomInit = 10,    //随机设置信息
        SetTransform = 11,  //设置Transform
        SetCameraTarget = 12,//设置相机对准目标
        ChangeAi = 13,      //改变AI
        ChangeShader = 14,  //修改材质
        ChangePower = 15,   //修改战力
        MoveCamera = 16,    //移动相机
        Invincible = 17,    //无敌
        PlayEffectWithTarget = 18,//给物体播放特效
        DropItems = 19,     //物品掉落
        PosSetting = 20,    //相对位置设置
    }

    //佣兵
    public enum HKMercenEvent
    {
        QunClear = 0,       //场景内佣兵死亡和离开群
        AddQun = 1,         //加群
        TongGuan = 2,       //清空当前群的全部佣兵
    }
}
