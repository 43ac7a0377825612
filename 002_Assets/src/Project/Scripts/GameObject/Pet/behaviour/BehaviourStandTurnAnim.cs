/*
 * Turns a standing pet by a fixed angle. It plays a random left or right turn clip, then
 * "golden_stand_idle", and once that idle is playing it rotates the owner's parent transform about
 * Y by the angle in one step. SetVales with "turn90" or "turn180" must come before Start, since it
 * picks the clip, its length and the direction, and resets the flags. Update switches to idle
 * after the clip's length, LateUpdate applies the rotation once and sets mCanLeave, and the
 * following Update returns false.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class BehaviourStandTurnAnim : BehaviourInterface
{
    /// <summary>
    /// Degrees taken from the type element's angle attribute; the value must be an integer.
    /// </summary>
    private int mAngle;

    public List<string> mLeftAnimArray;

    public List<string> mRightAnimArray;

    public string mCurrentAnim;

    private bool mIsTurnLeft;

    public Animation mOwnerAnim;

    public Transform mParentTrans;

    private float mAnimTime;

    private float mAnimLength;

    private bool mIsPlayIdle;

    private bool mCanLeave;

    /// <summary>
    /// Guards the rotation so it is applied only once per turn.
    /// </summary>
    private bool mDisplace;

    public void LoadXML(XmlElement element)
    {
        this.mLeftAnimArray = new List<string>();
        this.mRightAnimArray = new List<string>();
        XmlNodeList childNodes = element.ChildNodes;
        int i = 0;
        while (i < childNodes.Count)
        {
            XmlElement xmlElement = childNodes[i] as XmlElement;
            if (xmlElement != null && xmlElement.Name == "type")
            {
                this.mAngle = int.Parse(xmlElement.GetAttribute("angle"));
            }
            if (xmlElement != null && xmlElement.Name == "Left")
            {
                XmlNodeList childNodes2 = xmlElement.ChildNodes;
                for (int j = 0; j < childNodes2.Count; j++)
                {
                    XmlElement xmlElement2 = childNodes2[j] as XmlElement;
                    // Non-element children such as comments or text are skipped. Each element's
                    // name attribute becomes one clip choice.
                    if (xmlElement2 == null) continue;
                    this.mLeftAnimArray.Add(xmlElement2.GetAttribute("name"));
                }
            }
            if (xmlElement != null && xmlElement.Name == "Right")
            {
                XmlNodeList childNodes3 = xmlElement.ChildNodes;
                for (int k = 0; k < childNodes3.Count; k++)
                {
                    XmlElement xmlElement3 = childNodes3[k] as XmlElement;
                    if (xmlElement3 == null) continue;
                    this.mRightAnimArray.Add(xmlElement3.GetAttribute("name"));
                }
            }
            i++;
        }
    }

    public void Start(GameObject owner)
    {
        this.mAnimTime = 0f;
        this.mOwnerAnim[this.mCurrentAnim].layer = 0;
        this.mOwnerAnim[this.mCurrentAnim].wrapMode = WrapMode.Once;
        this.mOwnerAnim.Play(this.mCurrentAnim);
    }

    public void SendMessage(StateMessageData data)
    {
    }

    public bool Update(GameObject owner)
    {
        this.mAnimTime += Time.deltaTime;
        // Fires only once per turn, since mIsPlayIdle stays true until the next SetVales.
        if (this.mAnimTime > this.mAnimLength && !this.mIsPlayIdle)
        {
            this.mDisplace = false;
            this.mIsPlayIdle = true;
            this.mOwnerAnim.Play("golden_stand_idle");
        }
        if (this.mCanLeave)
        {
            return false;
        }
        return true;
    }
    public void LateUpdate(GameObject owner)
    {
        // Waiting for IsPlaying means the rotation happens only after the idle clip has actually
        // started.
        if (this.mIsPlayIdle && !this.mDisplace && this.mOwnerAnim.IsPlaying("golden_stand_idle"))
        {
            this.mDisplace = true;
            if (this.mIsTurnLeft)
            {
                // Left turns rotate by the negative angle: an angle of 90 gives -90 degrees about
                // Y, while right turns use +90.
                this.mParentTrans.Rotate(0f, (float)(-(float)this.mAngle), 0f);
            }
            else
            {
                this.mParentTrans.Rotate(0f, (float)this.mAngle, 0f);
            }
            this.mCanLeave = true;
        }
    }

    public void End(GameObject owner)
    {
    }

    public void SetVales(InstructionData data)
    {
        if (data.InstructionName == "turn90" || data.InstructionName == "turn180")
        {
            // The first data entry must be a boxed bool; true selects the left list.
            this.mIsTurnLeft = (bool)data.datas[0];
            if (this.mIsTurnLeft)
            {
                int index = UnityEngine.Random.Range(0, this.mLeftAnimArray.Count);
                this.mCurrentAnim = this.mLeftAnimArray[index];
            }
            else
            {
                int index2 = UnityEngine.Random.Range(0, this.mRightAnimArray.Count);
                this.mCurrentAnim = this.mRightAnimArray[index2];
            }
            this.mAnimTime = 0f;
            // The clip length is read here, so mOwnerAnim must already have been set by Create.
            this.mAnimLength = this.mOwnerAnim[this.mCurrentAnim].length;
            this.mIsPlayIdle = false;
            this.mCanLeave = false;
            this.mDisplace = false;
        }
    }

    public void SetPathInfo(bool flag)
    {
    }

    public void SetStartInfo(bool flag)
    {
    }

    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourStandTurnAnim behaviourStandTurnAnim = new BehaviourStandTurnAnim();
        behaviourStandTurnAnim.mOwnerAnim = owner.animation;
        // The rotation is applied to the owner's parent, so the owner needs a parent transform.
        // The clip lists are shared with the source instance.
        behaviourStandTurnAnim.mParentTrans = owner.transform.parent;
        behaviourStandTurnAnim.mLeftAnimArray = this.mLeftAnimArray;
        behaviourStandTurnAnim.mRightAnimArray = this.mRightAnimArray;
        behaviourStandTurnAnim.mAngle = this.mAngle;
        return behaviourStandTurnAnim;
    }
}
