/*
 * State-machine behaviour that loops an idle clip while turning the dog's parent toward the
 * friend's dog. A template instance is configured by LoadXML and copied per dog by Create. Create
 * also fetches the owner's AllPetManager, Animation and parent transform, which Start, Update and
 * End use without null checks. Update returns false while the flag from SetStartInfo is set, or
 * once the dog has left the interaction, and true otherwise.
 */
using UnityEngine;
using System.Xml;

/// <summary>
/// 好友家的狗在一起: 转向对方的狗, 站着等待互动, 离开互动(mIsLeaveFriendInteract)时结束
/// </summary>
public class BehaviourFriendDog : BehaviourInterface
{
    string mIdleAnim = "golden_stand_idle";
    float mTurnSpeed = 180.0f;     //每秒转的角度

    AllPetManager petManager;
    Animation mOwnerAnim;
    Transform mParentTransform;
    bool mIsStartState;

    public void LoadXML(XmlElement element)
    {
        XmlNodeList xmlNodeList = element.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            XmlElement ele = xmlNodeList[i] as XmlElement;
            if (ele == null)
                continue;
            // Only a non-empty name attribute on an Animation child replaces the default clip;
            // other elements are skipped.
            if (ele.Name == "Animation" && ele.GetAttribute("name") != string.Empty)
            {
                mIdleAnim = ele.GetAttribute("name");
            }
        }
    }

    public void Start(GameObject owner)
    {
        petManager.mIsInIdle = true;
        mOwnerAnim[mIdleAnim].wrapMode = WrapMode.Loop;
        mOwnerAnim[mIdleAnim].layer = 0;
        mOwnerAnim.CrossFade(mIdleAnim, 0.1f, PlayMode.StopSameLayer);
    }

    public bool Update(GameObject owner)
    {
        if (mIsStartState)
            return false;
        // Both flags are needed: leaving alone does not end the state while mIsInFriendInteract is
        // still true.
        if (petManager.mIsLeaveFriendInteract && !petManager.mIsInFriendInteract)
            return false;
        if (petManager.mFriendTargDog != null)
        {
            Vector3 forward = (mParentTransform.rotation * Vector3.forward);
            Vector3 need = petManager.mFriendTargDog.transform.position - mParentTransform.position;
            // Heights are zeroed so only the horizontal angle counts.
            forward.y = 0;
            need.y = 0;
            float angle = Vector3.Angle(forward, need);
            // Turning stops within 1 degree. Each frame turns at most 180 degrees per second and
            // never past the target; 90 degrees off at 0.02 s per frame turns 3.6 degrees. The
            // sign of the cross product's y picks the direction.
            if (angle > 1.0f)
            {
                float turn = Mathf.Min(angle, mTurnSpeed * Time.deltaTime);
                mParentTransform.Rotate(0, Vector3.Cross(forward, need).y > 0 ? turn : -turn, 0);
            }
        }
        return true;
    }

    public void LateUpdate(GameObject owner)
    {
    }

    public void End(GameObject owner)
    {
        petManager.mIsInIdle = false;
    }

    public void SetVales(InstructionData data)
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

    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourFriendDog newobj = new BehaviourFriendDog();
        newobj.mIdleAnim = mIdleAnim;
        newobj.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
        newobj.mOwnerAnim = owner.animation;
        // The parent is the object rotated, so the owner needs one.
        newobj.mParentTransform = owner.transform.parent;
        return newobj;
    }
}
