/*
 * Loops one clip for a whole number of repetitions read from XML. For that time, it publishes the
 * XML "nextState" name on the owner's AllPetManager as mTrainNextState. Start sets the duration
 * and the name, Update counts frame time against the duration, and End clears the name to null.
 */
using UnityEngine;
using System.Xml;

public class BehaviourSimpleAnim : BehaviourInterface
{

    public string mAnimation;

    public float mPlayAnimTime;

    public int mPlayTime;

    public float mAnimTime;

    public string mNextStateName;

    public bool mIsStartState;

    public void LoadXML(XmlElement element)
    {
        XmlNodeList childNodes = element.ChildNodes;
        int i = 0;
        while (i < childNodes.Count)
        {
            XmlElement xmlElement = childNodes[i] as XmlElement;
            if (xmlElement != null && xmlElement.Name == "animation")
            {
                this.mAnimation = xmlElement.GetAttribute("name");
                // "time" is a repetition count and must be an integer.
                this.mPlayTime = int.Parse(xmlElement.GetAttribute("time"));
                this.mNextStateName = xmlElement.GetAttribute("nextState");
            }
            i++;
        }
    }

    public void Start(GameObject owner)
    {
        // Example: time 3 on a 0.8 s clip gives 2.4 s. A time of 0 gives 0, so Update returns
        // false on its first call.
        this.mPlayAnimTime = (float)this.mPlayTime * owner.animation[this.mAnimation].length;
        AllPetManager allPetManager = (AllPetManager)owner.GetComponent("AllPetManager");
        allPetManager.mTrainNextState = this.mNextStateName;
        owner.animation[this.mAnimation].wrapMode = WrapMode.Loop;
        owner.animation[this.mAnimation].layer = 0;
        owner.animation.CrossFade(this.mAnimation, 0.1f, PlayMode.StopAll);
        this.mAnimTime = 0f;
    }

    public void SendMessage(StateMessageData data)
    {
    }

    public bool Update(GameObject owner)
    {
        this.mAnimTime += Time.deltaTime;
        if (this.mAnimTime >= this.mPlayAnimTime)
        {
            return false;
        }
        // Also returns false on every frame while mIsStartState is set.
        if (this.mIsStartState)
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
        this.mAnimTime = 0f;
        AllPetManager allPetManager = (AllPetManager)owner.GetComponent("AllPetManager");
        allPetManager.mTrainNextState = null;
    }

    public void SetVales(InstructionData data)
    {
    }

    public void SetPathInfo(bool flag)
    {
    }

    public void SetStartInfo(bool flag)
    {
        this.mIsStartState = flag;
    }

    public BehaviourInterface Create(GameObject owner)
    {
        // Only the XML settings are copied; the duration is recomputed from the owner's clip in
        // Start.
        BehaviourSimpleAnim behaviourSimpleAnim = new BehaviourSimpleAnim();
        behaviourSimpleAnim.mAnimation = this.mAnimation;
        behaviourSimpleAnim.mPlayTime = this.mPlayTime;
        behaviourSimpleAnim.mNextStateName = this.mNextStateName;
        return behaviourSimpleAnim;
    }
}
