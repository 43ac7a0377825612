/*
 * Behaviour that turns the pet's parent transform toward the friend's dog and plays a configured
 * list of animation cells one after another, holding each for its clip length times its loop
 * count. Start clears the idle and look-at flags on AllPetManager, aims the parent, loads the list
 * and plays the first cell. Update adds frame time and advances to the next cell when the current
 * span is used up, returning false after the last one. Create builds a fresh instance bound to the
 * owner's components, and End restores look-at.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// 和好友的狗互动: 面向对方, 按 FriendDogActionConfig 中互动名(mFriendInteractName)的动画列表依次播放
/// </summary>
public class BehaviourInteractDog : BehaviourInterface
{
    AllPetManager petManager;
    Animation mOwnerAnim;
    Transform mParentTransform;

    ArrayList mAnimList;        //AnimationCell 列表
    int mAnimIndex;             //当前动画
    float mAnimTime;            //当前动画已播放时间
    float mAnimLength;          //当前动画总时长(含循环)
    bool mIsStartState;

    public void LoadXML(XmlElement element)
    {
    }

    public void Start(GameObject owner)
    {
        petManager.mIsInIdle = false;
        petManager.mCanLookAt = false;
        if (petManager.mFriendTargDog != null)
        {
            Vector3 target = petManager.mFriendTargDog.transform.position;
            // Keeping the parent's own height makes LookAt turn only about the vertical axis, so
            // the dog does not tilt toward a target above or below it.
            target.y = mParentTransform.position.y;
            mParentTransform.LookAt(target);
        }
        mAnimList = FriendDogActionConfig.GetActionList(petManager.mFriendInteractName);
        // Starting at -1 lets the increment in PlayNextAnim land on index 0.
        mAnimIndex = -1;
        PlayNextAnim();
    }

    private bool PlayNextAnim()
    {
        mAnimIndex++;
        mAnimTime = 0;
        // A null list, when no config exists for the interact name, or running past the last cell
        // returns false, which Update passes on to end the behaviour.
        if (mAnimList == null || mAnimIndex >= mAnimList.Count)
            return false;
        FriendDogActionConfig.AnimationCell cell = (FriendDogActionConfig.AnimationCell)mAnimList[mAnimIndex];
        // A loop count below 1 is raised to 1; e.g. a 1.5 s clip with loopTime 3 gives a 4.5 s
        // span, and the clip is set to Loop so it repeats through that span.
        mAnimLength = mOwnerAnim[cell.animationName].length * Mathf.Max(1, cell.loopTime);
        mOwnerAnim[cell.animationName].wrapMode = WrapMode.Loop;
        mOwnerAnim[cell.animationName].layer = 0;
        mOwnerAnim.CrossFade(cell.animationName, 0.1f, PlayMode.StopSameLayer);
        return true;
    }

    public bool Update(GameObject owner)
    {
        if (mIsStartState)
            return false;
        if (petManager.mIsLeaveFriendInteract)
            return false;
        mAnimTime += Time.deltaTime;
        // If no cell was ever played, a fresh instance's mAnimLength is 0, so the first Update
        // calls PlayNextAnim, which returns false.
        if (mAnimTime >= mAnimLength)
        {
            return PlayNextAnim();
        }
        return true;
    }

    public void LateUpdate(GameObject owner)
    {
    }

    public void End(GameObject owner)
    {
        petManager.mCanLookAt = true;
        mAnimList = null;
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
        BehaviourInteractDog newobj = new BehaviourInteractDog();
        newobj.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
        newobj.mOwnerAnim = owner.animation;
        newobj.mParentTransform = owner.transform.parent;
        return newobj;
    }
}
