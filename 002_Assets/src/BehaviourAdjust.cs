/*
 * Turns the owner's parent transform to face a furniture interaction target point, keeping the
 * turn on the horizontal plane. Create builds an instance wired to the owner's components, and
 * Start does the turn. Update always returns false, and most other hooks are empty.
 */
using UnityEngine;
using System.Xml;


public class BehaviourAdjust : BehaviourInterface
{
	public Vector3 mTargetPosition;

    public AllPetManager petManager;
    
    public Animation mOwnerAnim;
	public Transform mRootBone;
	public Transform mOwnerTrans;
    public Transform mParentTrans;
    public bool mIsStartState;
	
	#region 加载XML
	public void LoadXML(XmlElement element)
	{
	}

    public void LoadAnimList(XmlElement element)
    {
    }
	#endregion
		
	public void Start(GameObject owner)
	{
        mTargetPosition = petManager.mFurniInterInfo.target_point;
        // Swapping in the parent's own height means LookAt only rotates about the vertical axis.
        // For example, a parent at y=2 with target (5,0,3) looks at (5,2,3), so it does not tilt.
        Vector3 temp = new Vector3(mTargetPosition.x, mParentTrans.position.y, mTargetPosition.z);
        mParentTrans.LookAt(temp);
	}
	
	public bool Update(GameObject owner)
	{
        // Both branches return false, so the flag set by SetStartInfo does not change the result.
        if (mIsStartState == true)
        {
            return false;
        }

        return false;
	}
	
	public void LateUpdate(GameObject owner)
	{
		
	}
	
	public void End(GameObject owner)
	{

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

    public BehaviourInterface Create(GameObject owner)
    {
        // Start reads petManager and mParentTrans, so the owner needs an AllPetManager component
        // and a parent transform.
        return new BehaviourAdjust
        {
            petManager = (AllPetManager)owner.GetComponent("AllPetManager"),

            mOwnerAnim = owner.animation,
            mOwnerTrans = owner.transform,
            mRootBone = owner.transform.Find("Null/Bip01"),
            mParentTrans = owner.transform.parent
        };
    }
}
