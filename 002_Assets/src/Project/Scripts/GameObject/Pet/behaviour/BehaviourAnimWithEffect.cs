/*
 * Plays one looping clip on the owner for a fixed time read from XML, while a particle effect is
 * spawned at a named scene object on a repeating timer. LoadXML fills the configuration, Create
 * copies it into a fresh instance, and Start, Update and End drive that instance. Update runs two
 * clocks: mAnimTime decides when the whole behaviour finishes, and mTime cycles the effect, so the
 * effect can appear several times within one run.
 */
using UnityEngine;
using System.Xml;

public class BehaviourAnimWithEffect : BehaviourInterface
{
    public string mAnimation;

    public string mEffectObject;

    public float mStartTime;

    public float mEndTime;

    public float mTime;

    public bool mIsEffectPlay;

    public string mBoneName;

    public float mPlayAnimTime;

    public float mAnimTime;

    public GameObject effect;

    public bool mIsStartState = false;
    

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
                // "time" is parsed as an integer and then widened to float, so a value such as
                // "2.5" throws instead of loading.
                this.mPlayAnimTime = (float)int.Parse(xmlElement.GetAttribute("time"));
            }
            if (xmlElement != null && xmlElement.Name == "effect")
            {
                this.mEffectObject = xmlElement.GetAttribute("name");
                // startTime and endTime are parsed with the invariant culture, so the decimal
                // separator is always '.'.
                this.mStartTime = float.Parse(xmlElement.GetAttribute("startTime"), System.Globalization.CultureInfo.InvariantCulture);
                this.mEndTime = float.Parse(xmlElement.GetAttribute("endTime"), System.Globalization.CultureInfo.InvariantCulture);
                this.mBoneName = xmlElement.GetAttribute("boneName");
            }
            i++;
        }
    }

    public void Start(GameObject owner)
    {
        owner.animation[this.mAnimation].wrapMode = WrapMode.Loop;
        owner.animation[this.mAnimation].layer = 0;
        owner.animation.CrossFade(this.mAnimation, 0.5f, PlayMode.StopAll);
    }

    public void SendMessage(StateMessageData data)
    {
    }

    public bool Update(GameObject owner)
    {
        this.mAnimTime += Time.deltaTime;
        this.mTime += Time.deltaTime;
        // Ends once the configured play time has passed, destroying any live effect first. The
        // non-zero check keeps a zero play time from ending the run while no frame time has
        // accumulated yet.
        if (this.mAnimTime >= this.mPlayAnimTime && this.mAnimTime != 0f)
        {
            if (this.effect != null)
            {
                GameObject.Destroy(this.effect);
            }
            return false;
        }
        // Example: with startTime 1 and endTime 3, the effect spawns at about 1 s and is destroyed
        // just after 3 s, when mTime resets. It then spawns again about 1 s later.
        if (this.mTime >= this.mStartTime && !this.mIsEffectPlay)
        {
            this.effect = HelperTool.NewGameObject(GameDefines.particlePath + "/" + this.mEffectObject);
            // GameObject.Find searches the scene by name only at spawn time, so the effect is
            // positioned once and does not follow that object afterwards.
            this.effect.transform.position = GameObject.Find(this.mBoneName).transform.position;
            this.mIsEffectPlay = true;
        }
        if (this.mTime > this.mEndTime)
        {
            if (this.effect != null)
            {
                GameObject.Destroy(this.effect);
                this.effect = null;
            }
            this.mIsEffectPlay = false;
            this.mTime = 0f;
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
        if (this.effect != null)
        {
            GameObject.Destroy(this.effect);
            this.effect = null;
        }
        // Resetting both clocks lets this instance time a later run from zero.
        this.mTime = 0f;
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

    /// <summary>
    /// Only the XML configuration is copied. Runtime counters, the effect reference and
    /// mIsStartState start at their defaults in the new instance.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourAnimWithEffect behaviourAnimWithEffect = new BehaviourAnimWithEffect();
        behaviourAnimWithEffect.mAnimation = this.mAnimation;
        behaviourAnimWithEffect.mPlayAnimTime = this.mPlayAnimTime;
        behaviourAnimWithEffect.mEffectObject = this.mEffectObject;
        behaviourAnimWithEffect.mStartTime = this.mStartTime;
        behaviourAnimWithEffect.mEndTime = this.mEndTime;
        behaviourAnimWithEffect.mBoneName = this.mBoneName;
        return behaviourAnimWithEffect;
    }
}
