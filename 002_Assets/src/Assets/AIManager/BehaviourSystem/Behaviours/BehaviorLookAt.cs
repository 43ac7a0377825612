/*
 * Runs a short look-at sequence for the owner through four states. LOOK puts the pet manager into
 * look-at mode, CALL loops a configured pose for a set number of loops, WAIT pauses, and EXIT
 * returns the manager to free and waits for the look-at effect to fade. LoadXML fills a template
 * with the pose name and loop count, and Create copies them into a new instance bound to an owner.
 * Start enters LOOK, then Update advances the states each frame until it returns false.
 */
using UnityEngine;
using System.Xml;

/*****************物件之间的注视行为******************************************/
public class BehaviourLookAt : BehaviourInterface
{
    public enum LOOKATSTATE
    {
        LOOK = 0,
        CALL,
        WAIT,
        EXIT
    };

    public AllPetManager petManager;       //当前物体的控制器
    public Animation mOwnerAnim;	        //动画

    public Transform mRootBone;     //动画根节点
    public Transform mOwnerTrans;    //GameObject 自身

    float mTimeCounter; //计时器

    public string mAnimPose; //播放何种Pose

    public int mAnimLoopTime; //循环次数

    float mAnimLength;  //长度

    LOOKATSTATE mCurState;  //当前状态

    bool mIsStartState;     //开始停止

    /// <summary>
    /// Resets the timer on every transition, so each state measures its time from its own entry.
    /// </summary>
    public void ChangeState(LOOKATSTATE state)
    {
        mTimeCounter = 0;

        switch (state)
        {
            case LOOKATSTATE.LOOK:
                {
                    petManager.ChangeLookAtState(AllPetManager.LOOKAT_STATE.STATE_LOOKAT);
                }
                break;
            case LOOKATSTATE.CALL:
                {
                    mTimeCounter = 0.0f;

                    // CALL lasts the pose length times the loop count; for example, a 1.5 s pose
                    // with looptime 3 gives 4.5 s.
                    mAnimLength = mOwnerAnim[mAnimPose].length * mAnimLoopTime;

                    mOwnerAnim[mAnimPose].layer = 1;
                    mOwnerAnim[mAnimPose].wrapMode = WrapMode.Loop;
                    mOwnerAnim.Play(mAnimPose);
                }
                break;
            case LOOKATSTATE.WAIT:
                {
                }
                break;
            case LOOKATSTATE.EXIT:
                {
                    mOwnerAnim.Stop(mAnimPose);
                    petManager.ChangeLookAtState(AllPetManager.LOOKAT_STATE.STATE_FREE);
                }
                break;
            default:
                break;
        }

        mCurState = state;

    }


    /// <summary>
    /// Returns true while the sequence is running. It returns false when the start flag is set, or
    /// in EXIT once the effect has dropped to zero.
    /// </summary>
    public bool UpdateState()
    {
        if (mIsStartState == true)
        {
            return false;
        }

        switch (mCurState)
        {
            case LOOKATSTATE.LOOK:
                {
                    mTimeCounter += Time.deltaTime;
                    // Both conditions are needed: more than 2 s in LOOK, and a look-at effect that
                    // has reached 1.0.
                    if (petManager.mLookAtManager.effect >= 1.0f && mTimeCounter > 2.0f)
                    {
                        ChangeState(LOOKATSTATE.CALL);
                    }
                }
                break;
            case LOOKATSTATE.CALL:
                {
                    mTimeCounter += Time.deltaTime;

                    if (mAnimLength <= mTimeCounter)
                    {
                        mOwnerAnim.Stop(mAnimPose);
                        ChangeState(LOOKATSTATE.WAIT);
                    }
                }
                break;
            case LOOKATSTATE.WAIT:
                {
                    mTimeCounter += Time.deltaTime;
                    if (mTimeCounter > 2.0f)
                    {
                        ChangeState(LOOKATSTATE.EXIT);
                    }
                }
                break;
            case LOOKATSTATE.EXIT:
                {
                    // EXIT holds until the effect has faded to 0 or below, and only then reports
                    // the end.
                    if (petManager.mLookAtManager.effect <= 0.0f)
                    {
                        return false;
                    }
                }
                break;
            default:
                break;
        }


        return true;
    }

    /// <summary>
    /// Only the pose and loop count come from the template; everything else is read from the owner.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourLookAt newobj = new BehaviourLookAt();

        newobj.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
        newobj.mOwnerAnim = owner.animation;
        newobj.mOwnerTrans = owner.transform;
        newobj.mAnimPose = mAnimPose;
        newobj.mAnimLoopTime = mAnimLoopTime;
      
        return newobj;
    }

    // 加载动作参数
    public void LoadXML(XmlElement element)
    {
        XmlNodeList xmlNodeList = element.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            XmlElement ele = xmlNodeList[i] as XmlElement;
            if (ele != null && ele.Name == "animation")
            {
                mAnimPose = ele.GetAttribute("name");
                // int.Parse throws if looptime is missing or not an integer. If there are several
                // animation children, the last one wins.
                mAnimLoopTime = int.Parse(ele.GetAttribute("looptime"));
            }
        }
    }

    // 启动
    public void Start(GameObject owner)
    {
     
        ChangeState(LOOKATSTATE.LOOK);
     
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
        // Runs whichever state the sequence stopped in, so the pose stops looping and the manager
        // is always freed.
        mOwnerAnim[mAnimPose].wrapMode = WrapMode.Once;
        petManager.ChangeLookAtState(AllPetManager.LOOKAT_STATE.STATE_FREE);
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
        // While this is true, UpdateState returns false at once and no state advances.
        mIsStartState = flag;
    }

    public void SendMessage(StateMessageData data)
    {

    }
}
