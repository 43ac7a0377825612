/*
 * Runs one dog. Start builds a StateMachine from the StateMachineConfig template, resetting that
 * template when the scene has changed, and creates a move-target object. It then dresses the dog
 * from its stored info. Update steps the machine each frame, then chains states according to
 * curState and whether the current machine state has finished: region walk to find to catch (with
 * a server request), food or water walk to eat or drink, call walk to stand, and free idle to a
 * random idle. Other systems drive the dog through ChangePetState, SendInstruction and the helpers
 * for look-at, minigame clips, wash and pregnancy effects, and removal.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 每只狗身上的管理组件: 狗的数据, 状态机(AI), 看向, 洗澡效果, 换装, 家具交互, 小游戏动作
/// 挂在狗的模型上(父节点是 PetControl), 状态机从 StateMachineConfig 的模板复制
/// </summary>
public class AllPetManager : MonoBehaviour
{
    /// <summary>
    /// 狗的状态(由房子 街道 公园 小游戏 设置)
    /// </summary>
    public enum _PET_STATE
    {
        PET_AI = 0,                 //自由行动
        PET_STAND,                  //站着不动
        PET_RANDOM_IDLE,            //随机做一个空闲动作
        PET_PETMOVEING,             //移动中(叫狗)
        PET_MOVETO_FOOD,            //去吃东西
        PET_MOVETO_WATER,           //去喝水
        PET_MOVETO_REGION,          //去公园的动物区域
        PET_CATCH_MOVE,             //去抓家里的小动物
        PET_CATCH_FIND,             //寻找动物
        PET_CATCH_ANIMAL,           //抓动物
        PET_ILLNESS,                //生病
        PET_FRIEDN_IDLE,            //和好友狗在一起
        PET_FRIEDN_INTERACT_IDLE,   //和好友狗互动
        PET_STREET_IDLE,            //街道上站着
        PET_STREETRUN,              //街道上跑
        PET_STREETOTHERRUN,         //街道上别人的狗跑过
        PET_STREETRUNTOEND,         //跑到街道尽头
        PET_STREETEVENT,            //街道事件
    }

    /// <summary>
    /// 看向状态
    /// </summary>
    public enum LOOKAT_STATE
    {
        STATE_FREE = 0,     //不看
        STATE_LOOKAT,       //看镜头
        STATE_GUESSCUP,     //猜杯子时看杯子
    }

    /// <summary>
    /// 洗澡泡沫效果
    /// </summary>
    public enum WASH_EFFECT
    {
        CLEAN_STOP = 0,
        CLEAN_LOW,
        CLEAN_MIDDLE,
        CLEAN_HIGH,
    }

    /// <summary>
    /// 看向的混合权重: 0 不看, 1 完全看向目标
    /// </summary>
    public class LookAtManager
    {
        public float effect;
    }

    // 状态对应的状态机指令(状态名), 其余状态由 ChangePetState 单独处理
    public static Dictionary<_PET_STATE, string> PetStateInstruction = new Dictionary<_PET_STATE, string>()
    {
        { _PET_STATE.PET_AI, "stand" },
        { _PET_STATE.PET_STAND, "stand" },
        { _PET_STATE.PET_ILLNESS, "ill" },
        { _PET_STATE.PET_CATCH_FIND, "find" },
        { _PET_STATE.PET_CATCH_ANIMAL, "catch" },
        { _PET_STATE.PET_FRIEDN_IDLE, "friendidle" },
        { _PET_STATE.PET_FRIEDN_INTERACT_IDLE, "friendidle" },
        { _PET_STATE.PET_STREET_IDLE, "streetstand" },
        { _PET_STATE.PET_STREETEVENT, "streetstand" },
    };

    public const string ROPE_SKIP_ANIM = "golden_play_ropeskip";
    public const string HEAD_BALL_ANIM = "golden_play_headball";
    /// <summary>
    /// In seconds; RandomIdle also passes it as the time of each idle instruction.
    /// </summary>
    public const float AI_IDLE_TIME = 5.0f;        //自由状态下空闲多久换一个动作

    /// <summary>
    /// Static and shared by all dogs. The first dog started in a new scene resets the template, and
    /// the other dogs reuse it.
    /// </summary>
    private static newGameMain.GameScene sMachineScene;    //模板状态机所属场景

    //狗的数据
    public int dog_id;
    public int user_id;
    public int dog_itemid;
    public int IllnessFlag;
    public AlterAvatar alteravatar;
    public bool IsNeedPatternAndColor = true;
    /// <summary>
    /// Stays true until Start has built and started the machine; Update and LateUpdate do nothing
    /// while it is set.
    /// </summary>
    public bool INIT_FLAG = true;           //初始化中

    //状态
    public _PET_STATE curState = _PET_STATE.PET_AI;
    public StateMachine mMachine;
    public string mTrainNextState;
    /// <summary>
    /// Created in Start if not assigned, and destroyed in OnDestroy. Movement places it at the
    /// destination before "Move" is sent.
    /// </summary>
    public GameObject mAItargetObject;      //移动目标
    public Vector3 mStreetDogTargetPosi;
    public Vector3 mJumpDownPoint;
    public bool mPlayTrail;
    public bool mIsInIdle;
    public bool mIsMove;
    public bool mIsDisplace;
    public bool IsInJump;
    public bool IsWashing;
    public bool canTouch = true;
    public bool mIsShowPractice;
    public bool mDoMotionFaild;
    public bool mStartFoodForPractice;
    public float mFoodForPracticeTime;
    /// <summary>
    /// Grows only while the dog is free and its current state has finished; reset by ChangePetState
    /// and after each random idle.
    /// </summary>
    private float mAIIdleTime;

    //看向
    public bool mCanLookAt = true;
    public LOOKAT_STATE mLookAtState = LOOKAT_STATE.STATE_FREE;
    public LookAtManager mLookAtManager = new LookAtManager();
    public GameObject mLookAtGuessCup;

    //抚摸
    public bool mIsChoosen;
    public Transform mRayBoneTrans;
    public Vector3 mRayBonePos;
    public string mCurrentTouchBone;
    public float mTouchTime;

    //好友狗互动
    public bool mCanFriendInter = true;
    public bool mIsInFriendInteract;
    public bool mIsLeaveFriendInteract;
    public string mFriendInteractName;
    public GameObject mFriendTargDog;
    public AllPetManager mFriendTargDogManager;

    //家具交互
    public bool mInFurniInter;
    public FurniInterInfo mFurniInterInfo;

    //特效和影子
    public GameObject mOutFitPS;
    public ParticleSystem mOutFitPartSystem;
    public Transform mOutFitPSTransform;
    public GameObject mShadowGameobject;
    public Transform mShadowTransform;
    public Material mShadowMaterial;
    public GameObject mSleepPS;
    /// <summary>
    /// Filled by RecordObject.
    /// </summary>
    public List<GameObject> objs = new List<GameObject>();   //合并网格前需要显示的部件
    private GameObject mWashEffectGo;
    private GameObject mPregnantGo;

    void Awake()
    {
        INIT_FLAG = true;
    }

    void Start()
    {
        newGameMain.GameScene scene = newGameMain.instance.curScene;
        // Reset when no template exists yet or the template belongs to another scene.
        if (StateMachineConfig.templemachine == null || sMachineScene != scene)
        {
            StateMachineConfig.Reset();
            sMachineScene = scene;
        }
        // Shadow and pregnancy effects follow the parent when there is one, otherwise the model
        // itself.
        mShadowGameobject = transform.parent != null ? transform.parent.gameObject : gameObject;
        mShadowTransform = mShadowGameobject.transform;
        if (mAItargetObject == null)
        {
            mAItargetObject = new GameObject(gameObject.name + "_AITarget");
            mAItargetObject.AddComponent<TargetPos>();
        }
        mMachine = new StateMachine();
        StateMachineConfig.Create(mMachine, gameObject);
        mMachine.Start(gameObject);
        // Cleared only after the machine has started, so Update never steps a machine that is half
        // built.
        INIT_FLAG = false;
        RecordObject();
        alteravatar = new AlterAvatar(this, gameObject, dog_id, user_id, dog_itemid);
        //放到场景的狗穿上它的装备, 显示它的颜色和花纹(没有狗信息的狗, 如狗舍的, 不变)
        PtCntUserDogInfo info = GetUserDogInfo(user_id, dog_id);
        if (info != null)
        {
            foreach (PtCntUserDogEquipInfo equip in info.EquipList)
            {
                alteravatar.AvatarInit(equip);
            }
            alteravatar.CheckShowOutFit();
            // Only dogs with stored info reach here, so their own color is applied.
            if (IsNeedPatternAndColor)
            {
                ResetOrignalDogColor();
            }
        }
    }

    void Update()
    {
        if (INIT_FLAG || mMachine == null)
            return;
        // The machine is stepped before the checks below, so CurrentStateFinished reflects this
        // frame's update.
        mMachine.Update(gameObject);
        UpdateLookAt();
        //公园: 走到动物区域后寻找, 找完抓(发给服务器), 抓完恢复自由
        if (curState == _PET_STATE.PET_MOVETO_REGION && CurrentSMState == "Move" && mMachine.CurrentStateFinished)
        {
            // Each step waits for both the expected state name and its finish. An instruction sent
            // from elsewhere that changes the state therefore stops the chain.
            ChangePetState(_PET_STATE.PET_CATCH_FIND);
        }
        else if (curState == _PET_STATE.PET_CATCH_FIND && CurrentSMState == "find" && mMachine.CurrentStateFinished)
        {
            ChangePetState(_PET_STATE.PET_CATCH_ANIMAL);
            UIHouse.instance.ShowCatchProgress();
            // Sends the region ID and capture tools of the region ParkRayCast last hit, with 0 as
            // the last argument.
            NetControl.instance.netbase.CollectSmallAnimalInPark(dog_id, ParkRayCast.instance.HitRegionInfo.RegionID, ParkRayCast.instance.HitRegionInfo.CaptureTools, 0);
        }
        else if (curState == _PET_STATE.PET_CATCH_ANIMAL && CurrentSMState == "catch" && mMachine.CurrentStateFinished)
        {
            UIHouse.instance.HideCatchProgress();
            ChangePetState(_PET_STATE.PET_AI);
            PracticeManager.instance.Call_Dog_State = CallDogState.Start;
        }
        //走到食盆/水盆后吃/喝
        if ((curState == _PET_STATE.PET_MOVETO_FOOD || curState == _PET_STATE.PET_MOVETO_WATER) && CurrentSMState == "Move" && mMachine.CurrentStateFinished)
        {
            // Checked every frame until the state name is no longer "Move"; curState itself stays
            // the food or water state.
            SendInstruction(curState == _PET_STATE.PET_MOVETO_FOOD ? "eat" : "drink", 0);
        }
        //叫狗: 跑到练习的位置后站着, 相机过渡到练习的位置
        if (curState == _PET_STATE.PET_PETMOVEING && CurrentSMState == "Move" && mMachine.CurrentStateFinished)
        {
            // Changing curState first keeps this branch from firing again on the next frame.
            ChangePetState(_PET_STATE.PET_STAND);
            DogsCameraContorl.instance.CameraMoveForAfterStickStart();
        }
        //家具交互做完
        if (mInFurniInter && mMachine.CurrentStateFinished)
        {
            // Clearing the flag lets the free-idle timer below run again.
            mInFurniInter = false;
        }
        //自由状态: 当前动作做完后空闲一段时间, 随机换一个空闲动作
        if (curState == _PET_STATE.PET_AI && !mIsInFriendInteract && !mInFurniInter && mMachine.CurrentStateFinished)
        {
            // With AI_IDLE_TIME 5, about 300 finished frames pass at 60 fps before RandomIdle. The
            // timer restarts from 0 whether or not an idle is actually sent.
            mAIIdleTime += Time.deltaTime;
            if (mAIIdleTime > AI_IDLE_TIME)
            {
                mAIIdleTime = 0;
                RandomIdle();
            }
        }
    }

    void LateUpdate()
    {
        if (INIT_FLAG || mMachine == null)
            return;
        mMachine.LateUpdate(gameObject);
    }

    void OnDestroy()
    {
        if (mAItargetObject != null)
            Destroy(mAItargetObject);
    }

    #region 状态机
    public string CurrentSMState
    {
        // Empty until Start has created the machine.
        get { return mMachine != null ? mMachine.CurrentStateName : string.Empty; }
    }

    public string MachineLastName
    {
        // Empty when there is no machine or no previous state.
        get { return (mMachine != null && mMachine.mLastState != null) ? mMachine.LastStateName : string.Empty; }
    }

    public bool CurrentStateFinished
    {
        get { return mMachine != null && mMachine.CurrentStateFinished; }
    }

    public bool M_IS_MOVE
    {
        get { return mIsMove; }
    }

    // 让状态机走到名为 name 的状态(沿配置的连接走最短路径)
    public void SendInstruction(string name, float time, params object[] datas)
    {
        // Null or empty names, and calls before the machine exists, are ignored. Extra data is
        // copied in order; MoveTo, for example, sends the target and then the move way.
        if (mMachine == null || string.IsNullOrEmpty(name))
            return;
        InstructionData data = new InstructionData();
        data.InstructionName = name;
        data.Time = time;
        foreach (object item in datas)
        {
            data.datas.Add(item);
        }
        mMachine.InstructionProcessor(data, gameObject);
    }

    // 移动到 target(run 或 walk)
    private void MoveTo(Vector3 target, string moveway)
    {
        // The target object is also placed at the destination. ChangePetState relies on this when
        // it sends Move again for the moving states.
        mAItargetObject.transform.position = target;
        SendInstruction("Move", 0, target, moveway);
    }

    private void RandomIdle()
    {
        // With an empty FreeList nothing happens. Otherwise one entry is picked evenly, since int
        // Random.Range excludes the upper bound. It is sent only if StateAIConfig.IsFree accepts
        // it, so a rejected pick waits for the next timer.
        if (StateAIConfig.FreeList.Count == 0)
            return;
        StateAIConfig.StateData data = (StateAIConfig.StateData)StateAIConfig.FreeList[Random.Range(0, StateAIConfig.FreeList.Count)];
        if (StateAIConfig.IsFree(data.name))
        {
            SendInstruction(data.name, AI_IDLE_TIME);
        }
    }

    public void ChangePetState(_PET_STATE state)
    {
        // The state is stored and the timer reset before any instruction, so Update's chains see
        // the new state from the next frame on.
        curState = state;
        mAIIdleTime = 0;
        switch (state)
        {
            case _PET_STATE.PET_RANDOM_IDLE:
                RandomIdle();
                break;
            case _PET_STATE.PET_MOVETO_FOOD:
                // If no object has that name, nothing is sent, but curState still becomes the move
                // state.
                MoveToObject("object_tool_food");
                break;
            case _PET_STATE.PET_MOVETO_WATER:
                MoveToObject("object_tool_water");
                break;
            case _PET_STATE.PET_PETMOVEING:
            case _PET_STATE.PET_MOVETO_REGION:
            case _PET_STATE.PET_CATCH_MOVE:
                // These states run to wherever mAItargetObject already is, so callers such as
                // MoveToAnimalRegion place it first.
                MoveTo(mAItargetObject.transform.position, "run");
                break;
            case _PET_STATE.PET_STREETRUN:
            case _PET_STATE.PET_STREETOTHERRUN:
            case _PET_STATE.PET_STREETRUNTOEND:
                // Only running to the end walks; the other two street states run.
                SendInstruction("streetwalk", 0, state == _PET_STATE.PET_STREETRUNTOEND ? "walk" : "run");
                break;
            default:
                // A state without an entry only updates curState; PET_ILLNESS, for example, sends
                // "ill".
                if (PetStateInstruction.ContainsKey(state))
                {
                    SendInstruction(PetStateInstruction[state], 0);
                }
                break;
        }
    }

    private void MoveToObject(string objname)
    {
        GameObject target = GameObject.Find(objname);
        if (target == null)
            return;
        MoveTo(target.transform.position, "run");
    }

    // 训练: 做某个动作(状态名)
    public void ChangeTrain(string name)
    {
        // PET_STAND keeps the free-idle timer in Update from replacing the training action.
        curState = _PET_STATE.PET_STAND;
        SendInstruction(name, 0);
    }

    // 练习模式开关
    public void ChangeState(bool isPractice)
    {
        mIsShowPractice = isPractice;
    }

    // 家里: 去抓小动物, 公园: 去动物区域
    public void MoveToAnimalRegion(Vector3 target)
    {
        mAItargetObject.transform.position = target;
        ChangePetState(_PET_STATE.PET_MOVETO_REGION);
    }

    // 去家具交互点
    public void DoFurniture(FurniInterInfo info)
    {
        mFurniInterInfo = info;
        mInFurniInter = true;
        // The move target is placed at the interaction's source point before the interaction state
        // is requested.
        mAItargetObject.transform.position = info.source_point;
        SendInstruction(info.interact_type, 0);
    }

    // 吃补药
    public void EatTonic()
    {
        SendInstruction("eattonic", 0);
    }

    // 好友狗之间的普通互动 / 交配互动(动作名由 mFriendInteractName 给出)
    public void ChangeNomalInteract()
    {
        // Sets curState directly instead of using ChangePetState; the friend's dog is passed as
        // instruction data.
        curState = _PET_STATE.PET_FRIEDN_INTERACT_IDLE;
        SendInstruction(mFriendInteractName, 0, mFriendTargDog);
    }

    public void ChangeXXOOState()
    {
        // Same steps as ChangeNomalInteract.
        curState = _PET_STATE.PET_FRIEDN_INTERACT_IDLE;
        SendInstruction(mFriendInteractName, 0, mFriendTargDog);
    }
    #endregion

    #region 看向
    public void ChangeLookAtState(LOOKAT_STATE state)
    {
        mLookAtState = state;
    }

    private void UpdateLookAt()
    {
        float target = (mLookAtState != LOOKAT_STATE.STATE_FREE && mCanLookAt) ? 1.0f : 0.0f;
        // effect moves toward 1 or 0 at 2 per second, so a full change takes 0.5 s; at 0.016 s per
        // frame it moves 0.032.
        mLookAtManager.effect = Mathf.MoveTowards(mLookAtManager.effect, target, Time.deltaTime * 2.0f);
    }
    #endregion

    #region 小游戏
    // 顶球: 跳一下
    public void HeadBallJump()
    {
        // Uses the legacy Animation component; a missing component or clip makes the call do
        // nothing.
        Animation anim = animation;
        if (anim == null || anim[HEAD_BALL_ANIM] == null)
            return;
        anim[HEAD_BALL_ANIM].wrapMode = WrapMode.Once;
        // Layer 9 places the clip above lower-layer loops, such as the layer 0 idle used by
        // BehaviourFriendDog.
        anim[HEAD_BALL_ANIM].layer = 9;
        // Stopping first restarts the clip from its beginning even if it is still playing.
        anim.Stop(HEAD_BALL_ANIM);
        anim.Play(HEAD_BALL_ANIM);
    }

    // 跳绳: 以 speed 速度跳一次
    public void RopeSkipPlay(float speed)
    {
        Animation anim = animation;
        if (anim == null || anim[ROPE_SKIP_ANIM] == null)
            return;
        anim[ROPE_SKIP_ANIM].wrapMode = WrapMode.Once;
        anim[ROPE_SKIP_ANIM].layer = 9;
        // speed scales the clip's playback rate; SetRopeSkipSpeed changes it during a jump.
        anim[ROPE_SKIP_ANIM].speed = speed;
        anim.Stop(ROPE_SKIP_ANIM);
        anim.Play(ROPE_SKIP_ANIM);
    }

    public void SetRopeSkipSpeed(float speed)
    {
        Animation anim = animation;
        if (anim == null || anim[ROPE_SKIP_ANIM] == null)
            return;
        anim[ROPE_SKIP_ANIM].speed = speed;
    }

    // 跳绳动作进度 0~1, 在地上时为 0
    public float GetRopeShipASTime()
    {
        Animation anim = animation;
        // Returns 0 when the clip is missing or not playing. With WrapMode.Once the value runs
        // from 0 to 1 over one jump.
        if (anim == null || anim[ROPE_SKIP_ANIM] == null || !anim.IsPlaying(ROPE_SKIP_ANIM))
            return 0f;
        return anim[ROPE_SKIP_ANIM].normalizedTime;
    }

    // 洗澡: 泡沫效果, 从 CLEAN_LOW 开始洗, CLEAN_STOP 结束
    public void ChangeWashEffect(WASH_EFFECT effect)
    {
        // Set before the early return, so CLEAN_STOP clears it even when no effect existed.
        IsWashing = effect != WASH_EFFECT.CLEAN_STOP;
        // The earlier effect is removed first, so at most one foam object exists.
        if (mWashEffectGo != null)
        {
            Destroy(mWashEffectGo);
            mWashEffectGo = null;
        }
        if (effect == WASH_EFFECT.CLEAN_STOP)
            return;
        // The path ends in the lowercased enum name; CLEAN_MIDDLE loads ".../wash_clean_middle".
        mWashEffectGo = HelperTool.NewGameObject("01_Particles/Object/Tool/wash_" + effect.ToString().ToLower());
        if (mWashEffectGo != null)
        {
            mWashEffectGo.transform.parent = transform;
            mWashEffectGo.transform.localPosition = Vector3.zero;
        }
    }
    #endregion

    #region 外观
    public static PtCntUserDogInfo GetUserDogInfo(int userid, int dogid)
    {
        return GameData.instance.GetCntDogInfoByDogID(dogid);
    }

    public void ChangeDogColor(int color)
    {
        alteravatar.ChangeDogColor(transform, color);
    }

    public void ResetOrignalDogColor()
    {
        PtCntUserDogInfo info = GetUserDogInfo(user_id, dog_id);
        // Missing info falls back to color 0.
        ChangeDogColor(info != null ? info.Color : 0);
    }

    // 记录当前显示的身体部件(合并网格前重新显示)
    public void RecordObject()
    {
        objs.Clear();
        foreach (SkinnedMeshRenderer render in GetComponentsInChildren<SkinnedMeshRenderer>())
        {
            // The root's own renderer is skipped; only child parts are stored.
            if (render.gameObject != gameObject)
            {
                objs.Add(render.gameObject);
            }
        }
    }

    // 怀孕标志
    public void CreatePregnantState(int gender)
    {
        DestroyPregnantState();
        // The gender number is appended, so 1 loads "pregnant_1".
        mPregnantGo = HelperTool.NewGameObject("01_Particles/Object/Tool/pregnant_" + gender);
        if (mPregnantGo != null)
        {
            // Attached to the shadow transform set in Start, or to the model when Start has not
            // run yet.
            mPregnantGo.transform.parent = mShadowTransform != null ? mShadowTransform : transform;
            mPregnantGo.transform.localPosition = Vector3.zero;
        }
    }

    public void DestroyPregnantState()
    {
        if (mPregnantGo != null)
        {
            Destroy(mPregnantGo);
            mPregnantGo = null;
        }
    }

    // 删除整只狗(PetControl 和模型)
    public void DestoryPetObject()
    {
        if (mSleepPS != null)
            Destroy(mSleepPS);
        DestroyPregnantState();
        // Destroying the parent also removes this model and its child effects, and OnDestroy then
        // removes the move target.
        Destroy(transform.parent != null ? transform.parent.gameObject : gameObject);
    }
    #endregion
}
