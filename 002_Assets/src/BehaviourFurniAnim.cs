/*
 * Plays one named animation on the owner, looping, for a set number of loops, then reports that it
 * has finished. LoadXML reads the clip name and loop count, and Create copies them into a fresh
 * instance. Start turns the loop count into seconds and crossfades the clip in. Update adds frame
 * time until that duration passes, and End resets the timer.
 */
using UnityEngine;
using System.Xml;
public class BehaviourFurniAnim : BehaviourInterface
{
    public string mAnimation;
    public float mPlayAnimTime;
    public float mAnimTime;
    public bool mIsStartState;

    #region 加载XML
    public void LoadXML(XmlElement element)
    {
        XmlNodeList subNodes = element.ChildNodes;
        for (int j = 0; j < subNodes.Count; j++)
        {
            XmlElement xe = subNodes[j] as XmlElement;
            if (xe != null && xe.Name == "animation")
            {
                mAnimation = xe.GetAttribute("name");
                // The loop count is parsed as an int and stored in a float, so "3" becomes 3.0
                // until Start scales it.
                mPlayAnimTime = int.Parse(xe.GetAttribute("looptime"));
            }
        }
    }
    #endregion

    public void Start(GameObject owner)
	{
        // The field is scaled in place, so each instance should be started once. For example, 3
        // loops of a 2 second clip become 6 seconds.
        mPlayAnimTime = mPlayAnimTime * owner.animation[mAnimation].length;
        owner.animation[mAnimation].wrapMode = WrapMode.Loop;
        owner.animation[mAnimation].layer = 0;
        owner.animation.CrossFade(mAnimation, 0.3f);
    }

    public void SendMessage(StateMessageData data) 
    {
    }

    public bool Update(GameObject owner)
	{
        mAnimTime += Time.deltaTime;
        if (mAnimTime >= mPlayAnimTime)
        {
            return false;
        }

        // A set start flag ends the behaviour on this frame even when time remains.
        if (mIsStartState == true)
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
        mAnimTime = 0;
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

    public BehaviourInterface Create(GameObject owner)
    {
        // Only the configuration is copied, so the new instance's timer and start flag begin at
        // their defaults.
        return new BehaviourFurniAnim
        {
            mAnimation = mAnimation,
            mPlayAnimTime = mPlayAnimTime
        };
    }
}
