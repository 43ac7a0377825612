/*
 * Drives a pet's response to touch input for one behaviour node. Create builds each instance from
 * an XML-loaded template that supplies the pose, timing, idle expressions and per-collider
 * animation table. Start caches the owner's AllPetManager and Animation and loops the pose. Until
 * SetPathInfo(true), Update only counts passtime and returns false once it runs out. After that it
 * plays idle expressions, turns a press on a collider into a click animation, and turns a drag
 * into a looping animation whose speed follows the pointer. Ray hits are written into
 * AllPetManager fields, and release or End drops layers back to the pose.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml;

/// <summary>
/// 摸摸行为
/// </summary>

public class BehaviourTouch : BehaviourInterface 
{
	private string mPoseName;
	/// <summary>
	/// Seconds the button has been held since the last click check or release; it is advanced
	/// before the press is detected in the same frame.
	/// </summary>
	private float mClickTime ;
	private Vector3 mStartPositon;
	private Vector3 mEndPositon;  
	/// <summary>
	/// Pointer positions from this frame and the previous one, used to size the drag-animation
	/// speed.
	/// </summary>
	private Vector3 mCurMousePo;
	private Vector3 mLasetMousePo;
    private float mDragTime;

    private bool mIsPlayMoveAnim;

    private RaycastHit mCurrentShortestRay;
    

    /// <summary>
    /// Set by SetPathInfo. While false, Update only runs the passtime countdown; while true, it
    /// handles touch input.
    /// </summary>
    private bool mIsFinishPathNode;

    private float mIdleTimeCounter;
    private float mPassTime;

    // head look-at animation
    private string mHeadAnim;

    // idle expression animations switched automatically
    private List<ExpressionAnimInfo> mIdleexpressionAnims;
    /// <summary>
    /// Seconds counted after the current expression finished; a new expression starts once this
    /// exceeds mExpressionRandom.
    /// </summary>
    private float mExpressionTime;
    private float mExpressionRandom;
    
    private string mCurrentExpAnim;
    private float mCurrentExpLength;
    private float mCurrentExpTime;
    
	
	private string mCurrentClickAnim = string.Empty;
	/// <summary>
	/// Shared by reference between the template and every instance made by Create; it maps collider
	/// names to animation names.
	/// </summary>
	private List<TouchInfo> mTouchInfoList = new List<TouchInfo>();
    private AllPetManager mOwnerManager;
    private Animation mOwnerAnim;
    /// <summary>
    /// Drag clip and collider chosen on the first moving frame of a press; both are cleared on
    /// release. While empty, the Animation indexer lookup yields null and the drag code is skipped.
    /// </summary>
    private string mCurrentDragAnim = string.Empty;
    private string mCurrentDragBone = string.Empty;
    private string mCurrentMoveAnim = string.Empty;

    // output the start animation of each path node
    private bool mIsStartState;
    /// <summary>
    /// True until the first moving frame of a press has chosen the drag bone; it is reset by Start
    /// and by release.
    /// </summary>
    private bool mFlag;

    /// <summary>
    /// The last position is only updated once the pointer has moved at least one unit, so slow
    /// drags accumulate until they cross that threshold.
    /// </summary>
    private Vector2 mLastInputPos;
    private Vector2 mCurrentInputPos;

   	/// <summary>
   	/// A Pose element supplies the looping pose, the passtime in seconds (parsed with the invariant
   	/// culture), the head animation and the idle expression children. Each Action element adds one
   	/// TouchInfo row keyed by collider name.
   	/// </summary>
   	public void LoadXML(XmlElement element)
    { // read configure file in xml 
		XmlNodeList list = element.ChildNodes;
        for (int i = 0; i < list.Count; ++i)
        {
            XmlElement state = list[i] as XmlElement;
            if (state == null) continue;
            if (state.Name == "Pose")
            {	
                // name attribute
                mPoseName = state.GetAttribute("name");
                mPassTime = float.Parse(state.GetAttribute("passtime"), System.Globalization.CultureInfo.InvariantCulture);
                mHeadAnim = state.GetAttribute("anim");

                if(state.ChildNodes.Count > 0)
                {
                    mIdleexpressionAnims = new List<ExpressionAnimInfo>();
                    XmlNodeList idleexpressionList = state.ChildNodes;

                    foreach (XmlElement childelement in idleexpressionList)
                    {
                        ExpressionAnimInfo expressionAnimInfo = new ExpressionAnimInfo();
                        expressionAnimInfo.LoadXml(childelement);
                        mIdleexpressionAnims.Add(expressionAnimInfo);
                    }
                }
                
            }
			
			if (state.Name == "Action" )
			{
				TouchInfo info = new TouchInfo();
				info.ColliderName = state.GetAttribute("name");
				info.Move = state.GetAttribute("moveAnim");
				info.Click = state.GetAttribute("clickAnim");
				info.Horizontal = state.GetAttribute("horizontal");
				info.Vertical = state.GetAttribute("vertical");
			
				mTouchInfoList.Add(info);
			}
        }
    }

    public void Start(GameObject owner)
    {

    	mOwnerManager = owner.GetComponent(typeof(AllPetManager)) as AllPetManager;   
        mOwnerAnim = owner.animation;
        mFlag = true;
        
        mIdleTimeCounter = 0;

        mOwnerAnim[mPoseName].wrapMode = WrapMode.Loop;
		mOwnerAnim[mPoseName].layer = 0;
        mOwnerAnim.CrossFade(mPoseName, 0.3f);
		mEndPositon = GameInput.mousePosition;
		mLasetMousePo = mEndPositon;
		mCurMousePo = mEndPositon;
        // UnityEngine.Random.Range with int arguments excludes the maximum, so this yields 3.
        mExpressionRandom = UnityEngine.Random.Range(3,4);
        mExpressionTime = 0f;

        mMouseButtonDown = false;

    }

    private bool mMouseButtonDown;

	public bool Update(GameObject owner)
    {
    	if(mOwnerManager == null || mOwnerAnim == null)
    		return true;

    	if(mOwnerManager.canTouch == false)
			return false;
            
		// When the start flag is set, the behaviour reports false as soon as the last idle
		// expression has stopped playing.
		if(mIsStartState && !mOwnerAnim.IsPlaying(mCurrentExpAnim))
		{
			Debuger.Log("mCurrentExpAnim");
			return false;
		}
		
		if(!mIsFinishPathNode)
		{
			mIdleTimeCounter += Time.deltaTime;
			
			// For example, with passtime 2 this returns false on the first frame after about two
			// seconds of accumulated deltaTime.
			if(mIdleTimeCounter > mPassTime)
				return false;
		}
		else
		{
			string boneName = string.Empty;
			
			if(GameInput.GetMouseButton(0))
			{			
				mClickTime += Time.deltaTime;
			}
			else
			{
                #region Facial expression animation

				// Idle expressions play only while the button is up, and a new one waits until the
				// previous clip's length has passed plus the interval. The clip is played once on
				// layer 1 over the pose.
				mCurrentExpTime += Time.deltaTime;
                if(mCurrentExpTime>mCurrentExpLength)
                {
                    mExpressionTime += Time.deltaTime;
                    if(mExpressionTime>mExpressionRandom)
                    {
                        mExpressionTime = 0;
                        mExpressionRandom = UnityEngine.Random.Range(3,4);
                        
                        if(mIdleexpressionAnims!=null && mIdleexpressionAnims.Count>0)
                        {
                            int rdm = UnityEngine.Random.Range(0,mIdleexpressionAnims.Count);
                            string exp = mIdleexpressionAnims[rdm].ExpressionName;
                            mOwnerAnim[exp].layer = 1;
                            mOwnerAnim[exp].wrapMode = WrapMode.Once;
                            mOwnerAnim.Play(exp);
                            mCurrentExpTime = 0;
                            mCurrentExpAnim = exp;
                            mCurrentExpLength = mOwnerAnim[exp].length;
                        }
                    }
                }
                
                #endregion
                
			}//end if!GetMouseButton
			
			if(GameInput.GetMouseButtonDown(0))
            {
            	mMouseButtonDown = true;
				//Find the bone of gameobject whitch hit ray,point,and normal
				DynamicColliderConfig.GetShourtRayPos(owner.transform.parent.name);
			}
				
			// On the press frame mClickTime already holds that frame's deltaTime, and
			// mMouseButtonDown was just set, so this fires immediately when one frame is shorter
			// than GameDefines.clickTime. Clearing mMouseButtonDown limits it to one firing per
			// press.
			if(mClickTime < GameDefines.clickTime && mClickTime > 0&&mMouseButtonDown)
			{		
                mMouseButtonDown = false;
				mCurrentShortestRay = DynamicColliderConfig.currentShortestRay;
				mClickTime = 0;
				
				#region click event
				
				// A distance of -1 marks that the ray hit no collider.
				if(mCurrentShortestRay.distance != -1)
				{	
					mOwnerManager.mRayBoneTrans = mCurrentShortestRay.collider.gameObject.transform;
		            mOwnerManager.mRayBonePos = mCurrentShortestRay.point;
					mOwnerManager.mIsChoosen = true;
					mOwnerManager.mCurrentTouchBone = mCurrentShortestRay.collider.gameObject.name;
					boneName = mCurrentShortestRay.collider.gameObject.name;
					string clickAnim = GetClickAnim(boneName);
					if(clickAnim!=string.Empty)
					{
						mOwnerAnim[clickAnim].wrapMode = WrapMode.Once;
						mOwnerAnim[clickAnim].layer = 1;
						mOwnerAnim.CrossFade(clickAnim,0.1f);
					}
					mCurrentClickAnim = clickAnim;
				}
				else
				{
					 mOwnerManager.mRayBoneTrans = null;
				}
				
				#endregion
				
			}
			if(GameInput.GetMouseButtonDown(0))
			{
                mCurrentInputPos = GameInput.mousePosition;
                mLastInputPos = mCurrentInputPos;
            }

            if(GameInput.GetMouseButton(0))
			{
                mCurrentInputPos = GameInput.mousePosition;


                // A pointer that moved less than one unit returns early. This includes the press
                // frame, where last and current are equal, so drag setup and speed updates happen
                // only on frames with movement.
                if(Vector2.Distance(mLastInputPos,mCurrentInputPos)<1)
                {
                    mOwnerManager.mIsChoosen = false;
                    if(mOwnerAnim[mCurrentDragAnim] != null)
                         mOwnerAnim[mCurrentDragAnim].wrapMode = WrapMode.Loop;
                
                    return true;
                }
				
                mLastInputPos = mCurrentInputPos;
				
				if(mOwnerAnim[mCurrentDragAnim] != null)
           		{
					float deltaPos;
					if(newGameMain.instance.curScene != newGameMain.GameScene._GAMEBATHROOM && PracticeManager.instance != null)
						PracticeManager.instance.CreateLoveParticle();	
						
					mEndPositon = GameInput.mousePosition;
	                mLasetMousePo = mCurMousePo;  
	                mCurMousePo = mEndPositon;
	
	                deltaPos = Vector3.Distance(mCurMousePo,mLasetMousePo);
	                float targetSpeed;
	                // The target speed comes from pointer travel this frame: under 2 gives 0.2,
	                // over 10 gives 2, over 3 gives 1.5, otherwise 1. Easing 20% per frame means
	                // speed 1 with a travel of 12 becomes 1.2.
	                if(deltaPos < 2)
	                	targetSpeed = 0.2f;
	                else if(deltaPos > 10)
	                	targetSpeed = 2;
	                else if(deltaPos > 3)
	                	targetSpeed = 1.5f;
	                else
	                	targetSpeed = 1;
	                mOwnerAnim[mCurrentDragAnim].speed = Mathf.Lerp(mOwnerAnim[mCurrentDragAnim].speed,targetSpeed,0.2f);
				}
				
				DynamicColliderConfig.GetShourtRayPos(owner.transform.parent.name);
		        mCurrentShortestRay = DynamicColliderConfig.currentShortestRay;
		        
		        if(mCurrentShortestRay.distance != -1 && mCurrentShortestRay.collider != null)
		        {       
		             #region TouchTimer
		            
		                    mOwnerManager.mTouchTime += Time.deltaTime;
							
		                    // The bone reported is the one chosen when the drag began, not the
		                    // collider hit now, while the hit point and transform follow the
		                    // current ray.
		                    mOwnerManager.mCurrentTouchBone = mCurrentDragBone;
		                    mOwnerManager.mRayBonePos = mCurrentShortestRay.point;
		                    mOwnerManager.mRayBoneTrans = mCurrentShortestRay.collider.gameObject.transform;
		
		                    mOwnerManager.mIsChoosen = true;
		                
		                #endregion
		            
		        }
		        else
		        {
		            mOwnerManager.mRayBoneTrans = null;
		        }
					
				if(mFlag)
				{
					 mFlag = false;
					
					// If this first moving frame misses every collider, mFlag stays false, so no
					// drag animation starts until the button is released.
					if(mCurrentShortestRay.distance != -1 && mCurrentShortestRay.collider != null)
					{
						mCurrentDragBone = mCurrentShortestRay.collider.gameObject.name;
                        
						mCurrentDragAnim = GetHorizontalAnim(mCurrentDragBone);
						if(mOwnerAnim[mCurrentDragAnim] != null)
						{
			                // Chest and head drags play on layer 1 alone; any other collider plays
			                // the head animation on layer 1 and the drag clip on layer 0.
			                if(mCurrentDragBone == "chest collider" || mCurrentDragBone == "head collider")
			                {
			                    mOwnerAnim[mCurrentDragAnim].layer = 1;
			                    mOwnerAnim[mCurrentDragAnim].wrapMode = WrapMode.Loop;
			                    mOwnerAnim.CrossFade(mCurrentDragAnim,0.3f);
			                    mOwnerAnim[mCurrentDragAnim].speed = 1;
			                }
			                else
			                {
			                    if(mOwnerAnim[mHeadAnim] != null)
			                    {
			                        mOwnerAnim[mHeadAnim].layer = 1;
			                        mOwnerAnim[mHeadAnim].wrapMode = WrapMode.Loop;
			                        mOwnerAnim[mHeadAnim].speed = 1;
			                        mOwnerAnim.CrossFade(mHeadAnim,0.3f);
			                    }
			
			                    mOwnerAnim[mCurrentDragAnim].layer = 0;
			                    mOwnerAnim[mCurrentDragAnim].wrapMode = WrapMode.Loop;
			                    mOwnerAnim.CrossFade(mCurrentDragAnim,0.3f);
			
			                    mOwnerAnim[mCurrentDragAnim].speed = 1;
			                }
                        }
						
					}
				}
			}
			
			// Release restores the pointer baseline, re-arms drag selection, lowers the drag and
			// head layers and cross-fades back to the pose.
			if(GameInput.GetMouseButtonUp(0))
            {
            	mMouseButtonDown = false;
                mEndPositon = GameInput.mousePosition;
				mLasetMousePo = mEndPositon;
				mCurMousePo = mEndPositon;
				mFlag = true;

                if(mOwnerAnim[mCurrentDragAnim] != null)
					mOwnerAnim[mCurrentDragAnim].layer = 0;
				
				if(mHeadAnim!=string.Empty)
					mOwnerAnim[mHeadAnim].layer = 0;
				
				mOwnerAnim.CrossFade(mPoseName,0.3f);
				mOwnerManager.mIsChoosen = false;
				mClickTime = 0;
                
                //  the end of the touch point
                mCurrentDragBone = string.Empty;
                mCurrentDragAnim = string.Empty;
            
			}
		}
        return  true;
    }

    
	
	/// <summary>
	/// Lookup helpers scan mTouchInfoList in order and return the first row whose collider name
	/// matches, or an empty string if none matches. An empty click result skips the click
	/// animation.
	/// </summary>
	private string GetClickAnim(string name)
	{
		for(int i=0;i<mTouchInfoList.Count;i++)
		{
			if(name == mTouchInfoList[i].ColliderName)
			{
				return mTouchInfoList[i].Click;
			}
		}
		return string.Empty;
	}
	
	private string GetHorizontalAnim(string name)
	{
		for(int i=0;i<mTouchInfoList.Count;i++)
		{
			if(name == mTouchInfoList[i].ColliderName)
			{
				return mTouchInfoList[i].Horizontal;
			}
		}
		return string.Empty;
	}
	private string GetVerticalAnim(string name)
	{
		for(int i=0;i<mTouchInfoList.Count;i++)
		{
			if(name == mTouchInfoList[i].ColliderName)
			{
				return mTouchInfoList[i].Vertical;
			}
		}
		return string.Empty;
	}
	private string GetMoveAnim(string name)
	{
		for(int i=0;i<mTouchInfoList.Count;i++)
		{
			if(name == mTouchInfoList[i].ColliderName)
			{
				return mTouchInfoList[i].Move;
			}
		}
		return string.Empty;
	}
	
    public void LateUpdate(GameObject owner)
    { 
    }

    /// <summary>
    /// Lowers the head and drag clips to layer 0 so they stop overriding the pose when the
    /// behaviour ends.
    /// </summary>
    public void End(GameObject owner)
    {
		mCurrentClickAnim = string.Empty;
    	
		if(mOwnerAnim[mHeadAnim] != null)
			mOwnerAnim[mHeadAnim].layer = 0;
		if(mOwnerAnim[mCurrentDragAnim] != null)
			mOwnerAnim[mCurrentDragAnim].layer = 0;
    }

    public void SetVales(InstructionData data)
    {
    }

    public void SetPathInfo(bool flag)
    {
        mIsFinishPathNode = flag;
    }

    /// <summary>
    /// When true, Update returns false once the current idle expression is no longer playing.
    /// </summary>
    public void SetStartInfo(bool flag)
    {
        mIsStartState = flag;
    }

    public void SendMessage(StateMessageData data)
    { 
    }

    /// <summary>
    /// Copies configuration only: the pose, passtime and head animation are copied, and the
    /// expression and touch lists are shared. All runtime fields start fresh and are set in Start.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourTouch newBehaviourTouch = new BehaviourTouch();
        newBehaviourTouch.mPoseName = this.mPoseName;
        newBehaviourTouch.mPassTime = this.mPassTime;
        // face looking at the specified position
        newBehaviourTouch.mHeadAnim = this.mHeadAnim;

        // initialize the facial expressions switching node
        newBehaviourTouch.mIdleexpressionAnims = this.mIdleexpressionAnims;

        
        newBehaviourTouch.mTouchInfoList = this.mTouchInfoList;
        return newBehaviourTouch;
    }

}
