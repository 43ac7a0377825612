/*
 * Makes a pet jump up onto a furniture target point, turn around there and then finish, as a
 * behaviour run through Start, repeated Update calls and LateUpdate. Start saves the starting
 * position into petManager.mJumpDownPoint for the later jump down, sets IsInJump and faces the
 * parent toward the target. Update walks the states adjust, up, turn and idle. The up state fades
 * the shadow out while gliding the parent to the target, and entering the turn hides the shadow.
 * LateUpdate flips the parent 180 degrees once the idle clip plays and sets mLeave, so the next
 * Update returns false.
 */
using UnityEngine; 
using System.Xml;

public class BehaviourJumpUp : BehaviourInterface
{
    STATE_JUMP mCurState; //跳跃当前状态

    Vector3 mTargetPosition; //目的地

    Vector3 mCurrentPotion;

    public AllPetManager petManager;

    public Animation mOwnerAnim;	//动画

    public Transform mRootBone;  //Bip01

    public Transform mOwnerTrans;    //GameObject 自身

    public Transform mParentTrans;   //父物体

    float mAnimTime;        //动画时间

    /// <summary>
    /// Set by LateUpdate after the 180-degree flip; the idle state reads it, clears it and then
    /// ends the behaviour.
    /// </summary>
    bool mLeave;

    bool mDisplace;         //转身后需要调整朝向

    public Collider mCollider;  //父物体碰撞体

    bool mIsStartState;     //开始状态

    Color shadowColor;      //阴影颜色

    /// <summary>
    /// Resets mAnimTime so every clip-length check counts from the switch, sets up the entered
    /// state and then records it.
    /// </summary>
    public void ChangeState(STATE_JUMP state)  
    {
        mAnimTime = 0;
        switch (state)
        {
            case STATE_JUMP.STATE_IDLE:
                {
                    //待机
                    mOwnerAnim["golden_stand_idle"].layer = 0;
                    mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
                    mOwnerAnim.Play("golden_stand_idle");
                }
                break;
            case STATE_JUMP.STATE_ADJUST:
                {
                    //调整状态朝向
                    Vector3 temp = new Vector3(mTargetPosition.x, mParentTrans.position.y, mTargetPosition.z);

                    // Height is taken from the parent, so the turn is about the vertical axis
                    // only.
                    mParentTrans.LookAt(temp);
                }
                break;
            case STATE_JUMP.STATE_UP:
                {
                    //跳跃
                    mOwnerAnim["golden_play_jumpup"].layer = 0;
                    mOwnerAnim["golden_play_jumpup"].wrapMode = WrapMode.Once;
                    // The clip plays at 0.8 speed, but UpdateState compares elapsed time with the
                    // clip's unscaled length, so the up state ends after about 80% of the clip has
                    // played.
                    mOwnerAnim["golden_play_jumpup"].speed = 0.8f;
                    mOwnerAnim.Play("golden_play_jumpup");
                }
                break;
            case STATE_JUMP.STATE_DOWN:
                {
                    mOwnerAnim["golden_play_jumpdown"].layer = 0;
                    mOwnerAnim["golden_play_jumpdown"].wrapMode = WrapMode.Once;
                    mOwnerAnim.Play("golden_play_jumpdown");
                    
                }
                break;
            case STATE_JUMP.STATE_TURN:
                {
                    //转身
                    shadowColor.a = 0f;
                    petManager.mShadowMaterial.color = shadowColor;
                    // Tells LateUpdate to flip the parent once the idle clip starts after this
                    // turn.
                    mDisplace = true;
                    mOwnerAnim["golden_stand_turnback_left"].layer = 0;
                    mOwnerAnim["golden_stand_turnback_left"].wrapMode = WrapMode.Once;
                    mOwnerAnim.Play("golden_stand_turnback_left");
                }
                break;
            default:
                break;
        }

        mCurState = state;
    }

    public bool UpdateState()  //更新状态状态
    {
        mAnimTime += Time.deltaTime;

        switch (mCurState)
        {
            case STATE_JUMP.STATE_IDLE:
                {
                    if (mLeave)
                    {
                        mLeave = false;
                        return false;
                    }
                    
                }
                break;
            case STATE_JUMP.STATE_ADJUST:
                {
                    // Adjust lasts one update, because the facing was set on entry.
                    ChangeState(STATE_JUMP.STATE_UP);
                }
                break;
            case STATE_JUMP.STATE_UP:
                {
                    // Fades toward transparent by 5% of the remaining alpha per frame: 1 becomes
                    // 0.95, then 0.9025.
                    shadowColor.a = Mathf.Lerp(shadowColor.a, 0f, 0.05f);
                    petManager.mShadowMaterial.color = shadowColor;

                    // Checked before the glide, so the frame that passes the clip length turns the
                    // collider back on and starts the turn without moving the parent.
                    if (mAnimTime > mOwnerAnim["golden_play_jumpup"].length)
                    {
                        mCollider.enabled = true;

                        ChangeState(STATE_JUMP.STATE_TURN);

                        mTargetPosition = mCurrentPotion;
                        // Returning true keeps the behaviour running through the turn and idle
                        // states.
                        return true;                        
                    }

                    if (mAnimTime > 0.3)
                    {
                        if (mCollider.enabled)
                        {
                            mCollider.enabled = false;
                        }
                        // Disables the parent's collider by a direct lookup every frame, alongside
                        // the cached mCollider.
                        mParentTrans.gameObject.collider.enabled = false;

                        // Velocity is rebuilt every frame, so SmoothDamp keeps no speed between
                        // frames; each step depends only on the remaining distance and the 0.05
                        // smooth time.
                        Vector3 velocity = new Vector3(0f, 0.01f, 0f);
                        mParentTrans.position = Vector3.SmoothDamp(mParentTrans.position, mTargetPosition, ref velocity, 0.05f);
                    }
                }
                break;
            case STATE_JUMP.STATE_TURN:
                {
                    if (mAnimTime > mOwnerAnim["golden_stand_turnback_left"].length)
                    {
                        ChangeState(STATE_JUMP.STATE_IDLE);
                    }
                }
                break;
            default:
                break;
        }


        return true;
    }

    public BehaviourInterface Create(GameObject owner)
    {
        // Returns a new instance; the owner must have a parent, because its transform and collider
        // are read without a check.
        BehaviourJumpUp newobj = new BehaviourJumpUp();

        newobj.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
        newobj.mOwnerAnim = owner.animation;
        newobj.mOwnerTrans = owner.transform;
        newobj.mRootBone = owner.transform.Find("Null/Bip01");
        newobj.mParentTrans = owner.transform.parent;
        newobj.mCollider = owner.transform.parent.gameObject.collider;


        return newobj;
    }

    // 加载动作参数
    public void LoadXML(XmlElement element)
    {
     
    }

    // 启动
    public void Start(GameObject owner)
    {

        mCurrentPotion = mOwnerTrans.position;
        // Target comes from the pet manager's furniture interaction info, and its height is used
        // as given, unlike the fixed landing height of the jump down.
        mTargetPosition = petManager.mFurniInterInfo.target_point;
    
        mOwnerAnim["golden_stand_idle"].layer = 0;
        mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
        mOwnerAnim.CrossFade("golden_stand_idle");
        
        ChangeState(STATE_JUMP.STATE_ADJUST);

        // Saves where the pet stood so BehaviourJumpDown.Start can use it as the landing point.
        petManager.mJumpDownPoint = mCurrentPotion;
        shadowColor = petManager.mShadowMaterial.color;
        // Stays true after this behaviour ends; BehaviourJumpDown.End clears it.
        petManager.IsInJump = true;
    }


    public bool Update(GameObject owner)
    {
        
        if (UpdateState() == false)
        {
            return false;
        }

        return true;
    }


    // 结束
    public void End(GameObject owner)
    {
      
    }


    public void LateUpdate(GameObject owner)
    {
        // Idle playing while mDisplace is set means the turn clip has finished and the turn state
        // switched to idle, so the parent is flipped once and mLeave ends the behaviour on the
        // next update.
        if (mDisplace && mOwnerAnim.IsPlaying("golden_stand_idle"))
        {
            mParentTrans.Rotate(0f, 180f, 0f);
            mDisplace = false;
            mLeave = true;
        }
    }

    public void SetVales(InstructionData data) //几种运动方式
    {
       
    }
    public void SetPathInfo(bool flag)
    {

    }

    public void SetStartInfo(bool flag)
    {
        mIsStartState = flag;
    }

    public void SendMessage(StateMessageData data)
    {

    }
}
