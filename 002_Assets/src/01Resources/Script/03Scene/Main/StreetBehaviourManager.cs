/*
 * Moves the player's pet along a side-scrolling street, fills the street with other users' dogs
 * and runs the pet's street events. Update turns a press off the UI into a run toward the pressed
 * half of the screen and a release into idle. After DogGoToEvent, it waits for the run to finish
 * before playing the event and asking for a reward. Dog records arrive through SetStreetDogList
 * into a queue without duplicates. StreetMeetDog moves one record per random interval onto a free
 * lane and asks for the dog to be spawned, and ReceiveStreetDog places and starts it.
 * ClearStreetDog turns dogs back at the borders and despawns distant ones. A reward is shown only
 * once both DogCommitAward and ServerCommitAward are true.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;


/// <summary>
/// Links one house's scene objects to its ids; the numeric fields other than House_ID start at -1.
/// </summary>
public class HOUSE_TAG
{
	public int House_ID;									// 房子的ID，和NO对应
	public GameObject House;								// 房子的对象
	public GameObject Chest;								// 宝箱的对象
	public int Player_House_NO = -1;						// 房子的NO
	public int House_Num_ID = -1;							// 房子的模型ID
	public int Yard_Style_ID = -1;							// 院子的框架模型ID
	public int Yard_Num_ID = -1;							// 院子的内容模型ID
	public int Resi_Info_ID = -1;							// 用户的ID
}

public class RESI_INFO
{
	public GameObject ResidentInfoWindow;					// 用户窗口对象
	public GameObject NeedEnergySign;							// 需要的体力标志
	public UIButton	AddFriendBtn;							// 添加好友按钮
	public UIButton VisitBtn;								// 拜访按钮
	public UIButton ImageInfoBtn;							// 查看用户资料按钮
	public SpriteText UserAge;								// 年纪
	public SpriteText UserName;								// 用户名字
	public SpriteText UserLevel;
	public SpriteText Location;								// 家的位置
	public List<SimpleSprite> UserImage;					// 用户头像框和图像
	public UIStateToggleBtn BoyOrGirl;						// 狗的性别
	
	public int Photo_Apply_Id;
	public SpriteText DogsSize;
	public SpriteText DogsBreed;


	/// <summary>
	/// Finds each widget by a fixed child name; if a child is missing, Transform lookup returns
	/// null and the constructor throws. The buttons are wired by method name to the StreetManager
	/// and UIHouse instances, and both dog text fields start as a single space.
	/// </summary>
	public RESI_INFO(GameObject window)
	{
		ResidentInfoWindow = window;
		NeedEnergySign = window.transform.FindChild("NeedEnergySign").gameObject;
		UserAge = (SpriteText)window.transform.FindChild("StreetUserAge").GetComponent("SpriteText");
		UserName = (SpriteText)window.transform.FindChild("StreetUserName").GetComponent("SpriteText");
		UserLevel = (SpriteText)window.transform.FindChild("StreetUserLevel").GetComponent("SpriteText");
		Location = (SpriteText)window.transform.FindChild("StreetLocation").GetComponent("SpriteText");
		DogsSize = (SpriteText)window.transform.FindChild("StreetDogsSize").GetComponent("SpriteText");
		DogsSize.Text = " ";
		DogsBreed = (SpriteText)window.transform.FindChild("StreetDogsBreed").GetComponent("SpriteText");
		DogsBreed.Text = " ";
		UserImage = new List<SimpleSprite>();
		UserImage.Add((SimpleSprite)window.transform.FindChild("StreetUserImage").GetComponent("SimpleSprite"));
		BoyOrGirl = (UIStateToggleBtn)window.transform.FindChild("StreetBoyOrGirl").GetComponent("UIStateToggleBtn");
		AddFriendBtn = (UIButton)window.transform.FindChild("StreetAddFriendBtn").GetComponent("UIButton");
		AddFriendBtn.scriptWithMethodToInvoke = StreetManager.instance;
		AddFriendBtn.RenderCamera = Camera.main;
		VisitBtn = (UIButton)window.transform.FindChild("StreetVisitBtn").GetComponent("UIButton");
		VisitBtn.Text = DogsGameDefines.Visit_Btn_Show_Text;
		VisitBtn.scriptWithMethodToInvoke = StreetManager.instance;
		VisitBtn.methodToInvoke = "StreetVisit";
		VisitBtn.RenderCamera = Camera.main;
		
		ImageInfoBtn = (UIButton)window.transform.FindChild("ImageInfoBtn").GetComponent("UIButton");
		ImageInfoBtn.scriptWithMethodToInvoke = UIHouse.instance;
		ImageInfoBtn.methodToInvoke = "ViewRoleInfoClick";
	}
}

/// <summary>
/// 控制华丽大街上的交互行为（如：出现宠物，经过宠物身边，靠近宠物，事件）
/// </summary>
public class StreetBehaviourManager : MonoBehaviour {

	private static StreetBehaviourManager sInstance;
	/// <summary>
	/// Looks up the component lazily on the object named "Street Manager" and returns null while no
	/// such object exists; Start also fills it.
	/// </summary>
	public static StreetBehaviourManager instance {
		get {
			if (sInstance == null) {
				GameObject instance_object = GameObject.Find("Street Manager");
				if(instance_object != null)
				{
					sInstance = (StreetBehaviourManager)instance_object.GetComponent("StreetBehaviourManager");
				}
			}
			return sInstance;
		}
	}
	private Transform DogTF;
	private AllPetManager petManager;
	/// <summary>
	/// Bitmask selecting only physics layer 12, used by isRayColStreetLayer.
	/// </summary>
	const int s_layer = 1 << 12;
	/// <summary>
	/// Z of the centre lane; it equals street_line[3] and the z that Update pins on Dog_Next_Posi.
	/// </summary>
	float Original_Point = -120;
	private short Response_Interval;
	public Vector3 Dog_Next_Posi;
	RaycastHit hit_road;								// 射线碰到的路
	Camera maincamera;
	public List<PtCntStreetDogInfo> streetdoginfolist;
	private Queue<PtCntStreetDogInfo> streetdoginfoqueue;
	/// <summary>
	/// Z positions of the six lanes that other dogs walk on; street_line_flag uses the same
	/// indices.
	/// </summary>
	private float[] street_line = { -112.5f, -115, -117.5f, -120, -122.5f, -125};
	private float time_clock;
	private bool start_move;
	private int dog_index;
	private bool check_stop;
	/// <summary>
	/// True marks a lane as taken. Index 3 is the player's lane, so Init sets it and GetStreetLine
	/// never offers it.
	/// </summary>
	bool[] street_line_flag;
	
	
	GameObject Target_Arrow;
	ParticleSystem Arrow_Particle;
	
	public List<STREET_DOG> StreetDogList;
	
	float Time_Interval;

	float createdog_timer;
	
	float cleardog_timer;
	/// <summary>
	/// Dogs to despawn are collected here and removed after the scan, so StreetDogList indices
	/// don't shift during the for loop.
	/// </summary>
	List<newGameMain.SceneDogs> cleardogidlist = new List<newGameMain.SceneDogs>();
	
	float applydog_timer;
	
	// 宠物跑向事件
	private bool DogGoToEventFlag;
	/// <summary>
	/// Events already placed on the street, keyed by house number. GetEventReward and ReFindEvent
	/// read the current house's entry.
	/// </summary>
	public Dictionary<int,PtCntStreetEventInfo> Street_Event_Now = new Dictionary<int, PtCntStreetEventInfo> ();
	public GameObject EventObj;
	private PtCntStreetEventInfo street_event_now;
	private bool Street_PlayerCommitEvent;
	public bool DogCommitAward;
	private int street_awardgold;
	private int street_awardmaturity;
	private int street_awardexp;
	private PtCntUserGoodsList street_awardgoodslist;
	private bool ServerCommitAward;
	public string dog_event_instructname;
		
	void Start () 
	{
		if (sInstance == null) {
				sInstance = (StreetBehaviourManager)this.gameObject.GetComponent ("StreetBehaviourManager");
		}
		
		Init ();
	}
	
	void Update () {
		// Only a new press that misses the UI can start a run; while start_move is set, only a
		// release is checked.
		if( !start_move && GameInput.GetMouseButtonDown(0) && !UIManager.instance.DidAnyPointerHitUI())
		{
			// 根据正在进行的任务决定宠物是否可以移动
			if (petManager.curState == AllPetManager._PET_STATE.PET_STREETEVENT)
			{
				return;
			}
			// When StreetCheckFlag is still false after this check, the press starts a free run.
			StreetManager.instance.CheckStreetBehaviour();
			if(!StreetManager.instance.StreetCheckFlag)
			{
				check_stop = false;
				Vector3 euler = DogTF.eulerAngles;
				Vector3 temp;
				// The ±10000 x target is so far away that the pet keeps running until release. For
				// example, a press at x 100 on a 960-wide screen faces the pet left (-90°).
				if(GameInput.mousePosition.x < Screen.width / 2)
				{
					temp = new Vector3(-10000,0,0);
					euler.y = -90;
					DogTF.eulerAngles = euler;
				}
				else
				{
					temp = new Vector3(10000,0,0);
					euler.y = 90;
					DogTF.eulerAngles = euler;
				}
				Dog_Next_Posi = DogTF.position + temp;
				Dog_Next_Posi.z = -120;
				petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUN);
				start_move = true;
			}
		}
		else if(start_move && GameInput.GetMouseButtonUp(0))
		{
			petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREET_IDLE);
			start_move = false;
		}
		
		// check_stop is set only by DogGoToEvent. When the run to the event ends, the pet idles
		// and claims the reward. If the bones sufficed, the event animation plays here; the cash
		// path plays it in TriggerStreetEventUseCash.
		if(check_stop && petManager != null && petManager.CurrentStateFinished)
		{
			petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREET_IDLE);
			check_stop = false;
			if(DogGoToEventFlag)
			{
				DogGoToEventFlag = false;
				if(EventObj.animation != null)
				{
					EventObj.animation.Play();
				}
				GetEventReward();
				if(Street_PlayerCommitEvent)
				{
					StreetEventPlayState();
				}
			}
		}
		StreetAwardCheck();
		StreetMeetDog();
		ClearStreetDog();
	}
	
	/// <summary>
	/// After 0.06 s, retargets the pet at obj and restarts the run to the end. It needs a
	/// Street_Event_Now entry for the current house, or the dictionary lookup throws.
	/// </summary>
	IEnumerator ReFindEvent(GameObject obj)
	{
		yield return new WaitForSeconds(0.06f);
		if(obj != null)
		{
			PtCntStreetEventInfo cnt_event_info = Street_Event_Now[StreetManager.instance.Cur_House_NO];

			StreetEventConfig.StreetEventInfo event_info = StreetEventConfig.StreetEventInfoList[cnt_event_info.EventID];
			Vector3 event_posi = obj.transform.position;
			event_posi.z = event_info.positionz2;
			event_posi = StreetManager.instance.GetEventPosiForPickMoney(event_posi,DogTF.transform.position,event_info.distance);
			Dog_Next_Posi = obj.transform.position;
			petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUNTOEND);
		}
	}
	
	#region 华丽狗的行为
	
	// 是否为合法的华丽大街宠物
	public List<PtCntStreetDogInfo> StreetDogInfoList {
		get{
			return streetdoginfolist;
		}
	}
	
	// 华丽狗的初始化
	public void Init()
	{
		DogTF = newGameMain.instance.selectPetControl.transform;
		petManager = newGameMain.instance.selectDogManager;
		Dog_Next_Posi = Vector3.zero;
		maincamera = Camera.main;
		Response_Interval = 0;
		dog_index = 0;
		start_move = false;
		check_stop = false;
		
		streetdoginfolist = new List<PtCntStreetDogInfo>();
		streetdoginfoqueue = new Queue<PtCntStreetDogInfo>();
		StreetDogList = new List<STREET_DOG>();
		
		Time_Interval = Random.Range((int)DogsGameDefines.STREET_DOG_RANDOM_MIN,(int)DogsGameDefines.STREET_DOG_RANDOM_MAX);
		createdog_timer = 4;
		cleardog_timer = 0;
		applydog_timer = 0;

		street_line_flag = new bool[6];
		for(int i = 0; i < 6; ++i)
		{
			street_line_flag[i] = false;
		}
		street_line_flag[3] = true;
		NetControl.instance.netbase.GetSomeStreetDog(DogsGameDefines.STREET_DOG_APPLY_NUM);
	}
	
	private void RemoveTargetArrow()
	{
		Target_Arrow.transform.position = new Vector3(0,3000,0);
		Arrow_Particle.Stop();
	}
	
	// 检查射线是否碰到路
	private bool isRayColRoad()
	{
		if(HelperTool.GetHitObjectByRaycast(out hit_road))
		{
			if(Mathf.Abs(hit_road.point.z - Original_Point) > DogsGameDefines.STREET_DOG_MOVE_AREA)
			{
				return false;
			}
			if(DogsGameDefines.STREET_MODEL_PREFIX == hit_road.transform.name)
			{
				return true;
			}
		}
		return false;
	}
	
	// 检查射线是否碰到街道碰撞层
	bool isRayColStreetLayer()
	{
		// Casts from the pointer through the main camera against layer 12 only, within
		// ClickRayDis, and stores the hit in hit_road.
		if(Physics.Raycast(maincamera.ScreenPointToRay(GameInput.mousePosition),out hit_road, newGameMain.instance.ClickRayDis,s_layer))
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Queues only (UserID, UserDogID) pairs not yet queued or on the street. A repeat inside the
	/// same batch is also dropped, because the first copy is already queued.
	/// </summary>
	public void SetStreetDogList(PtCntStreetDogList doglist)
	{
		foreach(PtCntStreetDogInfo dog_info in doglist)
		{
			if(isNotContainDog(dog_info))
			{
				streetdoginfoqueue.Enqueue(dog_info);
			}
		}
	}
	
	bool isNotContainDog(PtCntStreetDogInfo dog_info)
	{
		foreach(PtCntStreetDogInfo qdog in streetdoginfoqueue)
		{
			if(qdog.UserID == dog_info.UserID && qdog.UserDogID == dog_info.UserDogID)
			{
				return false;
			}
		}
		foreach(PtCntStreetDogInfo ldog in streetdoginfolist)
		{
			if(ldog.UserID == dog_info.UserID && ldog.UserDogID == dog_info.UserDogID)
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Runs at most once per STREET_CLEAR_DOG_TIME and skips dogs that have not spawned yet.
	/// leftorright true means the dog moves toward +x at 90°.
	/// </summary>
	private void ClearStreetDog()
	{
		cleardog_timer += Time.deltaTime;
		if(cleardog_timer < DogsGameDefines.STREET_CLEAR_DOG_TIME)
		{
			return;
		}
		cleardog_timer = 0;
		for(int i = 0; i < StreetDogList.Count; ++i)
		{
			STREET_DOG sd = StreetDogList[i];
			if(!sd.hasCreate)
			{
				continue;
			}
			newGameMain.SceneDogs dog_obj = sd.scene_dog;
			
			float dog_x = dog_obj.petControl.transform.position.x;
			float come_dog_x = DogTF.transform.position.x - DogsGameDefines.STREET_CREATE_DESTORY_DIS;
			float left_dog_x = DogTF.transform.position.x + DogsGameDefines.STREET_CREATE_DESTORY_DIS;
			// A dog past a border turns around instead of being removed; on that pass the else-if
			// stops it from also being checked for distance.
			if(!sd.leftorright && dog_x < StreetManager.instance.Border_Left_Point)
			{
				dog_obj.petControl.transform.eulerAngles = new Vector3(0,90,0);
				dog_obj.petManager.mStreetDogTargetPosi = dog_obj.petControl.transform.position + new Vector3(5000,0,0);
				dog_obj.petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);	
				sd.leftorright = true;
			}
			else if(sd.leftorright && dog_x > StreetManager.instance.Border_Right_Point)
			{
				dog_obj.petControl.transform.eulerAngles = new Vector3(0,-90,0);
				dog_obj.petManager.mStreetDogTargetPosi = dog_obj.petControl.transform.position + new Vector3(-5000,0,0);
				dog_obj.petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);	
				sd.leftorright = false;
			}
			else if(dog_x < come_dog_x || dog_x > left_dog_x)
			{
				int j;
				for(j = 0; j < streetdoginfolist.Count; ++j)
				{
					PtCntStreetDogInfo dog_info = streetdoginfolist[j];
					if(dog_info.UserDogID == dog_obj.dog_ID && dog_info.UserID == dog_obj.user_ID)
					{
						break;
					}
				}
				if(j < streetdoginfolist.Count)
				{
					streetdoginfolist.RemoveAt(j);	
				}
				cleardogidlist.Add(dog_obj);
			}
		}
		
		foreach(newGameMain.SceneDogs sd in cleardogidlist)
		{
			RemoveDogsInStreet(sd.dog_ID,sd.user_ID);
		}
		cleardogidlist.Clear();
	}
	
	// 华丽街道过程中遇到狗，事件和宝箱
	void StreetMeetDog()
	{
		// With nothing queued, a new batch is asked for every STREET_APPLY_DOG_TIME; the check
		// comes before adding deltaTime.
		if(streetdoginfoqueue.Count == 0)
		{
			if(applydog_timer > DogsGameDefines.STREET_APPLY_DOG_TIME)
			{
				NetControl.instance.netbase.GetSomeStreetDog(DogsGameDefines.STREET_DOG_APPLY_NUM);
				applydog_timer = 0;
			}
			applydog_timer += Time.deltaTime;
			return;
		}
		createdog_timer += Time.deltaTime;
		if(createdog_timer <= Time_Interval)
		{
			return;
		}
		createdog_timer = 0;
		
		Time_Interval = Random.Range((int)DogsGameDefines.STREET_DOG_RANDOM_MIN,(int)DogsGameDefines.STREET_DOG_RANDOM_MAX);
		// Asks for more dogs early, while one record is still left.
		if(streetdoginfoqueue.Count < 2)
		{
			NetControl.instance.netbase.GetSomeStreetDog(DogsGameDefines.STREET_DOG_APPLY_NUM);
		}
		
		int street_line = GetStreetLine();
		// With no free lane the timer has already been reset, so the record stays queued until the
		// next interval.
		if(street_line < 0)
		{
			return;
		}
		PtCntStreetDogInfo dog_info = streetdoginfoqueue.Dequeue();
		streetdoginfolist.Add(dog_info);
		// The chosen lane is stored in the STREET_DOG now and marked taken in DogsSetAndRun, once
		// newGameMain reports the spawned dog.
		STREET_DOG sd = new STREET_DOG(street_line,dog_info.UserID,dog_info.UserDogID);
		StreetDogList.Add(sd);
		StreetAddDogs(dog_info.DogItemID,dog_info.UserDogID,dog_info.UserID);
	}
	
	/// <summary>
	/// Called with the spawned scene dog; it is matched to its STREET_DOG by user and dog id, then
	/// placed and started.
	/// </summary>
	public void ReceiveStreetDog(newGameMain.SceneDogs sd)
	{
		foreach(STREET_DOG ssd in StreetDogList)
		{
			if(ssd.user_id == sd.user_ID && ssd.dog_id == sd.dog_ID)
			{
				ssd.scene_dog = sd;
				ssd.hasCreate = true;
				DogsSetAndRun(ssd,ssd.street_line_id);
			}
		}
	}
	// 宠物出现并运行
	void DogsSetAndRun(STREET_DOG sd,int line_id)
	{
		bool runflag;
		// At or past street_end, dogs come from the left and run right (runflag true). At or
		// before street_start, they come from the right. A running player facing right (y between
		// 0 and 180) meets dogs coming from the right. Otherwise the side is 50/50, since the int
		// Random.Range(0,100) gives 0..99.
		if(StreetManager.instance.Cur_House_NO >= GameData.instance.street_end)
		{
			runflag = true;
		}
		else if(StreetManager.instance.Cur_House_NO <= GameData.instance.street_start)
		{
			runflag = false;
		}
		else if (petManager.curState == AllPetManager._PET_STATE.PET_STREETRUN)
		{
			Vector3 temp = DogTF.transform.eulerAngles;
			if(temp.y > 0 && temp.y < 180)
			{
				runflag = false;
			}
			else
			{
				runflag = true;
			}
		}
		else
		{
			runflag = Random.Range(0, 100) < 50 ? true : false;
		}
		
		street_line_flag[line_id] = true;
		Vector3 temp_next_pos = Vector3.zero;
		temp_next_pos.z = street_line[line_id];
		float dogTx = DogTF.transform.position.x;
		
		// Spawns one STREET_CREATE_DESTORY_DIS behind the direction of travel, clamped to the
		// border. For example, with the player at x 300, a distance of 200 and a left border of 0,
		// runflag gives max(0, 100) = 100.
		temp_next_pos.x = runflag?Mathf.Max(StreetManager.instance.Border_Left_Point,dogTx - DogsGameDefines.STREET_CREATE_DESTORY_DIS):Mathf.Min(StreetManager.instance.Border_Right_Point,dogTx + DogsGameDefines.STREET_CREATE_DESTORY_DIS);

		sd.street_line_id = line_id;
		sd.leftorright = runflag;
		sd.scene_dog.petControl.transform.position = temp_next_pos;
		sd.scene_dog.petControl.transform.eulerAngles = new Vector3(0,runflag?90:-90,0);
		StartCoroutine(SetDogStartState(sd.scene_dog,runflag));
	}
	
	/// <summary>
	/// After 1 s, sends the dog 5000 units in its facing direction. The step is skipped if its
	/// petControl was destroyed meanwhile.
	/// </summary>
	IEnumerator SetDogStartState(newGameMain.SceneDogs part_dog,bool leftorright)
	{
		//按地上点到达目标点，决定宠物在大街上的状态
		yield return new WaitForSeconds(1);
		if(part_dog.petControl != null)
		{
			part_dog.petManager.mStreetDogTargetPosi = part_dog.petControl.transform.position + (leftorright?new Vector3(5000,0,0):new Vector3(-5000,0,0));
			part_dog.petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);
		}	
	}
	
	// 获取可用的街道的行
	int GetStreetLine()
	{
		// Picks the rand_line-th free lane. For example, with flags F,T,F,T,F,F there are 4 free
		// lanes at indices 0, 2, 4 and 5; rand_line 3 stops at j = 5 and returns lane 4.
		int count = 0;
		for(int i = 0; i < 6; ++i)
		{
			if(!street_line_flag[i])
			{
				++count;
			}
		}
		if(count == 0)
		{
			return -1;
		}
		int rand_line = Random.Range(1,count + 1);
		int j = 0;
		int k = 0;
		while(k != rand_line)
		{
			if(!street_line_flag[j])
			{
				++k;
			}
			++j;
		}
		return j - 1;
	}

	void StreetAddDogs(int dog_itemid,int dog_id,int user_id)
	{
		newGameMain.instance.AddDogInStreet(dog_itemid,dog_id,user_id);
	}
	
	/// <summary>
	/// Frees the lane and despawns only the first match. The break is needed because the foreach
	/// would throw after StreetDogList.Remove.
	/// </summary>
	void RemoveDogsInStreet(int dog_id,int user_id)
	{
		foreach(STREET_DOG sd in StreetDogList)
		{
			if(sd.scene_dog.user_ID == user_id && sd.scene_dog.dog_ID == dog_id)
			{
				street_line_flag[sd.street_line_id] = false;
				newGameMain.instance.RemoveDogInStreet(sd.scene_dog);
				StreetDogList.Remove(sd);
				break;
			}
		}
	}
	
	/// <summary>
	/// Cancels spawns still pending in newGameMain, then despawns only the dogs that were created.
	/// </summary>
	public void ClearAllStreetDogsForChangeScene()
	{
		newGameMain.instance.StopAllAddDogInStreet();
		foreach(STREET_DOG sd in StreetDogList)
		{
			if(sd.hasCreate)
			{
				newGameMain.instance.RemoveDogInStreet(sd.scene_dog);
			}
		}
		StreetDogList.Clear();
	}
	
	#endregion	
	
	#region 华丽大街宝箱和事件
	
	#region 事件

	/// <summary>
	/// Returns null when the house has no event. An event found here moves from
	/// GameData.StreetEvent into Street_Event_Now, so it is placed only once.
	/// </summary>
	public GameObject StreetMeetEvent(int house_no,float house_x)
	{
		if(!GameData.instance.StreetEvent.ContainsKey(house_no))
		{
			return null;
		}
		PtCntStreetEventInfo eventinfo = GameData.instance.StreetEvent[house_no];
		StreetEventConfig.StreetEventInfo sei = StreetEventConfig.StreetEventInfoList[eventinfo.EventID];


		GameObject event_mesh = CreateSetStreetChest(house_no,(int)house_x,sei);
		Street_Event_Now[house_no] = eventinfo;
		GameData.instance.StreetEvent.Remove(house_no);
		return event_mesh;
	}
	
	GameObject CreateSetStreetChest(int house_no, int house_x, StreetEventConfig.StreetEventInfo event_info)
	{
		GameObject StreetEventObj = HelperTool.NewGameObject("01_GameObject/Object/Tool/" + event_info.mesh);
		StreetEventObj.name = "StreetEvent";
		int random_x;
		// On the first placement at the current house, x varies by -20..19 around the house and
		// StreetFristFlag is cleared; otherwise by -75..74. Z comes from positionz1.
		if(house_no == StreetManager.instance.Cur_House_NO && GameData.instance.StreetFristFlag)
		{
			random_x = Random.Range(-20,20) + house_x;
			GameData.instance.StreetFristFlag = false;
		}
		else
		{
			random_x = Random.Range(-75,75) + house_x;
		}
		StreetEventObj.transform.position = new Vector3(random_x,0,event_info.positionz1);
		return StreetEventObj;
	}
	
	/// <summary>
	/// Clears start_move so the release branch in Update can't idle the pet mid-run. It resets both
	/// award flags so an old reward can't show, and sets check_stop so Update finishes the trip.
	/// </summary>
	public void DogGoToEvent(Vector3 target_posi)
	{
		Dog_Next_Posi = target_posi;
		Vector3 euler = DogTF.eulerAngles;
		if(Dog_Next_Posi.x > DogTF.position.x)
		{
			euler.y = 90;
		}
		else
		{
			euler.y = -90;
		}
		DogTF.eulerAngles = euler;
		petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETRUNTOEND);

		start_move = false;
		check_stop = true;
		DogGoToEventFlag = true;
		DogCommitAward = false;
		ServerCommitAward = false;
	}
	
	// 狗跑到目的地后向服务器请求事件奖励
	void GetEventReward()
	{
		Street_PlayerCommitEvent = false;
		PtCntUserDogInfo user_dog_info = GameData.instance.GetCntDogInfoByDogID(petManager.dog_id);
		street_event_now = Street_Event_Now[StreetManager.instance.Cur_House_NO];
		if(user_dog_info.Bones < street_event_now.ConsumeBones)
		{
			UIHouse.instance.StreetEventUseCash();
		}
		else
		{
			Street_PlayerCommitEvent = true;
			EventObj.collider.enabled = false;
			
			// 解除新手任务
			if (UITutorial.instance.CheckCurTaskAndUnFinished (1016))
			{
				StreetManager.instance.DelectDET();
			}
			NetControl.instance.netbase.TriggerStreetEvent(petManager.dog_id, street_event_now.HouseNo, street_event_now.EventID, 0);
			Debuger.Log(street_event_now.HouseNo + "   " + street_event_now.EventID);
		}
	}
	
	/// <summary>
	/// Cash path, reached after GetEventReward has set street_event_now. It plays the event state
	/// itself, because Update plays it only when Street_PlayerCommitEvent is true, and sends a
	/// final argument of 1.
	/// </summary>
	public void TriggerStreetEventUseCash()
	{
		StreetEventPlayState();
		EventObj.collider.enabled = false;
		NetControl.instance.netbase.TriggerStreetEvent(petManager.dog_id, street_event_now.HouseNo, street_event_now.EventID, 1);

		// 解除新手任务
		if (UITutorial.instance.CheckCurTaskAndUnFinished (1016))
		{
			StreetManager.instance.DelectDET();
		}
	}
	
	// 服务器解析数据后触发奖励显示
	public void TriggerStreetEvent(int awardgold,int awardexp,int awardmaturity,PtCntUserGoodsList awardgoodslist)
	{
		street_awardgold = awardgold;
		street_awardmaturity = awardmaturity;
		street_awardexp = awardexp;
		street_awardgoodslist = awardgoodslist;
		ServerCommitAward = true;
	}
	
	// 奖励检测，当狗跑到目的地并且服务器返回奖励后显示
	void StreetAwardCheck()
	{
		// Lists only positive amounts and only the first goods entry; street_awardgoodslist must
		// not be null. Both flags are then reset, so each reward shows once.
		if(DogCommitAward && ServerCommitAward)
		{
			UINoteWindow show_award = new UINoteWindow();
			if(street_awardgold > 0)
			{
				show_award.AddAnItemToNoteList((int)protocol.USER_GOODS_ID.USER_GOODS_ID_GOLD,street_awardgold);
			}
			if(street_awardmaturity > 0)
			{
				show_award.AddAnItemToNoteList((int)protocol.USER_GOODS_ID.USER_GOODS_ID_DOG_MATURE,street_awardmaturity);
			}
			if(street_awardexp > 0)
			{
				show_award.AddAnItemToNoteList((int)protocol.USER_GOODS_ID.USER_GOODS_ID_PLAYER_EXP,street_awardexp);
			}
			if(street_awardgoodslist.Count > 0)
			{
				protocol.PtCntUserGoodsInfo thisisit = (protocol.PtCntUserGoodsInfo)street_awardgoodslist[0];
				show_award.AddAnItemToNoteList(thisisit.GoodsID,thisisit.Num);
						
			}
			UINoteWindow.instance.AddOneShowToNoteList(show_award);
			
			GameObject obj = HelperTool.NewGameObject("01_Particles/UI/levelup");
			// The level-up effect is placed at a fixed far position and destroyed after 5 s.
			obj.transform.position = new Vector3(10000,10000,10200);
			Destroy(obj,5);
			// 停止播放并重置粒子特效
			if( EventObj != null ) {
				ParticleSystem eventParticleSys = EventObj.GetComponentInChildren<ParticleSystem>();
				if( eventParticleSys != null ) {
					eventParticleSys.Stop();
					eventParticleSys.Clear();
				}
			}
			DogCommitAward = false;
			ServerCommitAward = false;
		}
	}
	
	void StreetEventPlayState()
	{
		StreetEventConfig.StreetEventInfo seinfo = StreetEventConfig.StreetEventInfoList[street_event_now.EventID];
		// The state name is stored in the public field before the switch to PET_STREETEVENT. That
		// state also makes Update ignore presses.
		dog_event_instructname = seinfo.statename;
		/*大便事件的女狗动画名称，和其他的不同*/
		if(seinfo.EventID == 1002)
		{
			PtCntUserDogInfo playdog = GameData.instance.GetCntDogInfoByDogID(petManager.dog_id);
			if(playdog.Gender == (int)protocol.GENDER.GENDER_FEMALE)
			{
				dog_event_instructname = "shit";
			}
		}
		petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETEVENT);
	}
	
	#endregion
	
	#endregion
}
