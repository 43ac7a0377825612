/*
 * Moves a pet back down from a raised spot to a saved floor point, as a behaviour run through
 * Start, repeated Update calls and End. Create builds a fresh instance tied to the owner's pet
 * manager, animation, transforms and parent collider, and Start must run before Update. Start
 * reads the target from petManager.mJumpDownPoint, faces the parent toward it and enters the
 * adjust state. Each Update advances the state machine by the frame time: it plays the jump-down
 * clip, fades the shadow in and glides the parent to the target. A false return ends the jump, and
 * End restores full shadow opacity and clears IsInJump.
 */
using UnityEngine; 
using System.Xml;

public class BehaviourJumpDown : BehaviourInterface
{
    STATE_JUMP mCurState;   //下台阶跳跃当前状态
    Vector3 mTargetPosition;    //下台阶目标点
    Vector3 mCurrentPotion;

    public AllPetManager petManager;
    public Animation mOwnerAnim;	//动画
    public Transform mRootBone;  //Bip01
    public Transform mOwnerTrans;    //GameObject 自身
    public Transform mParentTrans;   //父物体

    float mAnimTime;        //动画时间
    bool mLeave;            //经过
    Collider mCollider;     //父物体碰撞体
    bool mIsStartState;     //开始状态
    Color shadowColor;      //阴影颜色

    /// <summary>
    /// Resets mAnimTime so every clip-length check counts from the switch, sets up the entered
    /// state and then records it; states without a case are still recorded.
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
                    // Keeps the parent's own height so LookAt only turns it about the vertical
                    // axis instead of tilting it toward a lower target.
                    Vector3 temp = new Vector3(mTargetPosition.x, mParentTrans.position.y, mTargetPosition.z);

                    mParentTrans.LookAt(temp);
                }
                break;
            case STATE_JUMP.STATE_DOWN:
                {
                    mOwnerAnim["golden_play_jumpdown"].layer = 0;
                    mOwnerAnim["golden_play_jumpdown"].wrapMode = WrapMode.Once;
                    mOwnerAnim.Play("golden_play_jumpdown");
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
                    // Adjust lasts one update: the facing was already set on entry, so the next
                    // frame starts the jump-down clip.
                    ChangeState(STATE_JUMP.STATE_DOWN);
                }
                break;
            case STATE_JUMP.STATE_DOWN:
                {
                    // Moves alpha 5% of the remaining gap toward opaque per frame, so the fade
                    // depends on frame rate; from 0 it goes to 0.05, then 0.0975.
                    shadowColor.a = Mathf.Lerp(shadowColor.a, 1f, 0.05f);
                    petManager.mShadowMaterial.color = shadowColor;

                    // This check comes before the movement step, so the frame that passes the clip
                    // length re-enables the collider and ends the behaviour without moving the
                    // parent again.
                    if (mAnimTime > mOwnerAnim["golden_play_jumpdown"].length)
                    {
                        mCollider.enabled = true;
                        return false;
                    }

                    // For the first 0.3 seconds the parent stays put while the clip starts; after
                    // that the collider is off and the parent glides.
                    if (mAnimTime > 0.3)
                    {
                        if (mCollider.enabled)
                        {
                            mCollider.enabled = false;
                        }

                        // Velocity is rebuilt every frame, so SmoothDamp carries no speed between
                        // frames and each step depends only on the remaining distance and the 0.05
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
        // Returns a new instance instead of setting up this one; the owner must have a parent,
        // because its transform and collider are read without a check.
        BehaviourJumpDown newobj = new BehaviourJumpDown();

        newobj.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
        newobj.mOwnerAnim = owner.animation;
        newobj.mOwnerTrans = owner.transform;
        newobj.mRootBone = owner.transform.Find("Null/Bip01");
        newobj.mParentTrans = owner.transform.parent;
        newobj.mCollider = owner.transform.parent.gameObject.collider;
     

        return newobj;
    }

    public void LoadXML(XmlElement element)
    {
    }

    public void Start(GameObject owner)
    {

        mCurrentPotion = mOwnerTrans.position; //当前坐标
     
        
        // This is the point BehaviourJumpUp.Start saved; its height is forced to 0.04 so the
        // landing height is fixed whatever height was stored.
        mTargetPosition = petManager.mJumpDownPoint;
        mTargetPosition.y = 0.04f;

        mOwnerAnim["golden_stand_idle"].layer = 0;
        mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
        mOwnerAnim.CrossFade("golden_stand_idle");
        
        ChangeState(STATE_JUMP.STATE_ADJUST);

        // Base colour for the fade; later steps change only its alpha and write it back to the
        // shared shadow material.
        shadowColor = petManager.mShadowMaterial.color;
    }


    public bool Update(GameObject owner)
    {


        // A false result from the state machine tells the caller the jump is over.
        if (UpdateState() == false)
        {
            return false;
        }

        return true;
    }


    public void End(GameObject owner)
    {
        // Forces full opacity in case the lerp in the down state had not reached 1 yet, and clears
        // the flag that BehaviourJumpUp.Start sets.
        shadowColor.a = 1f;
        petManager.mShadowMaterial.color = shadowColor;
        petManager.IsInJump = false;
    }


    public void LateUpdate(GameObject owner)
    {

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
