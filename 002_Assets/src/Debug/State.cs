/*
 * Defines one state of a state machine: its name, look-at and close-eye flags, a list of
 * behaviours built from XML names, and outgoing links to other states. LoadXML fills a template
 * instance, and Create copies that template onto a state for a given owner, giving it a fresh copy
 * of each behaviour. At run time the caller drives Start, then Update and LateUpdate each frame,
 * then End, and each call is forwarded to every behaviour in list order. Leave reports when the
 * state is ready to exit: either a delay set through SendData has elapsed, or a behaviour's Update
 * returned false. SendMessage, SendPathInfo and SendStartInfo only broadcast to the behaviours.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class State
{
		//过渡动画的时间
		
		public float mDelayTime = 0.0f;
		//过渡动画当前时间
		public float mTime = 0.0f;
		/// <summary>
		/// Read through Leave; only End clears it, except when a blocking BehaviourPlayAnimation
		/// resets it during the timed check.
		/// </summary>
		public bool mIsLeave = false;
		public string mName;
		/// <summary>
		/// Create hands this same list object to each copy instead of cloning it.
		/// </summary>
		public List<Link> mLinks;
		public List<BehaviourInterface> mBehaviours = new List<BehaviourInterface> ();
		public bool mIsLookAt = false;
		public AllPetManager mOwnerManager;
		public bool mIsClose = false;

		/// <summary>
		/// bool.Parse throws if lookat is missing, since GetAttribute then returns an empty string.
		/// mLinks is rebuilt on each call, but behaviours keep being appended to mBehaviours.
		/// </summary>
		public void LoadXML (XmlElement element)
		{
				mLinks = new List<Link> ();
				mName = element.GetAttribute ("name");
				mIsLookAt = bool.Parse (element.GetAttribute ("lookat"));
				// An absent closeeye reads as an empty string, so it defaults to false instead of
				// throwing.
				if (element.GetAttribute ("closeeye") != string.Empty) {
						mIsClose = bool.Parse (element.GetAttribute ("closeeye"));
				} else {
						mIsClose = false;
				}
				// An empty name is only logged, and loading still goes on.
				if (mName == string.Empty) {
						Debuger.Log ("The State Name is null");
				}
				XmlNodeList nodeList = element.ChildNodes;
		
				XmlElement Behaviours = null;
				XmlElement Links = null;
				for (int i = 0; i < nodeList.Count; i++) {
						// Every child must be an element, or the cast throws. If a tag appears
						// twice, the last one wins.
						XmlElement element2 = (XmlElement)nodeList [i];
						if (element2.Name == "Behaviours") {
								Behaviours = element2;
						}
						if (element2.Name == "Links") {
								Links = element2;
						}
				}
				if (Behaviours != null) {
						XmlNodeList nodeList2 = Behaviours.ChildNodes;
			
						for (int i = 0; i < nodeList2.Count; i++) {
								XmlElement element3 = (XmlElement)nodeList2 [i];
								string name = element3.GetAttribute ("name");
								// The name must match a case in CreateBehaviour, because an
								// unknown name gives null here.
								BehaviourInterface behaviour = CreateBehaviour (name);
								behaviour.LoadXML (element3);
								mBehaviours.Add (behaviour);
						}
				}
				if (Links != null) {
						XmlNodeList nodeList2 = Links.ChildNodes;
						for (int i = 0; i < nodeList2.Count; i++) {
								XmlElement element3 = (XmlElement)nodeList2 [i];
								Link link = new Link ();
								link.LoadXML (element3);
								mLinks.Add (link);
						}
				}
		}

		/// <summary>
		/// Matching is exact and case-sensitive. Unknown names are logged and return null.
		/// </summary>
		private BehaviourInterface CreateBehaviour (string name)
		{
				BehaviourInterface behaviour = null;
				switch (name) {
				case "BehaviourSimpleAnim":
						behaviour = new BehaviourSimpleAnim ();
						break;
				case "BehaviourOneAnim":
						behaviour = new BehaviourOneAnim ();
						break;
				case "BehaviourSpecialAnim":
						behaviour = new BehaviourSpecialAnim ();
						break;
				case "BehaviourAnimationList":
						behaviour = new BehaviourAnimationList ();
						break;
				case "BehaviourAnimWithEffect":
						behaviour = new BehaviourAnimWithEffect ();
						break;
				case "BehaviourPlayAnimation":
						behaviour = new BehaviourPlayAnimation ();
						break;
				case "BehaviourStandTurnAnim":
						behaviour = new BehaviourStandTurnAnim ();
						break;
				case "BehaviourFriendDog":
						behaviour = new BehaviourFriendDog ();
						break;
				case "BehaviourFurniAnim":
						behaviour = new BehaviourFurniAnim ();
						break;
				case "BehaviourAdjust":
						behaviour = new BehaviourAdjust ();
						break;
				case "BehaviourFurniture":
						behaviour = new BehaviourFurniture ();
						break;
				case "BehaviourInteractDog":
						behaviour = new BehaviourInteractDog ();
						break;
				case "BehaviourJumpUp":
						behaviour = new BehaviourJumpUp ();
						break;
				case "BehaviourJumpDown":
						behaviour = new BehaviourJumpDown ();
						break;
				case "BehaviourLookAt":
						behaviour = new BehaviourLookAt ();
						break;
				case "BehaviourMove":
						behaviour = new BehaviourMove();
						break;
				case "BehaviourStreetMove":
						behaviour = new BehaviourStreetMove();
						break;
				case "BehaviourTouch":
						behaviour = new BehaviourTouch ();
						break;
				case "BehaviourPlaySound":
						behaviour = new BehaviourPlaySound ();
						break;
				default:
						Debuger.LogError ("not found BehaviourInterface:" + name);
						break;
				}
				return behaviour;
		}

		public void Start (GameObject owner)
		{
				if (mIsClose) {
						// For example, an owner named "Pet01" plays "Pet01_closeeye", looped on
						// layer 8, and only if that clip exists.
						string animName = owner.name + "_closeeye";
						if (owner.animation [animName] != null) {
								owner.animation [animName].wrapMode = WrapMode.Loop;
								owner.animation [animName].layer = 8;
								owner.animation.Play (animName);
						}
				}

				for (int i = 0; i < mBehaviours.Count; i++) {

						mBehaviours [i].Start (owner);
				}
		}

		public void Update (GameObject owner)
		{
				// With a delay of 2 and 0.5 s frames, mTime reaches 2.0 on the fourth frame. The
				// state can then leave unless some BehaviourPlayAnimation reports CanLeave false,
				// in which case mTime keeps growing and the check repeats every frame.
				if (mDelayTime > 0) {
						mTime = mTime + Time.deltaTime;
						if (mTime >= mDelayTime) {
								mIsLeave = true;

								for (int i = 0; i < mBehaviours.Count; i++) {
										if (mBehaviours [i] is BehaviourPlayAnimation) {
												if (!(mBehaviours [i] as BehaviourPlayAnimation).CanLeave) {
														mIsLeave = false;
												}
										}
								}

								if (mIsLeave) {
										mTime = 0;
								}
						}
				}

				// Any behaviour whose Update returns false forces a leave, whatever the delay. All
				// behaviours are still updated in that frame.
				for (int i = 0; i < mBehaviours.Count; i++) {
					
						bool finish = mBehaviours [i].Update (owner);
						if (!finish) {
								mIsLeave = true;
								mTime = 0;
						}	
				}
		}

		public void LateUpdate (GameObject owner)
		{
				for (int i = 0; i < mBehaviours.Count; i++) {
						mBehaviours [i].LateUpdate (owner);
				}
		}

		public void End (GameObject owner)
		{
				for (int i = 0; i < mBehaviours.Count; i++) {
						mBehaviours [i].End (owner);
				}
				// Resetting the flag and timer lets the state be entered again. mDelayTime keeps
				// its value.
				mIsLeave = false;
				mTime = 0;
		}

		public void SendData (InstructionData data)
		{
				// "Fade" instructions leave the delay unchanged, but they still reach every
				// behaviour.
				if (data.InstructionName != "Fade") {
						mDelayTime = data.Time;
				}
				for (int i = 0; i < mBehaviours.Count; i++) {
						mBehaviours [i].SetVales (data);
				}
		}

		public void SendMessage (StateMessageData data)
		{
				for (int i = 0; i < mBehaviours.Count; i++) {
						mBehaviours [i].SendMessage (data);
				}
		}

		public bool CheckLink (string name)
		{
				// Linear scan for an exact match on StateName.
				for (int i = 0; i < mLinks.Count; i++) {
						if (mLinks [i].StateName == name)
								return true;
				}
				return false;
		}

		public void SendPathInfo (bool flag)
		{
				for (int i = 0; i < mBehaviours.Count; i++) {
						mBehaviours [i].SetPathInfo (flag);
				}
		}

		public void SendStartInfo (bool flag)
		{
				for (int i = 0; i < mBehaviours.Count; i++) {
						mBehaviours [i].SetStartInfo (flag);
				}
		}

		public bool Leave {
				get { return mIsLeave; }
		}

		public string Name {
				get { return mName; }
		}

		public List<Link> Links {
				get { return mLinks; }
		}

		/// <summary>
		/// Behaviours are appended to the target's list, which is not cleared first. mDelayTime is
		/// not copied, and the manager is null if the owner lacks that component.
		/// </summary>
		public void Create (State state, GameObject owner)
		{
				state.mName = mName;
				state.mLinks = mLinks;
				foreach (BehaviourInterface behaviour in mBehaviours) {
						BehaviourInterface b = behaviour.Create (owner);
						state.mBehaviours.Add (b);
				}
				state.mIsLookAt = mIsLookAt;
				state.mIsClose = mIsClose;
				state.mOwnerManager = (AllPetManager)owner.GetComponent ("AllPetManager");
		}
}
