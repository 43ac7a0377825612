/*
 * Drives a pet's idle state: a looping idle clip, an optional looping eye clip and, after random
 * waits, one randomly chosen interlude animation played over or instead of the idle before idle
 * resumes. State is shared with the owner's AllPetManager through mIsInIdle, mPlayTrail,
 * mCanLookAt and mIsDisplace. SetPathInfo picks the mode: before the path node is finished, Update
 * only counts to mPassTime; afterwards it runs the idle-and-interlude cycle. Start, Update and End
 * use mOwnerManager and mOwnerAnim, which only Create sets, so they must run on an instance made
 * by Create.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;

public class BehaviourPlayAnimation : BehaviourInterface
{
    /// <summary>
    /// The interlude currently playing, or null while the idle clip is the main animation.
    /// </summary>
    public AnimInfo mCurrentAnimation;

    /// <summary>
    /// Candidate interludes, one per animation element, each carrying its loop count, trail flag,
    /// single flag and optional expressions.
    /// </summary>
    public List<AnimInfo> mAnimationNames;

    public float mIdleTimeCounter;

    public float mTimeCounter;

    /// <summary>
    /// Set by a "Fade" instruction through SetVales and cleared in End, so it affects only the next
    /// Start.
    /// </summary>
    public bool mIsFade;

    /// <summary>
    /// True while idle is the main animation and false for the length of an interlude; also exposed
    /// as CanLeave.
    /// </summary>
    public bool mIsPlayIdle = true;

    public string mIdleAnim;

    public float mIdleMaxTime;

    public float mIdleMinTime;

    public bool mIdleTrail = true;

    /// <summary>
    /// Seconds of idle to wait before the next interlude, redrawn between mIdleMinTime and
    /// mIdleMaxTime after each interlude.
    /// </summary>
    public float mIdleRandomTime;

    public bool mIsFinishPathNode;

    public float mPassTime;

    public bool mNeedLookAt;

    public string mEye;

    public string mEyeValue;

    public bool mIsStartState;

    /// <summary>
    /// Expression clips cycled on layer 8 while idle plays; null when the idle element has no
    /// children.
    /// </summary>
    private List<ExpressionAnimInfo> mIdleexpressionAnims;

    private float mExpressionTime;

    private float mIntervalTime;

    private string mCurrentExpression;

    private float mCurrentExpTime;

    private AllPetManager mOwnerManager;

    private Animation mOwnerAnim;

    /// <summary>
    /// Reports whether the pet is in idle rather than in the middle of an interlude.
    /// </summary>
    public bool CanLeave
    {
        get
        {
            return this.mIsPlayIdle;
        }
    }

    public void LoadXML(XmlElement element)
    {
        this.mAnimationNames = new List<AnimInfo>();
        XmlNodeList childNodes = element.ChildNodes;
        int i = 0;
        while (i < childNodes.Count)
        {
            XmlElement xmlElement = childNodes[i] as XmlElement;
            if (xmlElement != null && xmlElement.Name == "eye")
            {
                this.mEyeValue = xmlElement.GetAttribute("anim");
            }
            if (xmlElement != null && xmlElement.Name == "idle")
            {
                this.mIdleAnim = xmlElement.GetAttribute("name");
                // Decimal attributes use the invariant culture. lookat and trail must read "true"
                // or "false" (case ignored), or bool.Parse throws.
                this.mIdleMaxTime = float.Parse(xmlElement.GetAttribute("maxtime"), CultureInfo.InvariantCulture);
                this.mIdleMinTime = float.Parse(xmlElement.GetAttribute("mintime"), CultureInfo.InvariantCulture);
                this.mPassTime = float.Parse(xmlElement.GetAttribute("passtime"), CultureInfo.InvariantCulture);
                this.mNeedLookAt = bool.Parse(xmlElement.GetAttribute("lookat"));
                this.mIdleTrail = bool.Parse(xmlElement.GetAttribute("trail"));
                if (xmlElement.ChildNodes.Count > 0)
                {
                    this.mIdleexpressionAnims = new List<ExpressionAnimInfo>();
                    XmlNodeList childNodes2 = xmlElement.ChildNodes;
                    foreach (XmlElement xmlElement2 in childNodes2)
                    {
                        ExpressionAnimInfo expressionAnimInfo = new ExpressionAnimInfo();
                        expressionAnimInfo.LoadXml(xmlElement2);
                        this.mIdleexpressionAnims.Add(expressionAnimInfo);
                    }
                }
            }
            if (xmlElement != null && xmlElement.Name == "animation")
            {
                AnimInfo animInfo = new AnimInfo();
                animInfo.Name = xmlElement.GetAttribute("name");
                // looptime must be an integer. single decides in Update whether the clip replaces
                // idle or is layered over it.
                animInfo.LoopTime = int.Parse(xmlElement.GetAttribute("looptime"));
                animInfo.Trail = bool.Parse(xmlElement.GetAttribute("trail"));
                animInfo.IsOnlyPlay = bool.Parse(xmlElement.GetAttribute("single"));
                if (xmlElement.ChildNodes.Count > 0)
                {
                    animInfo.expressionAnims = new List<ExpressionAnimInfo>();
                    XmlNodeList childNodes3 = xmlElement.ChildNodes;
                    foreach (XmlElement xmlElement3 in childNodes3)
                    {
                        ExpressionAnimInfo expressionAnimInfo2 = new ExpressionAnimInfo();
                        expressionAnimInfo2.LoadXml(xmlElement3);
                        animInfo.expressionAnims.Add(expressionAnimInfo2);
                    }
                }
                this.mAnimationNames.Add(animInfo);
            }
            i++;
        }
    }

    public void Start(GameObject owner)
    {
        if (this.mEyeValue != null)
        {
            // The eye clip name joins the pet's eye prefix and the XML anim value with an
            // underscore, so prefix "a" and value "b" give "a_b". If no PetInfo matches the
            // owner's name, mEye keeps its previous value.
            PetListCofig.PetInfo petInfo = PetListCofig.GetPetInfo(owner.name);
            if (petInfo != null)
            {
                this.mEye = petInfo.mEyeAnim + "_" + this.mEyeValue;
            }
        }
        this.mOwnerManager.mIsInIdle = true;
        this.mOwnerAnim[this.mIdleAnim].wrapMode = WrapMode.Loop;
        this.mOwnerAnim[this.mIdleAnim].layer = 0;
        if (this.mEye != null)
        {
            this.mOwnerAnim[this.mEye].wrapMode = WrapMode.Loop;
            // Play's default mode stops only clips on the same layer, so the eye clip on layer 8
            // keeps running alongside the layer-0 idle.
            this.mOwnerAnim[this.mEye].layer = 8;
            this.mOwnerAnim.Play(this.mEye);
        }
        this.mIdleRandomTime = this.RondomIdleTime();
        if (this.mIdleTrail)
        {
            this.mOwnerManager.mPlayTrail = true;
        }
        else
        {
            this.mOwnerManager.mPlayTrail = false;
        }
        if (this.mIsFinishPathNode && this.mIdleexpressionAnims != null)
        {
            int index = UnityEngine.Random.Range(0, this.mIdleexpressionAnims.Count);
            this.mCurrentExpression = this.mIdleexpressionAnims[index].ExpressionName;
            // Random.Range(0, 0) returns 0, so the next expression is due exactly when the current
            // expression's clip ends.
            this.mIntervalTime = (float)UnityEngine.Random.Range(0, 0);
            this.mCurrentExpTime = this.mOwnerAnim[this.mCurrentExpression].length + this.mIntervalTime;
            this.mOwnerAnim[this.mCurrentExpression].layer = 8;
            this.mOwnerAnim[this.mCurrentExpression].wrapMode = WrapMode.Once;
            this.mOwnerAnim.Play(this.mCurrentExpression);
            this.mExpressionTime = 0f;
        }
        // Idle is entered one of three ways. After a Fade instruction it cross-fades in. When the
        // manager has flagged a displacement, it uses a 0.1 s cross-fade that plays now, and
        // clears the flag so it applies once. Otherwise every clip is stopped and idle starts at
        // once.
        if (this.mIsFade)
        {
            this.mOwnerAnim.CrossFade(this.mIdleAnim);
        }
        else if (this.mOwnerManager.mIsDisplace)
        {
            this.mOwnerManager.mIsDisplace = false;
            this.mOwnerAnim.CrossFadeQueued(this.mIdleAnim, 0.1f, QueueMode.PlayNow);
        }
        else
        {
            this.mOwnerAnim.Play(PlayMode.StopAll);
            this.mOwnerAnim.Play(this.mIdleAnim);
        }
    }

    public bool Update(GameObject owner)
    {
        // Before the path node is finished, look-at is turned off and the state ends after
        // mPassTime seconds.
        if (!this.mIsFinishPathNode)
        {
            if (this.mOwnerManager.mCanLookAt)
            {
                this.mOwnerManager.mCanLookAt = false;
            }
            this.mIdleTimeCounter += Time.deltaTime;
            if (this.mIdleTimeCounter > this.mPassTime)
            {
                return false;
            }
        }
        else
        {
            if (!this.mOwnerManager.mCanLookAt)
            {
                this.mOwnerManager.mCanLookAt = true;
            }
            if (this.mIdleexpressionAnims != null)
            {
                this.mExpressionTime += Time.deltaTime;
                // New expressions are picked only while idle is the main animation, so none start
                // during an interlude.
                if (this.mIsPlayIdle && this.mExpressionTime > this.mCurrentExpTime)
                {
                    int index = UnityEngine.Random.Range(0, this.mIdleexpressionAnims.Count);
                    this.mCurrentExpression = this.mIdleexpressionAnims[index].ExpressionName;
                    this.mIntervalTime = (float)UnityEngine.Random.Range(0, 0);
                    this.mCurrentExpTime = this.mOwnerAnim[this.mCurrentExpression].length + this.mIntervalTime;
                    this.mOwnerAnim[this.mCurrentExpression].layer = 8;
                    this.mOwnerAnim[this.mCurrentExpression].wrapMode = WrapMode.Once;
                    this.mOwnerAnim.Play(this.mCurrentExpression);
                    this.mExpressionTime = 0f;
                }
            }
            this.mTimeCounter += Time.deltaTime;
            // Example: with mintime 3 and maxtime 8, one entry of mAnimationNames is picked at
            // random somewhere between 3 and 8 s after idle resumes. Nothing happens while the
            // list is empty.
            if (this.mTimeCounter >= this.mIdleRandomTime && this.mIsPlayIdle && this.mAnimationNames.Count > 0)
            {
                this.mOwnerManager.mIsInIdle = false;
                int index2 = UnityEngine.Random.Range(0, this.mAnimationNames.Count);
                this.mCurrentAnimation = this.mAnimationNames[index2];
                if (this.mCurrentAnimation.expressionAnims != null)
                {
                    foreach (ExpressionAnimInfo current in this.mCurrentAnimation.expressionAnims)
                    {
                        current.Start(owner);
                    }
                }
                if (this.mCurrentAnimation.Trail)
                {
                    this.mOwnerManager.mPlayTrail = true;
                }
                else
                {
                    this.mOwnerManager.mPlayTrail = false;
                }
                // A single clip stops the idle and plays alone on layer 0. Any other clip plays on
                // layer 1 at half weight over the idle, which keeps running.
                if (this.mCurrentAnimation.IsOnlyPlay)
                {
                    this.mOwnerAnim[this.mCurrentAnimation.Name].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentAnimation.Name].layer = 0;
                    this.mOwnerAnim.Stop(this.mIdleAnim);
                    this.mOwnerAnim.Play(this.mCurrentAnimation.Name);
                }
                else
                {
                    this.mOwnerAnim[this.mCurrentAnimation.Name].wrapMode = WrapMode.Once;
                    this.mOwnerAnim[this.mCurrentAnimation.Name].layer = 1;
                    this.mOwnerAnim[this.mCurrentAnimation.Name].weight = 0.5f;
                    this.mOwnerAnim.CrossFadeQueued(this.mCurrentAnimation.Name, 0.1f, QueueMode.PlayNow);
                }
                // mTimeCounter is reused from zero to time the interlude.
                this.mTimeCounter = 0f;
                this.mIsPlayIdle = false;
            }
            if (!this.mIsPlayIdle)
            {
                if (this.mCurrentAnimation != null && this.mCurrentAnimation.expressionAnims != null)
                {
                    foreach (ExpressionAnimInfo current2 in this.mCurrentAnimation.expressionAnims)
                    {
                        current2.Update(owner);
                    }
                }
                // Once the interlude clip's length has passed, idle resumes. A single clip has the
                // idle clip restarted, the trail flag returns to the idle setting, the interlude's
                // expressions end and a fresh wait is drawn.
                if (this.mTimeCounter >= this.mOwnerAnim[this.mCurrentAnimation.Name].length)
                {
                    if (this.mCurrentAnimation.IsOnlyPlay)
                    {
                        this.mOwnerAnim.Play(this.mIdleAnim);
                    }
                    this.mOwnerManager.mIsInIdle = true;
                    if (this.mIdleTrail)
                    {
                        this.mOwnerManager.mPlayTrail = true;
                    }
                    else
                    {
                        this.mOwnerManager.mPlayTrail = false;
                    }
                    this.mIdleRandomTime = this.RondomIdleTime();
                    if (this.mCurrentAnimation != null && this.mCurrentAnimation.expressionAnims != null)
                    {
                        foreach (ExpressionAnimInfo current3 in this.mCurrentAnimation.expressionAnims)
                        {
                            current3.End(owner);
                        }
                    }
                    this.mCurrentAnimation = null;
                    this.mTimeCounter = 0f;
                    this.mIsPlayIdle = true;
                }
            }
            // In the start state, Update returns false only at idle and never in the middle of an
            // interlude.
            if (this.mIsStartState && this.mIsPlayIdle)
            {
                return false;
            }
        }
        return true;
    }
    public void LateUpdate(GameObject owner)
    {
    }

    public void End(GameObject owner)
    {
        // If an interlude is interrupted, its clip's layer is restored to 0 and its expressions
        // are ended before the counters are reset.
        if (mCurrentAnimation != null && mIdleAnim != string.Empty && mCurrentAnimation.Name != string.Empty)
        {
            owner.animation[mCurrentAnimation.Name].layer = 0;
            if (mCurrentAnimation != null && mCurrentAnimation.expressionAnims != null)
            {
                foreach (ExpressionAnimInfo current in this.mCurrentAnimation.expressionAnims)
                {
                    current.End(owner);
                }
            }
        }
        this.mIdleTimeCounter = 0f;
        this.mIsFade = false;
        this.mIsPlayIdle = true;
        this.mTimeCounter = 0f;
        this.mCurrentAnimation = null;
        // The eye clip was set to loop in Start, so it is stopped here explicitly.
        if (this.mEye != null)
        {
            owner.animation.Stop(this.mEye);
        }
    }

    public void SetVales(InstructionData data)
    {
        if (data.InstructionName == "Fade")
        {
            this.mIsFade = true;
        }
    }

    public float RondomIdleTime()
    {
        // Float Random.Range includes both bounds, so the wait can equal either limit.
        return UnityEngine.Random.Range(this.mIdleMinTime, this.mIdleMaxTime);
    }

    public void SendMessage(StateMessageData data)
    {
    }

    public void SetPathInfo(bool flag)
    {
        this.mIsFinishPathNode = flag;
    }

    public void SetStartInfo(bool flag)
    {
        this.mIsStartState = flag;
    }

    /// <summary>
    /// The animation list, the idle expression list and the ExpressionAnimInfo objects in them are
    /// shared by reference rather than copied. Their Start, Update and End calls therefore act on
    /// objects shared across instances.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourPlayAnimation behaviourPlayAnimation = new BehaviourPlayAnimation();
        behaviourPlayAnimation.mAnimationNames = this.mAnimationNames;
        behaviourPlayAnimation.mIdleAnim = this.mIdleAnim;
        behaviourPlayAnimation.mIdleMaxTime = this.mIdleMaxTime;
        behaviourPlayAnimation.mIdleMinTime = this.mIdleMinTime;
        behaviourPlayAnimation.mPassTime = this.mPassTime;
        behaviourPlayAnimation.mNeedLookAt = this.mNeedLookAt;
        behaviourPlayAnimation.mIdleTrail = this.mIdleTrail;
        behaviourPlayAnimation.mEyeValue = this.mEyeValue;
        behaviourPlayAnimation.mIdleexpressionAnims = this.mIdleexpressionAnims;
        // The owner's component and Animation are cached here, and Start and Update depend on
        // them.
        behaviourPlayAnimation.mOwnerManager = (AllPetManager)owner.GetComponent("AllPetManager");
        behaviourPlayAnimation.mOwnerAnim = owner.animation;
        return behaviourPlayAnimation;
    }
}
