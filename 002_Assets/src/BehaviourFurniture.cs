/*
 * Plays randomly chosen groups of animations on the owner, one clip after another. LoadXML builds
 * a list of groups, one group of AnimDes entries per AnimationList element, and reads a repeat
 * setting. Create shares those groups with the new instance and caches the owner's components.
 * Start reads a target point and enters PLAY, which picks a random group and plays its first clip.
 * Each Update then advances through the group once a clip has run its length times its loop count.
 * At the end of a group, the behaviour either finishes or picks another group, depending on
 * mPlayTime.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Xml;

public class BehaviourFurniture : BehaviourInterface
{
	public enum INTERACT_STATE
	{
		ADJUST = 0,      //调整到指定朝向
		PLAY = 1         //播放动作组
	}; 	
	
	/// <summary>
	/// Each element is an ArrayList of AnimDes. Create hands the same list object to every
	/// instance.
	/// </summary>
	public ArrayList mAnimationList;
	
	public INTERACT_STATE mCurState = INTERACT_STATE.ADJUST;
	
	public Vector3 mTargetPosition;
    public int mCurrentIndex;
    public int mCurrentCount;

    public int mPlayListIndex;          //播放动作组索引
    public ArrayList mCurrentAnimationList;        //播放的动作组
    public float mTime;            //计时
    public int mPlayTime;          //循环播放的次数
    
    public AllPetManager petManager;
    
    public Animation mOwnerAnim;
	public Transform mRootBone;
	public Transform mOwnerTrans;
    public Transform mParentTrans;
    public bool mIsStartState;
	
	#region 加载XML
	public void LoadXML(XmlElement element)
	{
		mAnimationList = new ArrayList();
        // Only the value 1 is tested. With 1 the behaviour ends after one group, and any other
        // value keeps picking new groups.
        mPlayTime = int.Parse(element.GetAttribute("time"));
        XmlNodeList subNodes = element.ChildNodes;
        for (int j = 0; j < subNodes.Count; j++)
        {
            XmlElement xe2 = subNodes[j] as XmlElement;
            if (xe2 != null && xe2.Name == "AnimationList")
            {
                // Each AnimationList child adds one group, in document order.
                LoadAnimList(xe2);
            }
        }
	}

    public void LoadAnimList(XmlElement element)
    {
        XmlNodeList subNodes = element.ChildNodes;
        ArrayList list = new ArrayList();
        for (int j = 0; j < subNodes.Count; j++)
        {
            XmlElement xe = subNodes[j] as XmlElement;
            if (xe != null && xe.Name == "animation")
            {
                AnimDes ad = new AnimDes();
                ad.Name = xe.GetAttribute("name");
                ad.LoopTime = int.Parse(xe.GetAttribute("looptime"));
                list.Add(ad);
            }
        }

        mAnimationList.Add(list);
    }
	#endregion
		
	public void Start(GameObject owner)
	{
        // petManager comes from the owner's AllPetManager component, looked up in Create.
        mTargetPosition = petManager.mFurniInterInfo.target_point;
        ChangeState(INTERACT_STATE.PLAY);
	}
	
	public bool Update(GameObject owner)
	{
		if(!UpdateState())
		{
			return false;
		}
		return true;
	}
	
	public void LateUpdate(GameObject owner)
	{
		
	}
	
	public void End(GameObject owner)
	{
        // Both indexes are left at -1, so PLAY must run again through ChangeState before Update
        // reads them.
        mCurrentIndex = -1;
        mCurrentCount = -1;
        mTime = 0;
    }
	
	public void SendMessage(StateMessageData data)
	{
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

	#region 状态信息
	public void ChangeState(INTERACT_STATE state)
	{
		switch(state)
		{
        case INTERACT_STATE.ADJUST:
            // The target's height is replaced by the parent's own height, so LookAt only turns it
            // about the vertical axis. For example, target (5,0,3) with parent y 1 gives a look
            // point of (5,1,3).
            Vector3 temp = new Vector3(mTargetPosition.x, mParentTrans.position.y, mTargetPosition.z);
            Debuger.Log(temp + mParentTrans.gameObject.name);
            mParentTrans.LookAt(temp);
            break;
        case INTERACT_STATE.PLAY:
            // The integer Random.Range excludes its maximum, so 3 groups give 0, 1 or 2.
            mPlayListIndex = UnityEngine.Random.Range(0, mAnimationList.Count);
            mCurrentAnimationList = (ArrayList)mAnimationList[mPlayListIndex];
            mCurrentIndex = 0;
            mCurrentCount = mCurrentAnimationList.Count;
            // The first clip loops so it keeps playing while the timer counts its loops.
            mOwnerAnim[((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name].wrapMode = WrapMode.Loop;
            mOwnerAnim[((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name].layer = 0;
            mOwnerAnim.Play(((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name);
		    break;
		}
		mCurState = state;
	}

	public bool UpdateState()
	{
        switch (mCurState)
		{
		case INTERACT_STATE.ADJUST:
				ChangeState(INTERACT_STATE.PLAY);
			break;
		case INTERACT_STATE.PLAY:
                mTime += Time.deltaTime;
			    float endTime = mOwnerAnim[((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name].length;
                // A clip ends after length × LoopTime seconds. A 1.5 second clip with looptime 2
                // moves on on the first frame where mTime passes 3.
                if (mTime > endTime * ((AnimDes)mCurrentAnimationList[mCurrentIndex]).LoopTime)
                {
                    mTime = 0;
                    mOwnerAnim.Stop(((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name);
                    // mCurrentCount - 1 is the last index, so this branch runs for every clip
                    // except the last.
                    if (mCurrentIndex < mCurrentCount - 1)
                    {
                        mOwnerAnim[((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name].wrapMode = WrapMode.ClampForever;
                        mOwnerAnim[((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name].layer = 0;
                        mCurrentIndex += 1;
                        mOwnerAnim.CrossFade(((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name);
                    }
                    else
                    {
                        // The last clip of the group has finished.
                        if (mPlayTime == 1)
                        {
                            return false;
                        }
                        // The new group is drawn from all groups, so it can be the one just
                        // played.
                        mPlayListIndex = UnityEngine.Random.Range(0, mAnimationList.Count);
                        mCurrentAnimationList = (ArrayList)mAnimationList[mPlayListIndex];
                        mCurrentIndex = 0;
                        mCurrentCount = mCurrentAnimationList.Count;
                        mOwnerAnim[((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name].wrapMode = WrapMode.ClampForever;
                        mOwnerAnim[((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name].layer = 0;
                        mOwnerAnim.CrossFade(((AnimDes)mCurrentAnimationList[mCurrentIndex]).Name);
                    }
                }
			break;
		}
        // The ADJUST path and unfinished clips both keep the behaviour running.
        return true;
	}
	
	#endregion

    public BehaviourInterface Create(GameObject owner)
    {
        // mRootBone is looked up at the child path "Null/Bip01". mParentTrans is the owner's
        // parent, which ADJUST rotates.
        return new BehaviourFurniture
        {
            mAnimationList = mAnimationList,
            mPlayTime = mPlayTime,

            petManager = (AllPetManager)owner.GetComponent("AllPetManager"),

            mOwnerAnim = owner.animation,
            mOwnerTrans = owner.transform,
            mRootBone = owner.transform.Find("Null/Bip01"),
            mParentTrans = owner.transform.parent
        };
    }
}
