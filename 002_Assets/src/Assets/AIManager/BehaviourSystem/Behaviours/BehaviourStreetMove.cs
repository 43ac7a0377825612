/*
 * Behaviour that moves the pet's parent transform in a straight line on the ground plane to the
 * AllPetManager street target, playing a looping run or walk clip chosen through SetVales. LoadXML
 * reads the clip names into a template instance, and Create copies them into a new instance bound
 * to the owner's manager, animation and parent. Start picks the speed and clip, faces the target
 * and sets the move flag. Update steps toward the target each frame and returns false on arrival,
 * and End clears the move flag and restores look-at.
 */
using UnityEngine;
using System.Xml;

/// <summary>
/// 街道上的移动: 沿直线(街道方向)跑或走到目标点(mStreetDogTargetPosi), 到达后结束
/// </summary>
public class BehaviourStreetMove : BehaviourInterface
{
    string mRunAnim;
    string mWalkAnim;

    string mMoveAnim;
    string mMoveWay;
    float mCurSpeed;
    Vector3 mTargetLocation;
    bool mIsStartState;

    AllPetManager petManager;
    Animation mOwnerAnim;
    Transform mParentTransform;

    public void LoadXML(XmlElement element)
    {
        XmlNodeList xmlNodeList = element.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            XmlElement ele = xmlNodeList[i] as XmlElement;
            if (ele == null)
                continue;
            if (ele.Name == "Animation")
            {
                // If several Animation children exist, the last one wins; a missing attribute
                // gives an empty string, which Start treats as no clip to play.
                mRunAnim = ele.GetAttribute("run");
                mWalkAnim = ele.GetAttribute("walk");
            }
        }
    }

    // 跑或走("run"/"walk")
    public void SetVales(InstructionData data)
    {
        if (data == null)
            return;
        for (int i = 0; i < data.datas.Count; i++)
        {
            if (data.datas[i] is string)
            {
                // The last string in the data list wins, and non-string entries are ignored.
                mMoveWay = (string)data.datas[i];
            }
        }
    }

    public void Start(GameObject owner)
    {
        mTargetLocation = petManager.mStreetDogTargetPosi;
        // The target's height is replaced by the parent's current height, so both the move and the
        // LookAt stay horizontal.
        mTargetLocation.y = mParentTransform.position.y;
        // Any value other than "walk", including null when SetVales never received a string,
        // selects running.
        if (mMoveWay == "walk")
        {
            mMoveAnim = mWalkAnim;
            mCurSpeed = GameDefines.walkSpeed;
        }
        else
        {
            mMoveAnim = mRunAnim;
            mCurSpeed = GameDefines.runSpeed;
        }
        petManager.mIsMove = true;
        petManager.mCanLookAt = false;
        mParentTransform.LookAt(mTargetLocation);
        if (!string.IsNullOrEmpty(mMoveAnim))
        {
            mOwnerAnim[mMoveAnim].wrapMode = WrapMode.Loop;
            mOwnerAnim[mMoveAnim].layer = 0;
            mOwnerAnim.CrossFade(mMoveAnim, 0.1f, PlayMode.StopSameLayer);
        }
    }

    public bool Update(GameObject owner)
    {
        if (mIsStartState)
            return false;
        Vector3 trans = mTargetLocation - mParentTransform.position;
        trans.y = 0;
        // Speed is scaled by 50 per second; e.g. if runSpeed were 0.1, a 0.02 s frame gives a step
        // of 0.1 units.
        float step = Time.deltaTime * 50 * mCurSpeed;
        // Snapping once the remaining distance fits within one step stops the pet from
        // overshooting and bouncing around the target, and the distanceToEndMove threshold can end
        // the move earlier.
        if (trans.magnitude <= step || trans.magnitude < GameDefines.distanceToEndMove)
        {
            // The pet lands on the target's x and z but keeps its current height.
            mParentTransform.position = new Vector3(mTargetLocation.x, mParentTransform.position.y, mTargetLocation.z);
            return false;
        }
        mParentTransform.position = mParentTransform.position + trans.normalized * step;
        return true;
    }

    public void LateUpdate(GameObject owner)
    {
    }

    public void End(GameObject owner)
    {
        petManager.mIsMove = false;
        petManager.mCanLookAt = true;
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

    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourStreetMove newobj = new BehaviourStreetMove();
        newobj.mRunAnim = mRunAnim;
        newobj.mWalkAnim = mWalkAnim;
        newobj.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
        newobj.mOwnerAnim = owner.animation;
        newobj.mParentTransform = owner.transform.parent;
        return newobj;
    }
}
