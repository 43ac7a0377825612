/*
 * Moves the owner's parent transform to a target point. It first measures how far the target is
 * off the facing direction and rotates in place by hand. It then plays a matching 30, 70 or 180
 * turn clip, and afterwards walks or runs forward, blending to a walk near the target. SetVales
 * supplies the target and the move way, and Start, which needs both, enters STATE_TURN; Update
 * reports the end once ENDMOVE is reached. UpdateState and LateUpdate share mTurnFlag, mTurnAngle,
 * mNeedPlace and mRootPosition. Once walking begins, LateUpdate applies the clip's turn to the
 * parent and removes the root bone's horizontal drift.
 */
using UnityEngine;
using System.Xml;



public class BehaviourMove : BehaviourInterface
{
    /// <summary>
    /// Clip used in STATE_MOVE. Start sets it to the run or walk clip.
    /// </summary>
    string mMoveAnim;
    float mSpeed;
    /// <summary>
    /// Destination used by every state. Start copies it from mCurrentLocation, which SetVales
    /// writes.
    /// </summary>
    Vector3 mTargetLocation;
    Vector3 mCurrentLocation;
    string mRunAnim;
    string mWalkAnim;
    string mMoveWay;
    int mStreetType;    //Street类型

    MOVE_STATE mCurState;   //当前状态
    MOVE_STATE mLastState;  //上一状态
    MOVE_STATE mNeedTurnState; //当前需要的状态

    /// <summary>
    /// Set to +1 when the target lies to the right, otherwise -1, from the sign of the y component
    /// of the cross product of facing and target direction.
    /// </summary>
    int mTurnFlag;  //为1时向右
    float mStateTime;

    string mCurrentTurnState;   //当前状态名称

    Vector3 mRootPosition;      //当前根节点的值

    bool mNeedPlace;    //是否需要变化位置

    string mLastStateName;  //之前状态的名
    AllPetManager petManager;

    float mTurnAngle;   //当前转弯角度
    /// <summary>
    /// Remaining angle at which the hand-driven pre-turn stops and the matching turn clip takes
    /// over.
    /// </summary>
    float mCurrentProTurn;   //当前转弯预备角度

    /// <summary>
    /// Not updated by any of this class's methods.
    /// </summary>
    float mTotalTurn;   //总转弯

    Animation mOwnerAnim;	//动画

    Transform mRootBone;  //Bip01

    Transform mOwnerTrans;    //GameObject 自身

    Transform mParentTransform;   //父节点

    float mCurrentTurnLength;   //当前转弯转态动画的时间
    
    bool mIsStartState;     //开始状态

    float mHeight;          //当前高度

    /// <summary>
    /// Counts LateUpdate frames for the periodic tilt reset.
    /// </summary>
    int mFrameCount = 0;    //固定帧率

    TargetPos posStandard;

    public BehaviourMove()
    {

    }

    // 设置参数
    public void SetVales(InstructionData data)
    {
        // Null data and other instruction names are ignored. Vector3 entries set the target and
        // string entries set the move way, and a later entry of the same type overwrites an
        // earlier one.
        if (data != null)
        {
            if (data.InstructionName == "Move" || data.InstructionName == "Move_walk" || data.InstructionName == "Move_exciting")
            {
                for (int i = 0; i < data.datas.Count; i++)
                {
                    if (data.datas[i] is Vector3)
                    {
                        mCurrentLocation = (Vector3)data.datas[i];
                    }
                    else if (data.datas[i] is string)
                    {
                        mMoveWay = (string)data.datas[i];
                    }
                }
            }
        }

    }
    /// <summary>
    /// Recomputes mTurnFlag on every call. For example, facing (0,0,1) with the target along
    /// (1,0,0), the cross product is (0,1,0), so y is greater than 0 and the flag is 1 (right).
    /// </summary>
    public void ChangeState(MOVE_STATE state, GameObject owner)
    {
        mStateTime = 0;

        Vector3 sourceTurn = (mParentTransform.rotation * Vector3.forward).normalized;
        Vector3 needTurn = (mTargetLocation - mParentTransform.position).normalized;

        if (Vector3.Cross(sourceTurn, needTurn).y > 0.0f)
        {
            mTurnFlag = 1;
        }
        else
        {
            mTurnFlag = -1;
        }

        switch (state)
        {
            case MOVE_STATE.STATE_TURN:
                {
                    // Barks only when the manager is in PET_PETMOVEING. Random.Range(1, 3) on ints
                    // returns 1 or 2, which picks one of two barks with equal chance.
                    if (petManager.curState == AllPetManager._PET_STATE.PET_PETMOVEING)
                    {
                        string animName = null;
                        int rand = Random.Range(1, 3);
                        if (rand == 1)
                        {
                            animName = "golden_stand_bark";     //汪汪
                        }
                        else
                        {
                            animName = "golden_stand_bark2";    //汪
                        }

                        mOwnerAnim[animName].wrapMode = WrapMode.Once;
                        // Layer 9 keeps the bark above the layer-0 turn and walk clips.
                        // StopSameLayer stops only other layer-9 clips.
                        mOwnerAnim[animName].layer = 9;
                        mOwnerAnim.Play(animName, PlayMode.StopSameLayer);
                    }

                }
                break;
                // 转30°
            case MOVE_STATE.STATE_TURN_THIRTY:
                {
                    // LateUpdate uses mTurnAngle to rotate the parent by the same angle once
                    // walking starts, and mNeedPlace tells it that this correction is pending.
                    mTurnAngle = 30;
                    mNeedPlace = true;

                    if (mTurnFlag == -1)    //向左
                    {
                        mCurrentTurnState = "golden_turn_30_left";
                        mCurrentTurnLength = mOwnerAnim[mCurrentTurnState].length;
                        mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                        mOwnerAnim[mCurrentTurnState].layer = 0;
                        mOwnerAnim.Play(mCurrentTurnState);
                    }
                    else
                    {
                        mCurrentTurnState = "golden_turn_30_right";
                        mCurrentTurnLength = mOwnerAnim[mCurrentTurnState].length;
                        mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                        mOwnerAnim[mCurrentTurnState].layer = 0;
                        mOwnerAnim.Play(mCurrentTurnState);
                    }
                }
                break;
            /************调整角度*************/
                case MOVE_STATE.STATE_TURN_PRO:
                {
                    // Idle plays while UpdateState rotates the parent by hand toward the target.
                    mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
                    mOwnerAnim["golden_stand_idle"].layer = 0;
                    mOwnerAnim.CrossFade("golden_stand_idle");

                }
                break;
            // 转180°
            case MOVE_STATE.STATE_TURN_BACK:
                {
                    // The rotation applied later in LateUpdate is 135 degrees, the value it
                    // matches for this state.
                    mTurnAngle = 135;
                    mNeedPlace = true;
                    if (mTurnFlag == -1)    //向左
                    {
                        mCurrentTurnState = "golden_turn_180_left";
                        mCurrentTurnLength = mOwnerAnim[mCurrentTurnState].length;
                        mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                        mOwnerAnim[mCurrentTurnState].layer = 0;
                        mOwnerAnim.Play(mCurrentTurnState);
                    }
                    else
                    {
                        mCurrentTurnState = "golden_turn_180_right";
                        mCurrentTurnLength = mOwnerAnim[mCurrentTurnState].length;
                        mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                        mOwnerAnim[mCurrentTurnState].layer = 0;
                        mOwnerAnim.Play(mCurrentTurnState);
                    }
                }
                break;

            case MOVE_STATE.STATE_TURN_SIXTY:
                {
                    mTurnAngle = 70;
                    mNeedPlace = true;
                    if (mTurnFlag == 1)    //向右
                    {
                        mCurrentTurnState = "golden_turn_70_right";
                        mCurrentTurnLength = mOwnerAnim[mCurrentTurnState].length;
                        mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                        mOwnerAnim[mCurrentTurnState].layer = 0;
                        mOwnerAnim.Play(mCurrentTurnState);
                    }
                    else
                    {
                        mCurrentTurnState = "golden_turn_70_left";
                        mCurrentTurnLength = mOwnerAnim[mCurrentTurnState].length;
                        mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                        mOwnerAnim[mCurrentTurnState].layer = 0;
                        mOwnerAnim.Play(mCurrentTurnState);
                    }
                }
                break;

            case MOVE_STATE.STATE_TURN_WALK:
                {
                    mOwnerAnim[mWalkAnim].wrapMode = WrapMode.Loop;
                    mOwnerAnim[mWalkAnim].layer = 0;
                    // The blend is used only when no turn clip ran first (mLastState is
                    // STATE_TURN). After a turn clip the walk starts with a hard Play.
                    if (mLastState == MOVE_STATE.STATE_TURN)
                    {
                        mOwnerAnim.CrossFade(mWalkAnim, 0.1f, PlayMode.StopSameLayer);
                    }
                    else
                    {
                        mOwnerAnim.Play(mWalkAnim, PlayMode.StopSameLayer);
                    }
                    
                }
                break;
            case MOVE_STATE.STATE_MOVE:
                {
                    // Marks the manager as moving again each time the move phase begins.
                    petManager.mIsMove = true;
                    mOwnerAnim[mMoveAnim].wrapMode = WrapMode.Loop;
                    mOwnerAnim[mMoveAnim].layer = 0;
                    mOwnerAnim.CrossFade(mMoveAnim, 0.1f, PlayMode.StopSameLayer);

                }
                break;
            case MOVE_STATE.STATE_TOENDMOVE:
                {
                    mOwnerAnim[mWalkAnim].wrapMode = WrapMode.Loop;
                    mOwnerAnim[mWalkAnim].layer = 0;
                    mOwnerAnim.CrossFade(mWalkAnim, GameDefines.runToWalkBlend, PlayMode.StopSameLayer);
                }
                break;
            case MOVE_STATE.STATE_ENDMOVE:
                {
                }
                break;
            default:
                break;

        }
        mCurState = state;
    }

    /// <summary>
    /// Returns true while moving. It returns false only in STATE_ENDMOVE, which Update turns into
    /// the end of the behaviour.
    /// </summary>
    public bool UpdateState(GameObject owner)
    {
        mStateTime += Time.deltaTime;
        switch (mCurState)
        {
            case MOVE_STATE.STATE_TURN_PRO:
               
                Vector3 cSourceTurn = (mParentTransform.rotation * Vector3.forward).normalized;
                Vector3 cNeedTurn = (mTargetLocation - mParentTransform.position).normalized;

                // Turns at 360 degrees per second, which is 6 degrees per frame at 60 fps.
                float turnAngle = 360 * Time.deltaTime;

                int tempflag ;
                if (Vector3.Cross(cSourceTurn, cNeedTurn).y > 0.0f)    
                {
                    tempflag = 1;
                }
                else
                {
                    tempflag = -1;
                }
                
                // Stops when the remaining angle is below the band plus this frame's step, or when
                // the side has flipped (overshoot). For example, a target 100 degrees off with
                // band 70 at 6 degrees per frame stops below 76. The rotation below still runs on
                // the frame that switches.
                if (Vector3.Angle(cSourceTurn, cNeedTurn) < (mCurrentProTurn + turnAngle) || tempflag != mTurnFlag)      //转过头时
                {
                    ChangeState(mNeedTurnState, owner);
                }
                mParentTransform.Rotate(0, turnAngle * mTurnFlag, 0);

                break;
            case MOVE_STATE.STATE_TURN_SIXTY:
                // The turn ends once the clip's length has elapsed. Setting mLastState makes
                // STATE_TURN_WALK start the walk with a hard Play.
                if (mStateTime > mCurrentTurnLength)
                {
                    mLastState = MOVE_STATE.STATE_TURN_SIXTY;
                    ChangeState(MOVE_STATE.STATE_TURN_WALK, owner);
                    return true;

                }
                break;
            case MOVE_STATE.STATE_TURN_THIRTY:
                if (mStateTime > mCurrentTurnLength)
                {
                    mLastState = MOVE_STATE.STATE_TURN_THIRTY;
                    ChangeState(MOVE_STATE.STATE_TURN_WALK, owner);
                    return true;
                }
                break;
            case MOVE_STATE.STATE_TURN_BACK:
                if (mStateTime > mCurrentTurnLength)
                {
                    ChangeState(MOVE_STATE.STATE_TURN_WALK, owner);
                    return true;
                }
                break;
            case MOVE_STATE.STATE_TURN:
                {
                    // Clearing the turn clip name keeps LateUpdate from recording the root bone
                    // during the pre-turn.
                    mCurrentTurnState = null;
                    Vector3 sourceTurn = (mParentTransform.rotation * Vector3.forward).normalized;
                    Vector3 needTurn = (mTargetLocation - mParentTransform.position).normalized;
                    float xx = Vector3.Angle(sourceTurn, needTurn);

                    if (Vector3.Cross(sourceTurn, needTurn).y > 0.0f)
                    {
                        mTurnFlag = 1;
                    }
                    else
                    {
                        mTurnFlag = -1;
                    }

                    // Picks a band by angle. For example, 50 degrees falls in the over-30 branch,
                    // so the parent pre-turns until about 30 degrees remain and then plays the
                    // 30-degree clip. At 30 degrees or less, band 0 rotates until aligned and then
                    // goes straight to walking.
                    if (xx > 135)
                    {
                        mCurrentProTurn = 135;
                        mLastState = MOVE_STATE.STATE_TURN_BACK;
                        mNeedTurnState = MOVE_STATE.STATE_TURN_BACK;
                        ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
                    }
                    else if (xx > 70)
                    {
                        mCurrentProTurn = 70;
                        mNeedTurnState = MOVE_STATE.STATE_TURN_SIXTY;
                        mLastState = MOVE_STATE.STATE_TURN_SIXTY;
                        ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
                    }
                    else if (xx > 30)
                    {
                        mCurrentProTurn = 30;
                        mNeedTurnState = MOVE_STATE.STATE_TURN_THIRTY;
                        mLastState = MOVE_STATE.STATE_TURN_THIRTY;
                        ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
                    }
                    else
                    {
                        mCurrentProTurn = 0;
                        mLastState = MOVE_STATE.STATE_TURN;
                        mNeedTurnState = MOVE_STATE.STATE_TURN_WALK;
                        ChangeState(MOVE_STATE.STATE_TURN_PRO, owner);
                    }

                }
                break;

            case MOVE_STATE.STATE_TURN_WALK:
                {
                    Vector3 walkSourceTurn = (mParentTransform.rotation * Vector3.forward).normalized;
                    Vector3 walkNeedTurn = (mTargetLocation - mParentTransform.position).normalized;
                    if (Vector3.Cross(walkSourceTurn, walkNeedTurn).y > 0.0f)
                    {
                        mTurnFlag = 1;
                    }
                    else
                    {
                        mTurnFlag = -1;
                    }

                    // Snaps the parent to face the target. It moves on when the angle before the
                    // snap was under 5 degrees, or after 0.2 s.
                    mParentTransform.LookAt(mTargetLocation);
                    if (Vector3.Angle(walkSourceTurn, walkNeedTurn) < 5 || mStateTime > 0.2f)
                    {
                        ChangeState(MOVE_STATE.STATE_MOVE, owner);
                        return true;
                    }
                }

                break;
            case MOVE_STATE.STATE_MOVE:
                {
                    // Zeroing y makes the angle test horizontal. The test uses the owner's
                    // forward, while the translation moves the parent.
                    Vector3 trans = mTargetLocation - mParentTransform.position;
                    Vector3 forward = (mOwnerTrans.rotation*Vector3.forward);
                    trans.y = 0;
                    forward.y = 0;

                    // Translate moves along the parent's local forward at 50 times speed per
                    // second.
                    mParentTransform.Translate(Vector3.forward * Time.deltaTime * 50 * mSpeed);
                    // Switches to the walk-out when within distanceToWalk, or when the target has
                    // fallen behind (more than 90 degrees off).
                    if (Vector3.Distance(mParentTransform.position, mTargetLocation) < GameDefines.distanceToWalk || Vector3.Angle(forward, trans)>90)
                    {
                        ChangeState(MOVE_STATE.STATE_TOENDMOVE, owner);
                        return true;
                    }
                   

                }
                break;
            case MOVE_STATE.STATE_TOENDMOVE:
                {
                    // Moves at walk speed until within distanceToEndMove or past the target.
                    mParentTransform.Translate(Vector3.forward * Time.deltaTime * 50 * GameDefines.walkSpeed);
                    
                    Vector3 trans = mTargetLocation - mParentTransform.position;
                    Vector3 forward = (mOwnerTrans.rotation * Vector3.forward);
                    trans.y = 0;
                    forward.y = 0;
                    if (Vector3.Distance(mParentTransform.position, mTargetLocation) < GameDefines.distanceToEndMove || Vector3.Angle(forward, trans) > 90)
                    {
                        ChangeState(MOVE_STATE.STATE_ENDMOVE, owner);
                        return true;
                    }
                }
                break;
            case MOVE_STATE.STATE_ENDMOVE:
                {
                    return false;
                }
            default:
                break;

        }

        return true;
    }

    /// <summary>
    /// Copies speed and clip names from the template and binds to the owner. The owner needs a
    /// parent transform and a child at Null/Bip01.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourMove newobj = new BehaviourMove();
       
        newobj.mSpeed = mSpeed;
        newobj.mRunAnim = mRunAnim;
        newobj.mWalkAnim = mWalkAnim;

        newobj.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
        newobj.mOwnerAnim = owner.animation;
        newobj.mOwnerTrans = owner.transform;
        newobj.mParentTransform = owner.transform.parent;
        newobj.mRootBone = owner.transform.Find("Null/Bip01");

        return newobj;
    }

    public void LoadXML(XmlElement element)
    {
        XmlNodeList xmlNodeList = element.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            XmlElement ele = xmlNodeList[i] as XmlElement;
            if (ele == null) continue;
            if (ele.Name == "Move")
            {
                // InvariantCulture makes "1.5" parse the same under any system locale.
                mSpeed = float.Parse(ele.GetAttribute("speed"), System.Globalization.CultureInfo.InvariantCulture);
            }

            if (ele.Name == "Animation")
            {
                mRunAnim = ele.GetAttribute("run");
                mWalkAnim = ele.GetAttribute("walk");
            }
        }
    }

    // 启动
    public void Start(GameObject owner)
    {
        // Reads the TargetPos component of the manager's current AI target object.
        posStandard = petManager.mAItargetObject.GetComponent<TargetPos>();

        petManager.mIsMove = true;
        petManager.mIsInIdle = true;

        // Any move way other than "run", including none given, selects walking. Either choice
        // overwrites the speed loaded from XML.
        if (mMoveWay == "run")
        {
            mMoveAnim = mRunAnim;
            mSpeed = GameDefines.runSpeed;
        }
        else
        {
            mMoveAnim = mWalkAnim;
            mSpeed = GameDefines.walkSpeed;
        }
      
      
        mTargetLocation = mCurrentLocation;
     
        // STATE_TURN computes mTurnFlag from mTargetLocation, so the target must be assigned
        // first.
        ChangeState(MOVE_STATE.STATE_TURN, owner);
        
        mLastStateName = petManager.MachineLastName;
        petManager.mCanLookAt = false;

        mHeight = mParentTransform.position.y;

        mNeedPlace = false;
    }


    /// <summary>
    /// With the start flag set, the behaviour ends as soon as no turn correction is pending,
    /// whatever UpdateState returned, and the flag is cleared. Otherwise it ends when UpdateState
    /// returns false.
    /// </summary>
    public bool Update(GameObject owner)
    {

        bool flag = UpdateState(owner);

        if (mIsStartState)
        {
            if (mNeedPlace == false)
            {
                mIsStartState = false;
                return false;
            }
        }
        else if (flag == false)
        {
            return false;
        }


        return true;
    }


    // 结束
    public void End(GameObject owner)
    {
        petManager.mIsMove = false;
    }

    public void LateUpdate(GameObject owner)
    {

        // While a turn clip plays, records the root bone's world position each frame. The last
        // recorded value is the bone position just before the walk takes over.
        if (mCurrentTurnState != null && mOwnerAnim.IsPlaying(mCurrentTurnState))
        {
            mRootPosition = mRootBone.position;
        }
        else if (mNeedPlace && mOwnerAnim.IsPlaying(mWalkAnim))
        {

            mNeedPlace = false;

            // Any mTurnAngle other than 70 or 135 applies 30 degrees.
            if (mTurnAngle == 70)
            {
                mParentTransform.Rotate(0, 70 * mTurnFlag, 0);
            }
            else if (mTurnAngle == 135)
            {
                mParentTransform.Rotate(0, 135 * mTurnFlag, 0);
            }
            else
            {
                mParentTransform.Rotate(0, 30 * mTurnFlag, 0);
            }

            // Shifts the parent by the opposite of the root bone's horizontal drift since the last
            // recorded frame. If the drift exceeds Pos_Limit, the shift is skipped but the
            // rotation above stays.
            Vector3 bonePosDiff = mRootBone.position - mRootPosition;
            bonePosDiff.y = 0;

            if (Vector3.Magnitude(bonePosDiff) > DogsGameDefines.Pos_Limit)
            {
                return;
            }
            mParentTransform.position = mParentTransform.position - bonePosDiff;

        }

        
        mFrameCount++;
        // The counter exceeds 5 every sixth frame. On that frame x and z rotation are zeroed and
        // only the yaw is kept.
        if (mFrameCount > 5)
        {
            mFrameCount = 0;

            Vector3 temp = new Vector3(0, mParentTransform.rotation.eulerAngles.y, 0);

            mParentTransform.eulerAngles = temp;

        }

    }

    public void SetPathInfo(bool flag)
    {

    }

    public void SetStartInfo(bool flag) 
    {
        // Read by Update; while true, the behaviour ends as soon as no turn correction is pending.
        mIsStartState = flag;
    }

    public void SendMessage(StateMessageData data)
    {

    }
}
