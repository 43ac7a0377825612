/*
 * Runs a pet's animation state machine. States and global eye, close-eye and trail settings are
 * parsed from XML, and shortest link routes between states are precomputed. Each frame the current
 * state is updated while blink, close-eye and tail clips run alongside it. A template machine is
 * loaded once, and Create builds a per-owner copy with its own State objects that shares the route
 * tables. InstructionProcessor queues the route to a named target state, and Update walks that
 * queue, playing a configured transition clip between consecutive states; LateUpdate then corrects
 * root-motion drift of the parent transform.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System;


public class StateMachine
{
		//状态转换矩阵
		public int[,] mMatrixTable;
		//路径模板
		public int[,] mLinTable;
		//状态列表
		public List<State> mStates;
		//路径栈
		public Stack<int> mPath = new Stack<int>();
		//当前状态
		public State mCurrentState;
		//临时状态
		public State mTempState;
		//状态是否转换
		public bool mIsStateChanged = false;
		
		/// <summary>
		/// During a transition this is false until Update has tried to start the clip for the state
		/// pair, then true while that clip runs.
		/// </summary>
		public bool mIsPlayAnim = false;
		
		public AnimInfo mInfo;
		//前一个状态
		public State mLastState;
		
		/// <summary>
		/// Seconds the current transition clip has played; it is compared with the clip length to
		/// finish the transition.
		/// </summary>
		public float mTime = 0.0f;
		

		public  AnimRandom mEyeAnim;
		
		public string mEye = null;
		
		public string mTrail = null;
		
		public  float mEyeLength = 0.0f;
		
		/// <summary>
		/// Seconds since the blink clip was last started; reset each time the blink is replayed.
		/// </summary>
		private float mEyeTimeCounter;
		
		/// <summary>
		/// Set by Stop and cleared by Restart; while it is true, Update and LateUpdate return at
		/// once.
		/// </summary>
		bool m_IsStop  =  false;
		
		//位移用
		public bool mDisplaceEnd = false;
		
		/// <summary>
		/// Root bone world position recorded around a displacing clip; LateUpdate uses it as the
		/// reference for drift correction.
		/// </summary>
		public  Vector3 mRootBonePos;
		
		/// <summary>
		/// LateUpdate calls counted while a displacement correction is pending; the correction
		/// waits until the count passes 1.
		/// </summary>
		public  int mFrameCount = 0;
		
		public TrailInfo mTrailInfo;
		public List<CloseEyeInfo> mCloseEyeAnims;
		public string mCloseAnim;
		public CloseEyeInfo mCurNeedCloseAnim;
		/// <summary>
		/// Seconds the tracked close-eye source clip has been playing; reset when that clip stops.
		/// </summary>
		public float mCloseEyeTime = 0.0f;
		
		/// <summary>
		/// Accumulated frame time since the trail clip name was last rebuilt.
		/// </summary>
		public float mTailTime = 0;


		public AllPetManager petManager;
		public Animation mOwnerAnim;
		public Transform mRootBone;
		public Transform mOwnerTrans;
		public Transform mParentTrans;
		
		/// <summary>
		/// Parses the argument as XML text, with external resolution disabled. A state element with
		/// a non-empty startNode attribute becomes the current state, and if several have it, the
		/// last one wins. After link costs are built, Floyd–Warshall leaves mMatrixTable holding
		/// shortest step counts and mLinTable[j, k] holding the state just before k on the best
		/// route from j.
		/// </summary>
		public void LoadStatesXML(string fileName)
		{
				XmlDocument xml = new XmlDocument();
				xml.XmlResolver = null;
				xml.LoadXml(fileName);
				XmlNode statesMachine = xml.SelectSingleNode("StateMachine");
				//load Config
				XmlElement config = (XmlElement)statesMachine["Config"];
				XmlNodeList configNodes = config.ChildNodes;
				for (int i = 0; i < configNodes.Count; i++) {
						XmlElement element = configNodes[i] as XmlElement;
						if (element != null && element.Name == "GlobalAnim") {
								LoadGlobalAnim (element);
						}
				}
				
				//load States
				XmlElement states = (XmlElement)statesMachine["States"];
				XmlNodeList stateNodes = states.ChildNodes;
				mStates = new List<State> (stateNodes.Count);
				
				for (int i = 0; i < stateNodes.Count; i++) {
						XmlElement element = stateNodes[i] as XmlElement;
						if (element == null)
								continue;
						State state = new State ();
						state.LoadXML (element);
						if (element.GetAttribute ("startNode") != string.Empty) {
								this.mCurrentState = state;
						}
						mStates.Add (state);
				}
				mMatrixTable = new int[mStates.Count,mStates.Count];
				SetPathTable ();
				//load links
				int n = mStates.Count;
				mLinTable = new int[n, n];
				// Each entry starts as its row index, so the direct predecessor of k on a route
				// from j is j itself.
				for (int j = 0; j < n; j++) {
						for (int m = 0; m < n; m++) {
								mLinTable [j, m] = j;
						}
				}
				for (int i = 0; i < n; i++) {
						for (int j = 0; j < n; j++) {
								for (int k = 0; k < n; k++) {
										// With states A=0, B=1, C=2 and links A→B and B→C,
										// cost[0,2] starts at 10. Pivot i=1 gives 1+1=2, so
										// cost[0,2] becomes 2 and lin[0,2]=lin[1,2]=1, meaning B
										// precedes C.
										if (mMatrixTable [j, i] + mMatrixTable [i, k] < mMatrixTable [j, k]) {
												mMatrixTable [j, k] = mMatrixTable [j, i] + mMatrixTable [i, k];
												mLinTable [j, k] = mLinTable [i, k];
										}
								}
						}
				}
		}
	
		public void LoadGlobalAnim (XmlElement element)
		{
				XmlNodeList attributes = element.ChildNodes;
				for (int i = 0; i < attributes.Count; i++) {
						// Comment nodes are recognised by their markup and skipped before the
						// element cast.
						if(attributes[i].OuterXml.StartsWith("<!--") || attributes[i].OuterXml.EndsWith("-->"))
						{
							continue;
						}
						
						XmlElement attribute = (XmlElement)attributes [i];
						if (attribute.Name == "eye") {
								mEyeAnim = new AnimRandom ();
								mEyeAnim.Name = attribute.GetAttribute ("name");
								// The pause before each blink is later drawn between these two
								// values, in seconds.
								mEyeAnim.Max = float.Parse (attribute.GetAttribute ("maxtime"));
								mEyeAnim.Min = float.Parse (attribute.GetAttribute ("mintime"));
						}
						if (attribute.Name == "closeeye") {
								// Each closeeye child names a source clip. While that clip plays,
								// the close-eye clip runs during a window of time seconds that
								// begins start seconds in.
								mCloseEyeAnims = new List<CloseEyeInfo>();
								mCloseAnim = attribute.GetAttribute ("name");
								foreach(XmlNode node in attribute.ChildNodes)
								{
									XmlElement item = node as XmlElement;
									if(item == null)
										continue;
									CloseEyeInfo info = new CloseEyeInfo();
									info.name = item.GetAttribute("name");
									info.mStartTime = float.Parse(item.GetAttribute("start"));
									info.mTime = float.Parse(item.GetAttribute("time"));
									mCloseEyeAnims.Add(info);
								}
						}
						if (attribute.Name == "trail") {
								mTrailInfo = new TrailInfo ();
								mTrailInfo.LoadTrailInfo (attribute);
						}
				}
		}
		
		/// <summary>
		/// Needs Create to have set the animation, the transforms and the prefixed clip names.
		/// Binds bones for the current scene. If a start state exists, it puts the trail on layer 3
		/// and the blink on layer 4, draws the first blink pause, plays the blink once and starts
		/// the state.
		/// </summary>
		public void Start (GameObject owner)
		{
			if(newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
			{
				AnimBoneConfig.SetStreetAnimBone(mOwnerAnim,mOwnerTrans);
			}
			else
			{
				AnimBoneConfig.SetAnimBone(mOwnerAnim,mOwnerTrans);
			}
				mEyeLength = mOwnerAnim [mEye].length;
				if (mCurrentState != null) {
						mOwnerAnim [mTrail].layer = 3;
						mOwnerAnim [mEye].layer = 4;
						mEyeTimeCounter = 0;
						mEyeAnim.TimePoint = UnityEngine.Random.Range (mEyeAnim.Min, mEyeAnim.Max);
						mOwnerAnim.Play (mEye);
						mOwnerAnim [mEye].wrapMode = WrapMode.Once;
						mCurrentState.Start (owner);
				}
		}

		public void Update (GameObject owner)
		{
			if(m_IsStop)
				return ;
				mTailTime = mTailTime + Time.deltaTime;
				if(mCloseEyeAnims != null)
				{
					// Any playing source clip becomes the tracked one, and if several play, the
					// last in list order wins. Inside its window the close-eye clip loops on layer
					// 8, above the trail and blink layers.
					foreach(var item in mCloseEyeAnims)
					{
						if(mOwnerAnim.IsPlaying(item.name))
						{
							mCurNeedCloseAnim = item;
							if(mCloseEyeTime >= item.mStartTime && mCloseEyeTime <= (item.mStartTime + item.mTime) && !mOwnerAnim.IsPlaying(mCloseAnim))
							{
								mOwnerAnim[mCloseAnim].layer = 8;
								mOwnerAnim[mCloseAnim].wrapMode = WrapMode.Loop;
								mOwnerAnim.Play(mCloseAnim);
							}
						}
					}
				}
				//关眼睛的循环
				if(mCurNeedCloseAnim != null)
				{
					if(mOwnerAnim.IsPlaying(mCurNeedCloseAnim.name))
					{
						mCloseEyeTime = mCloseEyeTime + Time.deltaTime;
					}
					else
					{
						if(mCloseEyeTime != 0)
						{
							mCloseEyeTime = 0;
						}
					}
				}
				else
				{
					if(mCloseEyeTime != 0)
					{
						mCloseEyeTime = 0;
					}
				}
				// to stop close eyes  
				if(mCurNeedCloseAnim != null)
				{
						// Read as (source clip stopped and close-eye clip playing) or (window
						// passed); either way the close-eye clip stops and tracking clears.
						if(!mOwnerAnim.IsPlaying(mCurNeedCloseAnim.name) && mOwnerAnim.IsPlaying(mCloseAnim) == true || mCloseEyeTime > mCurNeedCloseAnim.mStartTime + mCurNeedCloseAnim.mTime)
						{
							mOwnerAnim.Stop(mCloseAnim);
							mCurNeedCloseAnim = null;
						}
				}
				
				if (mEyeAnim != null) {
						mEyeTimeCounter = mEyeTimeCounter + Time.deltaTime;
						// Example: with a blink length of 0.5 and a pause of 3, the blink is
						// stopped once the counter passes 0.5 and replayed with a new pause once
						// it passes 3.5. The replay also needs some clip to be playing on the
						// Animation.
						if (mEyeTimeCounter > mEyeAnim.TimePoint + mEyeLength && mOwnerAnim.isPlaying) {
								mOwnerAnim.Play (mEye);
								mEyeAnim.TimePoint = UnityEngine.Random.Range (mEyeAnim.Min, mEyeAnim.Max);
								mEyeTimeCounter = 0;
						}
						if (mEyeTimeCounter > mEyeLength) {
								mOwnerAnim.Stop (mEye);
						}		
				}
				if (petManager.mPlayTrail) {
						// After more than 1000 seconds of accumulated frame time, the trail clip
						// name is rebuilt from the pet's tail prefix and the current trail name.
						if(mTailTime > 1000)
						{
							mTailTime = 0;
							PetListCofig.PetInfo info = PetListCofig.GetPetInfo(owner.name);
							if(info != null)
							{
								string tail = info.mTailAnim + "_" + mTrailInfo.GetCurrentTrailName(owner);
								if(tail != mTrail)
								{
										mTrail = tail;
								}
								
							}
						}
						// The trail loops on layer 3 while trail playback is on; when it is off,
						// the trail drops to layer 0 instead of stopping.
						if (!mOwnerAnim.IsPlaying (mTrail)) {
								mOwnerAnim [mTrail].layer = 3;
								mOwnerAnim [mTrail].wrapMode = WrapMode.Loop;
								mOwnerAnim.CrossFade (mTrail);
						}
				} else {
						if (mOwnerAnim.IsPlaying (mTrail)) {
								mOwnerAnim [mTrail].layer = 0;
						}
				}
				
				if (mIsStateChanged) {
						// On the first frame of a transition, a clip is looked up for the
						// last-to-next state pair. If there is none, the machine switches to the
						// next state at once with a Fade instruction.
						if (!mIsPlayAnim) {
								mInfo = null;
								AnimBetweenStates animBetweenState = StateBetweenConfig.GetAnimBetweenState (mLastState.Name, mTempState.Name);
								if (animBetweenState != null) {
										// The close-eye clip loops through the transition only
										// when both states keep the eyes closed; otherwise it is
										// set to finish once and the blink restarts.
										if(mLastState.mIsClose && mTempState.mIsClose)
										{
											mOwnerAnim [mCloseAnim].layer = 8;
											mOwnerAnim [mCloseAnim].wrapMode = WrapMode.Loop;
											mOwnerAnim.Play (mCloseAnim);
										}
										else
										{
											mOwnerAnim [mCloseAnim].wrapMode = WrapMode.Once;
											mOwnerAnim.Play(mEye);
										}
										mInfo = new AnimInfo ();
										mInfo.Name = animBetweenState.Name;
										mInfo.LoopTime = animBetweenState.LoopTime;
										mInfo.Displace = animBetweenState.Displace;
										mInfo.FDisplace = animBetweenState.FDisplace;//过渡动画中的位移，播放完成后不复原
										
										// For FDisplace, the root bone is recorded before the clip
										// so LateUpdate can keep the displacement afterwards, and
										// the clip starts with Play instead of a cross-fade.
										if (mInfo.FDisplace) {
												mRootBonePos = mRootBone.position;
												mDisplaceEnd = true;
										}
										// A Displace clip plays once and its end position is
										// captured when it finishes; other transition clips clamp
										// on their last frame.
										if(mInfo.Displace)
										{
												mOwnerAnim [mInfo.Name].wrapMode = WrapMode.Once;
										}
										else
										{
												mOwnerAnim [mInfo.Name].wrapMode = WrapMode.ClampForever;
										}
										
										mOwnerAnim [mInfo.Name].layer = 0;
										// Trail is not set on this new AnimInfo, so it stays false
										// and trail playback is switched off for the transition.
										petManager.mPlayTrail = mInfo.Trail;
										if (mInfo.FDisplace) {
												mOwnerAnim.Play (mInfo.Name);
										} else {
												mOwnerAnim.CrossFade (mInfo.Name, 0.1f);
										}
										petManager.mIsInIdle = false;
								}
								
								if (mInfo == null) {
										InstructionData data = new InstructionData ();
										data.InstructionName = "Fade";
										mCurrentState = mTempState;
										mCurrentState.SendData (data);
										mIsStateChanged = false;
										mCurrentState.Start (owner);
								}
								mIsPlayAnim = true;
						} else {
								if (mInfo != null) {
										mTime = mTime + Time.deltaTime;

										// The transition ends when elapsed time reaches the clip
										// length; the next state then starts, and the next queued
										// step can be taken.
										if (mTime >= mOwnerAnim [mInfo.Name].length) {
												if (mInfo.Displace) {
														petManager.mIsDisplace = true;
														mFrameCount = 0;
														mRootBonePos = mRootBone.position;
														mDisplaceEnd = true;
												}
												mIsStateChanged = false;
												mIsPlayAnim = false;
												mTime = 0;
												mCurrentState = mTempState;
												mCurrentState.Start (owner);
										}
								}
						}
				} else {
						mCurrentState.Update (owner);
						// A queued step is taken only after the current state reports Leave;
						// popping gives the next state toward the target.
						if (mPath != null && mPath.Count > 0 && mCurrentState.Leave) {
								mIsStateChanged = true;
								mIsPlayAnim = false;
								mLastState = mCurrentState;
								mCurrentState.End (owner);
								mTempState = mStates [mPath.Pop ()];
						}
				}
		}

		public void LateUpdate (GameObject owner)
		{
			if(m_IsStop)
				return ;
				if (mInfo != null) {
						// In the contest scene, while this flip clip plays, the parent is pinned
						// to one of two fixed poses. Which pose depends on whether this pet's user
						// id matches the selected dog manager's.
						if(newGameMain.instance.curScene == newGameMain.GameScene._GAMECONTEST && mOwnerAnim.IsPlaying("golden_rollover_flip") == true)
						{
							if(petManager.user_id == newGameMain.instance.selectDogManager.user_id)
							{
								owner.transform.parent.position = new Vector3(-3.0f,1.87f,-2.0f);
								owner.transform.parent.eulerAngles = new Vector3(0,100,0);
							}
							else
							{
								owner.transform.parent.position = new Vector3(2.56f,1.87f,-2.0f);
								owner.transform.parent.eulerAngles = new Vector3(0,260,0);
							}							
						}
						else
						{
								// After a Displace clip stops, this waits more than one frame,
								// then moves the parent against the root bone's horizontal change
								// since recording, which cancels that change; height is left
								// alone.
								if (mInfo.Displace && !mOwnerAnim.IsPlaying (mInfo.Name)) {
										mFrameCount++;
										if (mDisplaceEnd && mFrameCount > 1) {
												Vector3 pos = mRootBone.position - mRootBonePos;
												pos.y = 0;
												mParentTrans.position = mParentTrans.position - pos;
												
												mDisplaceEnd = false;
												mFrameCount = 0;
										}
								}
								// The same correction for FDisplace, applied while the clip is
								// still playing, against the position recorded before it started.
								if (mInfo.FDisplace && mOwnerAnim.IsPlaying (mInfo.Name)) {
										mFrameCount ++;
										if (mDisplaceEnd && mFrameCount > 1) {
												Vector3 pos = mRootBone.position - mRootBonePos;
												pos.y = 0;
												mParentTrans.position = mParentTrans.position - pos;

												mDisplaceEnd = false;
												mFrameCount = 0;
										}
								}
						}
				}
				if (mCurrentState != null) {
						mCurrentState.LateUpdate (owner);
				}
		}

		public void ProcessMessage (StateMessageData data)
		{
				mCurrentState.SendMessage (data);
		}

		/// <summary>
		/// Clears any queued route, forwards the instruction to the named target state and queues
		/// the route to it from the current state. An unknown target name returns after the clear
		/// and leaves the machine where it is.
		/// </summary>
		public void InstructionProcessor (InstructionData data, GameObject owner)
		{
				if (mPath != null) {
						mPath.Clear ();
				}
				int index1 = GetIndex (CurrentStateName);
				int index2 = GetIndex (data.InstructionName);
				if (mStates == null) {
						Debug.LogError ("states is null");
						return;
				}
				if (index2 < 0 || index2 >= mStates.Count)
						return;
				if (mStates [index2] == null) {
						Debug.LogError ("don't have state, index : " + index2);
						return;
				}
				mStates [index2].SendData (data);
				Root (index1, index2);
		}

		public void SendData (InstructionData data)
		{
				mCurrentState.SendData (data);
		}

		/// <summary>
		/// True when no steps remain queued and the current state reports Leave.
		/// </summary>
		public bool CurrentStateFinished {
				get {
						if (mPath != null && mPath.Count == 0 && mCurrentState != null && mCurrentState.Leave)
								return true;
						return false;
				}
		}

		public string CurrentStateName {
				get {
						if (mCurrentState != null) {
								return mCurrentState.Name;
						} else {
								Debuger.LogWarning("Current State is null");
								return string.Empty;
						}
				}
		}
		
		public bool CurrentStateLookAt
		{
			get{
				return mCurrentState.mIsLookAt;
			}
		}

		public string LastStateName {
				get {
						return mLastState.Name;
				}
		}

		/// <summary>
		/// Linear search; the first match wins, and -1 is returned when no state has the name.
		/// </summary>
		public int GetIndex (string name)
		{
				for (int i = 0; i < mStates.Count; i++) {
						if (mStates [i] != null && mStates [i].Name == name) {
								return i;
						}
				}
				return -1;
		}

		/// <summary>
		/// Costs are 0 on the diagonal, 1 for each declared link and 10 for unlinked pairs. A chain
		/// of links therefore replaces a pair's cost only when it has fewer than 10 steps.
		/// </summary>
		public void SetPathTable ()
		{
				for (int i = 0; i < mStates.Count; i++) {
						for (int j = 0; j < mStates.Count; j++) {
								if (i == j) {
										mMatrixTable [i, j] = 0;
								} else {
										mMatrixTable [i, j] = 10;
								}
						}
				}
				for (int i = 0; i < mStates.Count; i++) {
						for (int j = 0; j < mStates [i].Links.Count; j++) {
								Link link = mStates [i].Links [j];
								int x = GetIndex (link.StateName);
								mMatrixTable [i, x] = 1;
						}
				}
		}

		/// <summary>
		/// Walks predecessors backward from target to source, pushing each state, so the stack pops
		/// in forward order and source itself is never pushed. For A→B→C, Root(A, C) pushes C, then
		/// B, so B pops first. When source equals target, only target is pushed.
		/// </summary>
		public void Root (int source, int target)
		{
				int x = target;
				do {
						mPath.Push (x);
						mStates [x].SendPathInfo (false);
						mStates [x].SendStartInfo (false);
						x = mLinTable [source, x];
				} while (x != source);
				mStates [target].SendPathInfo (true);
				mCurrentState.SendPathInfo (true);
				mCurrentState.SendStartInfo (true);
		}

		/// <summary>
		/// Fills another machine from this template. Each State is copied onto a new one for the
		/// owner, while the tables, blink, close-eye and trail settings and mInfo are assigned by
		/// reference and shared. The start state is streetstand in the street scene, otherwise the
		/// state named like the template's current one. Clip names get the pet's prefixes only when
		/// pet info is found.
		/// </summary>
		public void Create (StateMachine machine, GameObject owner)
		{
				machine.mStates = new List<State> (mStates.Count);
				foreach (State state in mStates) {
						State s = new State ();
						state.Create (s, owner);
						if (newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET) {
								if (s.Name == "streetstand") {
										machine.mCurrentState = s;
								}
								machine.mStates.Add (s);
						} else {
								if (s.Name == mCurrentState.Name) {
										machine.mCurrentState = s;
								}
								machine.mStates.Add (s);
						}
				}
				machine.mLinTable = mLinTable;
				machine.mMatrixTable = mMatrixTable;
				machine.mEyeAnim = mEyeAnim;
				machine.mCloseEyeAnims = mCloseEyeAnims;
				machine.mTrailInfo = mTrailInfo;
				machine.mInfo = mInfo;
				machine.petManager = owner.GetComponent<AllPetManager>();
				machine.mOwnerAnim = owner.animation;
				machine.mOwnerTrans = owner.transform;
				machine.mRootBone = owner.transform.Find ("Null/Bip01");
				machine.mParentTrans = owner.transform.parent;
				PetListCofig.PetInfo info = PetListCofig.GetPetInfo(owner.name);
				if(info != null)
				{
					machine.mTrail = info.mTailAnim + "_" + mTrailInfo.GetCurrentTrailName(owner);
					machine.mEye = info.mEyeAnim + "_" + mEyeAnim.Name;
					machine.mCloseAnim = info.mEyeAnim + "_" + mCloseAnim;
				}
		}

		//停在某个状态
		public void Stop ()
		{
				// Ends the current state and falls back to the first loaded state.
				if (mCurrentState != null) {
						mCurrentState.End (mOwnerTrans.gameObject);
						mCurrentState = mStates [0];
				}
				if (mOwnerAnim != null) {
						mOwnerAnim.Play ("golden_stand_idle");
				}
				m_IsStop = true;
				if(mPath!=null)
				mPath.Clear ();
		}
		/// <summary>
		/// Only clears the stop flag and loops the idle clip. The current state's Start is not
		/// called again before Update resumes.
		/// </summary>
		public void Restart()
		{
			if (mOwnerAnim != null) {
				mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
				mOwnerAnim.Play ("golden_stand_idle");
			}
			m_IsStop = false;
		}
}
