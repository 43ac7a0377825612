/*
 * Plays one randomly chosen sequence of clips, out of several loaded from XML, and steps to the
 * next clip after each has run for its clip length times its loop count. When a sequence finishes,
 * it either stops (if the "time" attribute is 1) or picks another random sequence and keeps going.
 * Start must run before Update because it selects the sequence and index that Update reads. End
 * parks the index at -1, so later Update calls return false.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class BehaviourAnimationList : BehaviourInterface
{

    /// <summary>
    /// Holds one inner list per AnimationList element, each with that sequence's clips in XML
    /// order.
    /// </summary>
    public List<List<AnimDes>> mAnimationList;

    public int mCurrentIndex;

    public int mCurrentCount;

    public int mPlayListIndex;

    public List<AnimDes> mCurrentAnimationList;

    public float mTime;

    public int mPlayTime;

    public bool mIsStartState;

    public void LoadXML(XmlElement element)
    {
        this.mAnimationList = new List<List<AnimDes>>();
        // The "time" attribute sits on the behaviour's own element, not on its children, and only
        // the value 1 changes what Update does.
        this.mPlayTime = int.Parse(element.GetAttribute("time"));
        XmlNodeList childNodes = element.ChildNodes;
        int i = 0;
        while (i < childNodes.Count)
        {
            XmlElement xmlElement = childNodes[i] as XmlElement;
            if (xmlElement != null && xmlElement.Name == "AnimationList")
            {
                this.LoadAnimList(xmlElement);
            }
            i++;
        }
    }

    public void LoadAnimList(XmlElement element)
    {
        XmlNodeList childNodes = element.ChildNodes;
        List<AnimDes> list = new List<AnimDes>();
        int i = 0;
        while (i < childNodes.Count)
        {
            XmlElement xmlElement = childNodes[i] as XmlElement;
            if (xmlElement != null && xmlElement.Name == "animation")
            {
                AnimDes animDes = new AnimDes();
                animDes.Name = xmlElement.GetAttribute("name");
                animDes.LoopTime = int.Parse(xmlElement.GetAttribute("looptime"));
                list.Add(animDes);
            }
            i++;
        }
        this.mAnimationList.Add(list);
    }

    public void Start(GameObject owner)
    {
        // Integer Random.Range excludes its upper bound, so any index from 0 to Count-1 can be
        // chosen. At least one AnimationList holding at least one animation must exist for the
        // indexing below.
        this.mPlayListIndex = UnityEngine.Random.Range(0, this.mAnimationList.Count);
        this.mCurrentAnimationList = this.mAnimationList[this.mPlayListIndex];
        this.mCurrentIndex = 0;
        this.mCurrentCount = this.mCurrentAnimationList.Count;
        string name = this.mCurrentAnimationList[this.mCurrentIndex].Name;
        // These two clip names are set to play once on layer 10. Any other first clip goes on
        // layer 0 with its wrap mode left unchanged.
        if (name == "golden_stand_bark" || name == "golden_stand_bark2")
        {
            owner.animation[name].wrapMode = WrapMode.Once;
            owner.animation[name].layer = 10;
        }
        else
        {
            owner.animation[name].layer = 0;
        }
        owner.animation.Play(name);
    }

    public bool Update(GameObject owner)
    {
        // Guards against the -1 index left by End, so Update after End returns false without
        // touching the animation.
        if (this.mCurrentIndex < 0 || this.mCurrentIndex >= this.mCurrentAnimationList.Count)
        {
            return false;
        }
        this.mTime += Time.deltaTime;
        float num = owner.animation[this.mCurrentAnimationList[this.mCurrentIndex].Name].length;
        // Example: a 1.2 s clip with looptime 3 stays current until just over 3.6 s of accumulated
        // frame time.
        if (this.mTime > num * (float)this.mCurrentAnimationList[this.mCurrentIndex].LoopTime)
        {
            this.mTime = 0f;
            owner.animation.Stop(this.mCurrentAnimationList[this.mCurrentIndex].Name);
            if (this.mCurrentIndex < this.mCurrentCount - 1)
            {
                owner.animation[this.mCurrentAnimationList[this.mCurrentIndex].Name].wrapMode = WrapMode.Once;
                owner.animation[this.mCurrentAnimationList[this.mCurrentIndex].Name].layer = 0;
                this.mCurrentIndex++;
                owner.animation.CrossFade(this.mCurrentAnimationList[this.mCurrentIndex].Name);
            }
            else
            {
                if (this.mPlayTime == 1)
                {
                    return false;
                }
                // Another random sequence is picked, possibly the same one again, and playback
                // restarts from its first clip.
                this.mPlayListIndex = UnityEngine.Random.Range(0, this.mAnimationList.Count);
                this.mCurrentAnimationList = this.mAnimationList[this.mPlayListIndex];
                this.mCurrentIndex = 0;
                this.mCurrentCount = this.mCurrentAnimationList.Count;
                owner.animation[this.mCurrentAnimationList[this.mCurrentIndex].Name].wrapMode = WrapMode.Once;
                owner.animation[this.mCurrentAnimationList[this.mCurrentIndex].Name].layer = 0;
                owner.animation.CrossFade(this.mCurrentAnimationList[this.mCurrentIndex].Name);
            }
        }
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
        this.mCurrentIndex = -1;
        this.mCurrentCount = -1;
        this.mTime = 0f;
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
        this.mIsStartState = flag;
    }

    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourAnimationList behaviourAnimationList = new BehaviourAnimationList();
        behaviourAnimationList.mPlayTime = this.mPlayTime;
        // The list of sequences is shared by reference with the source instance, not copied.
        behaviourAnimationList.mAnimationList = this.mAnimationList;
        return behaviourAnimationList;
    }
}
