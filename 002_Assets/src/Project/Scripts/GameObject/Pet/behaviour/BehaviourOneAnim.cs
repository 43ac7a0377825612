/*
 * Plays one clip once on the owner with a short cross-fade and reports it finished after the
 * clip's length has elapsed; End then switches the owner to "golden_stand_idle". The duration is
 * read from the clip in Start, so Start must run before Update.
 */
using UnityEngine;
using System.Xml;

public class BehaviourOneAnim : BehaviourInterface
{

    public string mAnimation;

    public float mPlayAnimTime;

    public float mAnimTime;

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
            }
            i++;
        }
    }

    public void Start(GameObject owner)
    {
        this.mPlayAnimTime = owner.animation[this.mAnimation].length;
        owner.animation[this.mAnimation].wrapMode = WrapMode.Once;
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
        // Returns false once the clip length has passed, and also on every frame while
        // mIsStartState is set.
        if (this.mAnimTime >= this.mPlayAnimTime)
        {
            return false;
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
        owner.animation.Play("golden_stand_idle");
        this.mAnimTime = 0f;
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
        BehaviourOneAnim behaviourOneAnim = new BehaviourOneAnim();
        // Only the clip name is copied; the timing is rebuilt from the owner's clip in Start.
        behaviourOneAnim.mAnimation = this.mAnimation;
        return behaviourOneAnim;
    }
}
