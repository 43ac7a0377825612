/*
 * Runs the house scene's furniture. It loads the room from server role data, lets the player pick
 * up, drag, drop and rotate pieces in decoration mode, and turns taps on furniture into a dog
 * either going for coins or using a free interaction point. Update drives the decoration state in
 * Furni_State and the tap handling gated by Furni_Inter_State, and FurniCameraPosiUpdate eases the
 * main camera toward targets that ChangeFurniView sets. Wall, floor, carpet and house choices are
 * kept as current values plus part_ copies of what was last saved or loaded, and the Save methods
 * send only the ones that differ. Lookups by unique id walk furni_list, and a preview mode swaps
 * wall, floor, carpet and a sample model without touching the saved choices.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using protocol;

public partial class FurniControlManager : MonoBehaviour
{


	//狗与家具的交互

    public FURNI_INTERACT_STATE Furni_Inter_State;
    
	private bool inter_step;

	/// <summary>
	/// Seconds since the last counted tap on furniture. It starts at 3 and only grows while below
	/// 3, so a tap counts as a repeat only if it comes within DogsGameDefines.CLICK_INTERVAL of the
	/// previous one.
	/// </summary>
	private float furni_inter_click_time;

    /// <summary>
    /// When true, GetFurniInterInfoByID leaves out Inter_Hit_Furni, so no dog is sent to the piece
    /// that was just tapped.
    /// </summary>
    private bool inter_hit_furni_flag = false;
    /// <summary>
    /// The furni_list entry matched by the latest successful isRayColFurniForInteract. The coin and
    /// interaction methods read it directly, so they assume a hit has already set it.
    /// </summary>
    private SCENE_FURNI Inter_Hit_Furni;

	private Camera maincamera;
	/// <summary>
	/// Filled by isRayColFurni. Update then climbs two parents from the hit collider to reach the
	/// furniture root.
	/// </summary>
	private RaycastHit hit_furni;
	private RaycastHit[] hit_all;
	private Vector3 Camera_Posi;
	private Quaternion Camera_Rota;

	//一些录像用的摄像机点
	private GameObject view_one;
	private GameObject view_two;
	private GameObject view_three;
	private GameObject view_four;

	//家具Boolean值
    public bool HasUnCorrectFurni;

	/// <summary>
	/// Decoration state. While it is UnStart, Update skips picking, dragging and blinking.
	/// </summary>
	public FURNI_STATE Furni_State;
	public Transform FurniContaner;
	public GameObject Select_Furni;
	public FurniControl Cur_Furni;
	public float furni_blink_timer = 0.0f;

	/// <summary>
	/// Cached singleton, set either by the instance getter or by Start.
	/// </summary>
	private static FurniControlManager sInstance = null;
	/// <summary>
	/// On first access this finds the GameObject named "Furniture Manager", so calls made before
	/// Start still work as long as that object exists. Otherwise the getter returns null.
	/// </summary>
	public static FurniControlManager instance { 
		get{
			if(sInstance == null){
				GameObject FurniManagerInstanceNullException = GameObject.Find("Furniture Manager");
				if (FurniManagerInstanceNullException != null)
				{
					sInstance = FurniManagerInstanceNullException.GetComponent<FurniControlManager>();
				}
			}
			return sInstance; 
		}
	}

	//场景中每个家具对象列表
	public List<SCENE_FURNI> furni_list;

	//获得币时，剩余时间的UI特效图标
	public GameObject GetMoneyLeftTimeResource;
	//获得币时，上升的币图标
	public GameObject PointMoneyResource;
	//用来存放UI特效物体的 父对象
	public GameObject FurniPointOutContainer;
	//家具专用的shader
	public Shader Hyaline_Shader;
	public Shader Select_Shader;
	private AudioSource select_furni_as;
	
	/// <summary>
	/// A 20 by 20 cell grid filled by FurniMapInit.
	/// </summary>
	[HideInInspector]
	public int[,] Furni_Map = new int[20, 20];

	/// <summary>
	/// Easing target for FurniCameraPosiUpdate. CameraPosiUpdate turns the easing on, and
	/// CameraStart picks which stop rule and rotation handling apply.
	/// </summary>
	private Vector3 target_camera_posi;
	private Quaternion target_camera_rotation;
	private bool CameraPosiUpdate;
	private bool CameraStart = false;
	private Vector3 velocity;

	//房间地板 墙壁 地毯相关
	private int house_carpet_id;
	/// <summary>
	/// house_ fields hold the current choice and part_house_ fields hold what was last saved or
	/// loaded. Unique ids use the literal string "null" for nothing chosen, and id 0 selects the
	/// default rug or texture.
	/// </summary>
	private int part_house_carpet_id;
	private GameObject carpet_model;
	private string house_carpet_unique = "null";
	private string part_house_carpet_unique = "null";

	private int house_floor_id;
	private int part_house_floor_id;
	private Material floor_material;
	private string house_floor_unique = "null";
	private string part_house_floor_unique = "null";

	private int house_Wall_id;
	private int part_house_Wall_id;
	private Material wall_material;
	private string house_Wall_unique = "null";
	private string part_house_Wall_unique = "null";

	private int house_id;
	private int part_house_id;
	private string house_unique = "null";
	private string part_house_unique = "null";

    //DisposeCollectTask 相关
    public bool DCT_Flag;
    /// <summary>
    /// DCT_Flag stays true while the marker made by DisposeCollectTask exists, so at most one is
    /// created until DelectDCT clears it.
    /// </summary>
    public Transform DCT_TF;


	//房屋外观测试
	private TESTFURNI_STATE testfurni_state;
	/// <summary>
	/// test_ ids hold what the preview currently shows, which can differ from the house_ ids until
	/// ResetTestFurni restores them.
	/// </summary>
	private int test_house_id;
	private int test_wall_id;
	private int test_floor_id;
	private int test_carpet_id;
	private int test_furni_id;
	private GameObject TestFurniGo;
	public GameObject CameraFollowTarget;

	public enum TESTFURNI_STATE
	{
		Unstart_State,
		Start_State
	}

	/// <summary>
	/// 狗与家具交互相关
	/// </summary>

    public void DogDigGoldAfterIngoreFurniWaitime()
    {
        // Sets ignoreCoolTime to 1 here and to 0 on the double-tap path in Update, then runs the
        // same coin flow.
        Inter_Hit_Furni.furni_control.ignoreCoolTime = 1;
        DogGetFurniCoins();
    }
    
	private void FurniInterInit()
	{
		inter_step = false;
		// Starting at 3 seconds keeps the very first tap from counting as a repeat, as long as
		// CLICK_INTERVAL is below 3.
		furni_inter_click_time = 3.0f;
	}
	public AudioSource Select_Furni_AS
	{
		get
		{
			// Built from the sound prefab on first use and reused afterwards.
			if (select_furni_as == null)
			{
				select_furni_as = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/select_furni").audio;
			}
			return  select_furni_as;
		}
	}


	void Start ()
	{
		// Covers the case where nothing read instance before Start ran.
		if (sInstance == null)
		{
			sInstance = gameObject.GetComponent<FurniControlManager>();
		}
		Init();	
	}

	/// <summary>
	/// The order matters. FurniContaner must be found before HouseFurnitureInit parents loaded
	/// furniture under it, and BuildChangeInit must fetch the floor and wall materials before
	/// HouseFurnitureInit calls ChangeHouseFloor and ChangeHouseWall.
	/// </summary>
	void Init()
	{
		//房子相关
		maincamera = Camera.main;
		//场景中所有的家具对象装在一个列表中
		furni_list = new List<SCENE_FURNI>();
		//父节点
		FurniContaner = GameObject.Find("Furniture").transform;
		//装饰状态初始化
		Furni_State = FURNI_STATE.UnStart;
		//交互状态初始化
		Furni_Inter_State = FURNI_INTERACT_STATE.Start; 
		//房间初始化摄像机位置
		view_one = GameObject.Find("camera_1");


		Hyaline_Shader = Shader.Find(DogsGameDefines.FURNI_HYALINE_SHADER);
		Select_Shader = Shader.Find(DogsGameDefines.FURNI_SELECT_SHADER);
		GetMoneyLeftTimeResource = (GameObject)Resources.Load("01_Particles/Object/Tool/Time_Left");
		PointMoneyResource = (GameObject)Resources.Load("01_Particles/Object/Tool/Point_Money");
		// An empty parent for the per-furniture coin and timer effects.
		FurniPointOutContainer = new GameObject();
		FurniPointOutContainer.name = "FurniPointOutContainer";

		HasUnCorrectFurni = false;
		
		BuildChangeInit();
		FurniMapInit();
		HouseFurnitureInit();

		FurniInterInit();
		
	}
	/*
	use for check furniture position in case developer's invisable block, logic change
	*/
	IEnumerator FurniCorrectInit()
	{
		// Waits two seconds after loading. If any loaded piece had to be revised into range, it
		// then saves the whole room once so the server holds the corrected layout.
		yield return new WaitForSeconds(2f);
		if(HasUnCorrectFurni && furni_list.Count > 0)
		{
			HouseFurniSaveAll();
		}
		HasUnCorrectFurni = false;
	}


	public void PutOnOffFurniInteract(bool isPutOn)
	{
		// PutOff stops Update from handling interaction taps; PutOn leaves them active.
		Furni_Inter_State = isPutOn ? FURNI_INTERACT_STATE.PutOn : FURNI_INTERACT_STATE.PutOff;
	}
	/// <summary>
	/// Each case runs its side effects first, and Furni_State is assigned only after the switch, so
	/// helpers called inside still see the previous state.
	/// </summary>
	public void ChangeFurniState(FURNI_STATE furnistate)
	{
		//关闭时，复原所有的东西
		switch (furnistate)
		{
			// Leaving decoration restores the selected piece's shader, turns interaction back on,
			// brings back the dogs and small animations, and eases the camera back behind the
			// selected dog. It also shows the collect-task marker while tutorial task 1009 is
			// open.
			case FURNI_STATE.UnStart:
				//进行取消选择
				if(Cur_Furni != null)
				{
					Cur_Furni.SetFurniShader(false);
				}

				//操作交互UI界面
				PutOnOffFurniInteract(true);
				//创建和销毁模式相关的的 狗
				CreateDeleteDogs(true);
				SmallAnimCreate.instance.OpenOffSmallAnim(true);
				ChangeFurniView(FURNI_VIEW.Over_Reset);
                if (UITutorial.instance.CheckCurTaskAndUnFinished(1009))
                {
                    DisposeCollectTask();
                }
				break;
			// Entering decoration first stores the camera pose. It then turns interaction off,
			// removes dogs and small animations, eases the camera to the camera_1 viewpoint, hides
			// coin and timer effects, and removes any collect-task marker.
			case FURNI_STATE.Start:
				PutOnOffFurniInteract(false);
				Camera_Posi = maincamera.transform.position;
				Camera_Rota = maincamera.transform.rotation;
				
				//进行创建狗
				CreateDeleteDogs(false);
				SmallAnimCreate.instance.OpenOffSmallAnim(false);
				ChangeFurniView(FURNI_VIEW.View_One);
				HideAllFurniPointOut();
				
				DelectDCT();
				break;
			case FURNI_STATE.Furni_Moving: ChangeFurniMove(); break;
			// After a drop, the control window opens and the blink timing restarts from zero for
			// the selected piece.
			case FURNI_STATE.Furni_Rotate:
				NoteFurniControlWindow();
				if (Cur_Furni != null)
				{
					Cur_Furni.StartToNoteBeSelect();
					furni_blink_timer = 0;
				}
				break;
		}

		Furni_State = furnistate;
	
	}
	/// <summary>
	/// Only View_One and Over_Reset set a target; View_Two to View_Four leave the camera state
	/// unchanged.
	/// </summary>
	private void ChangeFurniView(FURNI_VIEW furniview)
	{
		switch (furniview)
		{
			case FURNI_VIEW.View_One: 
				target_camera_posi = view_one.transform.position; 
				target_camera_rotation = view_one.transform.rotation;
				maincamera.transform.rotation = target_camera_rotation;//防止摄像机PosiUpdate时修改 位置 导致的lookat错误
				CameraPosiUpdate = true;
				CameraStart = true;
				velocity = Vector3.zero;
				break;
			case FURNI_VIEW.View_Two: ; break;
			case FURNI_VIEW.View_Three: ; break;
			case FURNI_VIEW.View_Four: ; break;
			case FURNI_VIEW.Over_Reset :
				CameraPosiUpdate = true;
				CameraStart = false;
				//用来计算摄像机的偏移矩阵
				GameObject Play_Dog_go_Ne = new GameObject();
				// The target is the dog's position plus CAMERA_START_OFFSET_HOUSE rotated by the
				// dog's rotation, so the offset stays in the same place relative to the dog
				// whichever way it faces.
				target_camera_posi = newGameMain.instance.selectPetControl.transform.position 
					+ newGameMain.instance.selectPetControl.transform.rotation * DogsGameDefines.CAMERA_START_OFFSET_HOUSE;
				Play_Dog_go_Ne.transform.position = target_camera_posi;
				Play_Dog_go_Ne.transform.LookAt(newGameMain.instance.selectPetControl.transform);
				target_camera_rotation = Play_Dog_go_Ne.transform.rotation; 
				Destroy(Play_Dog_go_Ne);
				break;
		}
	}

	/// <summary>
	/// Handles decoration input whenever Furni_State is not UnStart and eases the camera every
	/// frame. It then handles interaction taps unless Furni_Inter_State is PutOff, which
	/// ChangeFurniState sets while decorating.
	/// </summary>
	void Update ()
	{
		//家具装饰的触控
		//家具
		if (Furni_State != FURNI_STATE.UnStart)
		{
			//家具的装饰状态 操作
			if (GameInput.GetMouseButtonDown(0) && isRayColFurni() && !UIManager.instance.blockInput && !UIManager.instance.DidAnyPointerHitUI())
			{
                // A tap on a furniture collider ends the previous piece's blinking and makes the
                // hit collider's grandparent Select_Furni. It then hides the furniture list panel
                // and moves to Furni_Moving.
                if (Cur_Furni != null)
                {
                    Cur_Furni.EndToNoteBeSelect();
                }
				Select_Furni = hit_furni.transform.parent.parent.gameObject;
				Cur_Furni = Select_Furni.GetComponent<FurniControl>();
				UIHouse.instance.FurniListShow = false;
				ChangeFurniState(FURNI_STATE.Furni_Moving);
			}

			switch (Furni_State)
			{
				//移动家具
				case FURNI_STATE.Furni_Moving: FurniMove(); break;
				//旋转家具
				case FURNI_STATE.Furni_Rotate:
					if (Cur_Furni != null)
					{
						// NoteBeSelectUpdate runs once the timer passes 0.05 seconds. At 60 frames
						// per second (about 0.0167 s a frame), three frames sum to 0.05, which is
						// not greater, so it fires every fourth frame.
						furni_blink_timer += Time.deltaTime;
						if (furni_blink_timer > 0.05f) 
						{
							furni_blink_timer = 0;
							Cur_Furni.NoteBeSelectUpdate();
						}
					}
					break;
			}
		}
		//房屋相关的摄像机移动
		FurniCameraPosiUpdate();

		//点击家具，狗前去点金币
		if (Furni_Inter_State != FURNI_INTERACT_STATE.PutOff)
		{
			//计算时间
			if(furni_inter_click_time < 3.0f)
			{
				// Growth stops near 3 so the value stays bounded between taps.
				furni_inter_click_time += Time.deltaTime;
			}
			if (GameInput.GetMouseButtonDown(0) && !UIManager.instance.blockInput && !PracticeManager.instance.isRayColDogs() 
				&& isRayColFurniForInteract() && !UIManager.instance.DidAnyPointerHitUI())
			{
				//连续点击家具
				if (furni_inter_click_time <= DogsGameDefines.CLICK_INTERVAL)
				{
					//播放声音
					Select_Furni_AS.Play();
					// The dog cannot take the coin in two cases. One is when the piece's drop time
					// is still ahead. The other is a visit to a friend's house where the behaviour
					// is NotFriend_House, HasBeenStolen is 2, or HasBeenStolen is 1 while
					// winPremier is false. In those cases the tap offers a speed-up in the own
					// house or sends the dog to an interaction point instead.
					if(  
					   (
						 (Inter_Hit_Furni.furni_drop_time > GameTimeManager.instance.Local_Time ) ||
						  (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE && (GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_House || 
	                           Inter_Hit_Furni.HasBeenStolen == 2 || (Inter_Hit_Furni.HasBeenStolen == 1 && !GameData.instance.winPremier)  ) 
						 )
					    )
                    )
					{
						// In the player's own house this returns from Update before the timer
						// reset further down, so this tap does not restart the repeat-tap timer.
						if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
                        {
							UIHouse.instance.FurniProduceSpeedUpNote(Inter_Hit_Furni.funri_id, Inter_Hit_Furni.furni_unique, Inter_Hit_Furni.furni_drop_time);
							return;
						}
						if(GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_House && Inter_Hit_Furni.HasBeenStolen != 0)
						{
							MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.FriendFurniHadStolenProp);
						}
						/*cmd base*/
						byte interact_type = Inter_Hit_Furni.Get_NoPowerInteract();

						/*动画 转身等*/
						FurniInterInfo furniinterinfo = new FurniInterInfo();
						ArrayList interactpointlist;
						ArrayList occupyPoint_idlist;
						
						// Occupied points are cleared and re-marked first, so Exist_InteractPoint
						// offers only points no dog is using.
						ReflashAllFurniInterInfo();
						if (Inter_Hit_Furni.Exist_InteractPoint(Inter_Hit_Furni.Get_NoPowerInteract(), out interactpointlist, out occupyPoint_idlist))
						{
							// interactpointlist and occupyPoint_idlist are parallel, so one random
							// index picks a point together with its occupy id.
							int randomIndex = UnityEngine.Random.Range(0, interactpointlist.Count);
							furniinterinfo.furni_unique = Inter_Hit_Furni.furni_unique;
							INTERACT_TYPE_2 type2=(INTERACT_TYPE_2)interactpointlist[randomIndex];
							string[] pointNoarr=HelperTool.SplitterString((string)occupyPoint_idlist[randomIndex]);
							furniinterinfo.interact_type = Enum.GetName(typeof(DogsGameDefines.FURNI_INTERACT_TYPE),interact_type).ToLower();
							// Only the first two parts of the split id are kept as "step,point",
							// which ReflashAllFurniInterInfo later parses back into list indices.
							furniinterinfo.occupy_point_id = pointNoarr[0]+","+pointNoarr[1];
							furniinterinfo.source_point = type2.source_point.transform.position;
							furniinterinfo.target_point = type2.target_point.transform.position;

							newGameMain.instance.selectDogManager.DoFurniture(furniinterinfo);
						}
                    }
                    else
                    {
                        // Otherwise the dog goes for the coin with ignoreCoolTime 0.
                        Debuger.Log("狗可以去抢此金币");

                        //准备狗挖坟
                        Inter_Hit_Furni.furni_control.ignoreCoolTime = 0;
                        DogGetFurniCoins();
                    }
				}
				// Every counted tap restarts the timer. A single tap therefore only shows the
				// remaining time, and a second tap within CLICK_INTERVAL triggers the action.
				furni_inter_click_time = 0f;
				// Shows the countdown effect while the drop time is still ahead. In the own house
				// that covers every piece; in a visited NotFriend_House it covers only pieces with
				// HasBeenStolen 0.
				if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
				{
					if (Inter_Hit_Furni.furni_drop_time > GameTimeManager.instance.Local_Time)
					{
						Inter_Hit_Furni.furni_control.ShowGetMoneyLeftTime(Inter_Hit_Furni.furni_drop_time);
					}
				}
				else if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE && GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_House &&
						Inter_Hit_Furni.HasBeenStolen == 0 && Inter_Hit_Furni.furni_drop_time > GameTimeManager.instance.Local_Time)
				{
					Inter_Hit_Furni.furni_control.ShowGetMoneyLeftTime(Inter_Hit_Furni.furni_drop_time);
				}
			}
		}
	}

	//房间相关 摄像机移动
	private void FurniCameraPosiUpdate()
	{
		//定位时的动画，摄像机的镜头移动
		if (CameraPosiUpdate)
		{
			//如果允许移动
			maincamera.transform.position = Vector3.Lerp(maincamera.transform.position, target_camera_posi, Time.deltaTime * 4);
			// The lerp by deltaTime times 4 moves a fraction of the remaining gap each frame,
			// about 6.7 percent at 60 frames per second. The camera slows as it nears the target,
			// so both stop rules below use a distance threshold rather than exact arrival.
			if(CameraStart)
            {
                // The View_One stop comes within 1 unit; rotation was already snapped in
                // ChangeFurniView.
                if (Vector3.Distance(maincamera.transform.position, target_camera_posi) < 1f)
                {
                    CameraPosiUpdate = false;
                }
            }
            else
            {
                maincamera.transform.rotation = Quaternion.Slerp(maincamera.transform.rotation, target_camera_rotation, Time.deltaTime * 5);
                // For Over_Reset, rotation slerps as well and the stop needs 0.5 units. Only then
                // is the follow camera moved to the world point 10 units ahead of the screen
                // centre and switched back to dog following, or to TestFurni_State while preview
                // mode runs.
                if (Vector3.Distance(maincamera.transform.position, target_camera_posi) < 0.5)
                {
                    CameraPosiUpdate = false;

                    //待这一步骤结束后才重设摄像机位置，否则出现停顿
                    (DogsCameraContorl.instance).gameObject.transform.position =
                                        maincamera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 10f));

                    DogsCameraContorl.instance.ResetCameraInfo();

                    DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
                    DogsCameraContorl.instance.CameraPutOn();

                    if (testfurni_state == TESTFURNI_STATE.Start_State)
                    {
                        DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.TestFurni_State);
                    }

                }
            }

		}
	}
	//射线检测是否点击到家具的碰撞
	private bool isRayColFurni()
	{
		// A hit counts only when its parent is named FURNI_COLLIDER_NAME; that parent's own parent
		// is the furniture root.
		if (HelperTool.GetHitObjectByRaycast(out hit_furni) && (hit_furni.transform.parent != null) && DogsGameDefines.FURNI_COLLIDER_NAME == hit_furni.transform.parent.name)
		{
			return true;
		}
		return false;
	}

    /// <summary>
    ///家具交互相关
    /// </summary>

    private bool isRayColFurniForInteract()
    {
        // Checks every hit, not just the nearest, and maps the root's name back to a furni_list
        // entry using the naming from creation. For example, unique "abc" with id 12 gives
        // "abc_12". The first match sets Inter_Hit_Furni.
        RaycastHit[] hitall = HelperTool.GetHitObjectsByRaycastAll();
        foreach (RaycastHit hit in hitall)
        {
            Transform colTrans = hit.transform.parent;

            if (colTrans == null)
            {
                continue;
            }
            if (DogsGameDefines.FURNI_COLLIDER_NAME == colTrans.name)
            {
                foreach (SCENE_FURNI furni_obj in furni_list)
                {
                    if (colTrans.parent.name == furni_obj.furni_unique + "_" + furni_obj.funri_id)
                    {
                        Inter_Hit_Furni = furni_obj;
                        return true;
                    }
                }
            }
        }
        return false;
    }


	//模式切换时，创建或者删除狗
	private void CreateDeleteDogs(bool isCreate)
	{	
		newGameMain.instance.RemoveORAddOhterDog(isCreate, true);
	}


	#region 家具移动 旋转 放下等的主体逻辑
	private void FurniMove()
	{
		// While the button is held, the first hit named collider_ground sets the target each
		// frame. If no ground is hit, the target stays at the zero vector.
		if (Select_Furni != null && GameInput.GetMouseButton(0))
		{
			hit_all = HelperTool.GetHitObjectsByRaycastAll();
			Vector3 emp = new Vector3(0, 0, 0);
			foreach (RaycastHit hit in hit_all)
			{	
				if (hit.transform.name == "collider_ground")
				{
					emp = hit.point;
					break;
				}
			}
			SendFurniPosi(emp);
		}
		// On release the piece is put down and selection moves to Furni_Rotate, or back to Start
		// when Cur_Furni is null. Select_Furni is cleared either way, which stops the drag branch
		// above.
		if (GameInput.GetMouseButtonUp(0))
		{
			PutDownFurni();
			if (Cur_Furni != null)
			{
				ChangeFurniState(FURNI_STATE.Furni_Rotate);
			}
			else
			{
				Furni_State = FURNI_STATE.Start;
			}
			Select_Furni = null;

		}
	}
	private void SendFurniPosi(Vector3 targetPos)
	{
		Cur_Furni.FurniMove(targetPos);
	}
	private void PutDownFurni()
	{
		Debuger.Log("PutDownFurni");
		Cur_Furni.PutDownFurni();
	}
	/// <summary>
	/// Runs when a tap starts a drag: the piece enters its move mode and the control window closes.
	/// </summary>
	private void ChangeFurniMove()
	{
		//状态 已经在FURNI_STATE 中设置为 FURNI_STATE.Furni_Moving
		Cur_Furni.PutFurniMove();
		UIHouse.instance.OpenClosePlayerFurniControlWindow(false);
	}
	private void NoteFurniControlWindow()
	{
		UIHouse.instance.OpenClosePlayerFurniControlWindow(true);
	}
	public void FurniRoate(bool isCW)
	{
		Cur_Furni.FurniRoate(isCW);
	}
	#endregion


	#region 场景家具相关
	//创建一件家具且设为 移动状态
	public void CreateAndUse(int furni_id, string furni_unique)
	{
		// The prefab path is the furniture folder plus the goods name looked up by id in
		// GoodsManager.
		string furniname = "01_GameObject/furnitureModel/furniture/" + GoodsManager.instance.Furni_GetDictInfo(furni_id).GoodsName;

		GameObject furni_obj = HelperTool.NewGameObject(furniname);
		//之所以创建在地板下面，是因为当 InstantiateAndAdd 时会执行 Frame_Complete
		//执行 Furni_Complete 中会包含一些数据计算得出和 NEW
		//而 收起物品 时 包含了SendMessage 调用物体时，该物体 Awake Start OnEnable 都未执行
		furni_obj.transform.position = new Vector3(0f, -100f, 0f);
		// The unique_id name format is what isRayColFurniForInteract matches against furni_list.
		furni_obj.name = furni_unique + "_" + furni_id.ToString();
		furni_obj.transform.parent = FurniContaner;

		Select_Furni = furni_obj;
		//上一个家具回复状态
		if (Cur_Furni != null)
		{
			Cur_Furni.EndToNoteBeSelect();
		}
		Cur_Furni = Select_Furni.GetComponent<FurniControl>();
		Cur_Furni.move_state = FURNI_MOVE_STATE.Grid_Move; //制定家具的 移动高度
		// Furni_State is set directly, so ChangeFurniMove does not run for a newly created piece;
		// move_state and NewCreate are set on the component instead.
		Furni_State = FURNI_STATE.Furni_Moving;
		UIHouse.instance.OpenClosePlayerFurniControlWindow(false);

		Cur_Furni.NewCreate = true;
	}
	//删除一件家具对象
	public void RemoveFurni(string furni_unique)
	{
		FurniControl fc_obj = new FurniControl();
		foreach (SCENE_FURNI obj in furni_list)
		{
			if (obj.furni_unique == furni_unique)
			{
				fc_obj = obj.furni_control;
				break;
			}
		}
		// The matched piece is put away through its FurniControl before its GameObject is
		// destroyed.
		fc_obj.PutInOrPutOutFurni(false);
		Destroy(fc_obj.gameObject);
	}
	//从所有家具列表中 去除某一个家具对象
	public void RemoveFurniFromList(string furni_unique)
	{
		// Removes only the first entry with that unique id, working on the singleton's list.
		for (int i = 0; i < instance.furni_list.Count; i++)
		{
			if (instance.furni_list[i].furni_unique == furni_unique)
			{
				instance.furni_list.RemoveAt(i);
				break;
			}
		}
	}
	#endregion

	#region 房屋的墙地毯 颜色相关控制
	private void BuildChangeInit()
	{
		// Reading renderer.material gives each renderer its own material instance, so later
		// SetTexture calls change only these two renderers.
		floor_material = GameObject.Find("floor_02").renderer.material;
		wall_material = GameObject.Find("wall_01").renderer.material;
	}

	//更换地毯
	public void ChangeHouseCarpet(int carpet_id, string carpet_unique)
	{
		// The toggle rule is shared with floor and wall. With house_carpet_unique "null", a call
		// with unique A and id 7 builds rug 7, stores 7 and A, and marks A put in. A second call
		// with A builds rug_00, marks A put out, and resets to 0 and "null".
		RemoveHouseCarpet();

		if (carpet_unique != house_carpet_unique)
		{
			CreateHouseCarpet(carpet_id);
		}
		else
		{
			CreateHouseCarpet(0);
		}

		// Whatever was placed before is marked put out, whether it is being replaced or removed.
		if (house_carpet_unique != "null")
		{
			UIHouse.instance.PutInOrPutOutFurni(false, house_carpet_unique);
		}
		if (carpet_unique != house_carpet_unique)
		{
			house_carpet_id = carpet_id;
			house_carpet_unique = carpet_unique;
			UIHouse.instance.PutInOrPutOutFurni(true, house_carpet_unique);
		}
		else
		{
			house_carpet_id = 0;
			house_carpet_unique = "null";
		}
	}
	
	private void CreateHouseCarpet(int carpet_id)
	{
		string resourcepath = string.Empty;
		// Id 0 loads the default rug_00 model; other ids load the goods name. Each rug is placed
		// at the fixed carpet position, rotation and scale.
		if (carpet_id != 0)
		{
			resourcepath = "01_GameObject/furnitureModel/furniture/rug/" + GoodsManager.instance.Furni_GetDictInfo(carpet_id).GoodsName;
		}
		else
		{
			resourcepath = "01_GameObject/furnitureModel/furniture/rug/rug_00";
		}
		carpet_model = HelperTool.NewGameObject(resourcepath);
		carpet_model.name = "Carpet";
		carpet_model.transform.position = DogsGameDefines.CARPET_POSITION;
		carpet_model.transform.localEulerAngles = DogsGameDefines.CARPET_ROTATION;
		carpet_model.transform.localScale = DogsGameDefines.CARPET_SCALE;

	}

	private void RemoveHouseCarpet()
	{
		if (carpet_model != null)
		{
			Destroy(carpet_model);
		}
	}

	//更换地板
	public void ChangeHouseFloor(int floor_id, string floor_unique)
	{
		// Uses the same toggle as ChangeHouseCarpet. The floor is a texture swap on
		// floor_material, so nothing is removed first.
		if (floor_unique != house_floor_unique)
		{
			SetHouseFloor(floor_id);
		}
		else
		{
			SetHouseFloor(0);
		}
		if (house_floor_unique != "null")
		{
			UIHouse.instance.PutInOrPutOutFurni(false, house_floor_unique);
		}
		if (floor_unique != house_floor_unique)
		{
			house_floor_id = floor_id;
			house_floor_unique = floor_unique;
			UIHouse.instance.PutInOrPutOutFurni(true, house_floor_unique);
		}
		else
		{
			house_floor_id = 0;
			house_floor_unique = "null";
		}
	}

	private void SetHouseFloor(int floor_id)
	{
		string resourcepath = string.Empty;
		// Id 0 loads floor_00, and the texture replaces _MainTex on the floor material instance.
		if (floor_id != 0)
		{
			resourcepath = "01_Arts/furniture/mesh/floor/" + GoodsManager.instance.Furni_GetDictInfo(floor_id).GoodsName;
		}
		else
		{
			resourcepath = "01_Arts/furniture/mesh/floor/floor_00";
		}
		floor_material.SetTexture("_MainTex", (Texture2D)Resources.Load(resourcepath));
	}
	//更换墙壁
	public void ChangeHouseWall(int wall_id, string wall_unique)
	{
		if (wall_unique != house_Wall_unique)
		{
			SetHouseWall(wall_id);
		}
		else
		{
			SetHouseWall(0);
		}
		if (house_Wall_unique != "null")
		{
			UIHouse.instance.PutInOrPutOutFurni(false, house_Wall_unique);
 		}
		if (wall_unique != house_Wall_unique)
		{
			house_Wall_id = wall_id;
			house_Wall_unique = wall_unique;
			UIHouse.instance.PutInOrPutOutFurni(true, house_Wall_unique);
		}
		else
		{
			house_Wall_id = 0;
			house_Wall_unique = "null";
		}
	}

	private void SetHouseWall(int wall_id)
	{
		string resourcepath = string.Empty;
		if (wall_id != 0)
		{
			resourcepath = "01_Arts/furniture/mesh/wall/" + GoodsManager.instance.Furni_GetDictInfo(wall_id).GoodsName;
		}
		else
		{
			resourcepath = "01_Arts/furniture/mesh/wall/wall_00";
		}
		wall_material.SetTexture("_MainTex", (Texture2D)Resources.Load(resourcepath));
	}

	//此段逻辑顺序是 返回房子主界面-> 点击进入商店-> 商店界面点击换房子 此时代表更换房子的逻辑
	//此方法仅仅在加载房子时执行
	public void ChangeHouseFale(int h_id, string h_unique)
	{
		// Sets current and saved values together, so HouseSave does not treat a loaded house as a
		// change. Id 0 stores "null".
		house_id = part_house_id = h_id;
		house_unique = part_house_unique = h_id == 0 ? "null" : h_unique;
	}
	//此方法在更换房子在商店界面时被执行
	public void ChangeHouse(int h_id, string h_unique)
	{
		// Changes no visuals; it only updates the put-in marks and house_id and house_unique,
		// using the same toggle rule.
		if (house_unique != "null")
		{
			UIHouse.instance.PutInOrPutOutFurni(false, house_unique);
		}

		if (h_unique != house_unique)
		{
			house_id = h_id;
			house_unique = h_unique;
			UIHouse.instance.PutInOrPutOutFurni(true, house_unique);
		}
		else
		{
			house_id = 0;
			house_unique = "null";
		}
	}
	#endregion
	
	public void FurniMapInit()
	{
		//地图中请设置 0 与 1 0 代表 可行走 1代表不行走
		for (int i = 0; i < 20; i++)
		{
			for (int j = 0; j < 20; j++)
			{
				// Cells in rows 1 to 12 and columns 1 to 16 start open. Rows 3 to 10 and columns 3
				// to 14 are then closed again, which leaves an open band two cells wide between a
				// closed border and a closed centre. For example, [2,5] is 0 and [5,5] is 1.
				if (i >= 1 && i <= 12 && j >= 1 && j <= 16)
				{
					Furni_Map[i, j] = 0;
				}
				else
				{
					Furni_Map[i, j] = 1;
				}
			}
		}
		for (int i = 3; i <= 10; i++)
		{
			for (int j = 3; j <= 14; j++)
			{
				Furni_Map[i, j] = 1;
			}
		}
	}

	//按服务器的房间数据摆放家具 墙 地板 地毯 房屋(自己家或者正在访问的好友家)
	private void HouseFurnitureInit()
	{
		// Reads the visited player's data in a friend's house and the player's own otherwise, and
		// only the first room. With no room data it returns before placing anything, syncing the
		// saved values or starting the correction check.
		PtCntUserRoleInfo roleinfo = newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ? 
			GameData.instance.VisitUserRoleInfo : GameData.instance.RoleInfo;
		if (roleinfo == null || roleinfo.RoomList == null || roleinfo.RoomList.Count == 0) { return; }
		PtCntUserRoomInfo roomdata = (PtCntUserRoomInfo)roleinfo.RoomList[0];
		foreach (PtCntUserRoomSetInfo furni_data in roomdata.RoomSet)
		{
			switch (furni_data.C_GoodsClass)
			{
				case EnumGoodsClass.EGC_Wallpaper: ChangeHouseWall(furni_data.FurnitureID, furni_data.UniqueID); break;
				case EnumGoodsClass.EGC_Floor: ChangeHouseFloor(furni_data.FurnitureID, furni_data.UniqueID); break;
				case EnumGoodsClass.EGC_Carpet: ChangeHouseCarpet(furni_data.FurnitureID, furni_data.UniqueID); break;
				case EnumGoodsClass.EGC_House: ChangeHouse(furni_data.FurnitureID, furni_data.UniqueID); break;
				// The entry read right after this is the last element of furni_list, so the code
				// relies on PutInOrPutOutFurni(true) having appended this piece.
				default:
					string furniname = "01_GameObject/furnitureModel/furniture/" + GoodsManager.instance.Furni_GetDictInfo(furni_data.FurnitureID).GoodsName;
					GameObject furni_obj = HelperTool.NewGameObject(furniname);
					furni_obj.name = furni_data.UniqueID + "_" + furni_data.FurnitureID.ToString();
					furni_obj.transform.parent = FurniContaner;
					FurniControl fc = furni_obj.GetComponent<FurniControl>();
					if (fc == null) { fc = furni_obj.AddComponent<FurniControl>(); }
					fc.SetFurniPosition(furni_data.PosX, furni_data.PosY, furni_data.PosZ, furni_data.PosForward);
					fc.PutInOrPutOutFurni(true);
					SCENE_FURNI scene_furni = furni_list[furni_list.Count - 1];
					if (!string.IsNullOrEmpty(furni_data.C_NextFurnitureDropTime))
					{
						scene_furni.furni_drop_time = DateTime.Parse(furni_data.C_NextFurnitureDropTime);
					}
					scene_furni.HasBeenStolen = furni_data.C_HasBeenStolen;
					fc.hasbeenstolen = furni_data.C_HasBeenStolen;
					// When cur_furni_croord.isOut() returns false, the coordinate is revised and
					// HasUnCorrectFurni is set, which makes FurniCorrectInit save the room two
					// seconds later.
					if (fc.cur_furni_croord.isOut() == false) { fc.cur_furni_croord.Revise(); HasUnCorrectFurni = true; }
					break;
			}
		}
		//服务器上的数据即为已保存的数据
		part_house_Wall_id = house_Wall_id; part_house_Wall_unique = house_Wall_unique;
		part_house_floor_id = house_floor_id; part_house_floor_unique = house_floor_unique;
		part_house_carpet_id = house_carpet_id; part_house_carpet_unique = house_carpet_unique;
		part_house_id = house_id; part_house_unique = house_unique;
		StartCoroutine(FurniCorrectInit());
	}

	#region 保存到服务器
	//UniqueID重新排序 保存所有家具数据
	public void HouseFurniSaveAll()
	{
		// The room id is fixed at 1. Wall, floor, carpet and house are sent only when they have
		// changed, while the full furniture list is sent on every call.
		short house_id = 1;
		HouseWallSave(house_id);
		HouseFloorSave(house_id);
		HouseCarpetSave(house_id);
		HouseSave();

		NetControl.instance.netbase.RoomSetSaveAll(house_id, FurniControlManager.instance.ChangeFurniDataType(EnumGoodsClass.EGC_Furniture));
	}

	//墙壁数据
	public void HouseWallSave(short house_id)
	{
		// Compares against the last saved unique id. On a change, the saved copy is updated before
		// the request, and id 0 is sent with an empty unique id.
		if (house_Wall_unique == part_house_Wall_unique) { return; } //没有修改

		part_house_Wall_unique = house_Wall_unique;
		part_house_Wall_id = house_Wall_id;

		NetControl.instance.netbase.RoomChangeWallpaper(house_id, house_Wall_id, 
		                                                house_Wall_id == 0 ? string.Empty : house_Wall_unique);
		
	}
	//地板数据
	public void HouseFloorSave(short house_id)
	{
		if (house_floor_unique == part_house_floor_unique) { return; } //没有修改 

		part_house_floor_unique = house_floor_unique;
		part_house_floor_id = house_floor_id;

		NetControl.instance.netbase.RoomChangeFloor(house_id, house_floor_id, 
		                                            house_floor_id == 0 ? string.Empty : house_floor_unique);

	}
	//地毯数据
	public void HouseCarpetSave(short house_id)
	{
		if (house_carpet_unique == part_house_carpet_unique) { return; }

		part_house_carpet_unique = house_carpet_unique;
		part_house_carpet_id = house_carpet_id;

		NetControl.instance.netbase.RoomChangeCarpet(house_id,  house_carpet_id,
		                                             house_carpet_id == 0 ? string.Empty : house_carpet_unique);
	}
	//房屋数据
	public void HouseSave()
	{
		// Uses the same change check as the other Save methods, but sends house_unique as it is,
		// with no id 0 substitution.
		if (house_unique == part_house_unique) { return; }

		part_house_id = house_id;
		part_house_unique = house_unique;

		NetControl.instance.netbase.ChangeHouse(house_id, house_unique);
	}

	//将场景中家具数据 返回出一个SetChangeList数组 用于NetSend
	public PtRoomSetChangeList ChangeFurniDataType(EnumGoodsClass furni_class)
	{
		PtRoomSetChangeList furnitures = new PtRoomSetChangeList();
		
		foreach (SCENE_FURNI furni_obj in furni_list)
		{
			PtRoomSetChangeInfo roomchange1 = new PtRoomSetChangeInfo();
			// Builds one entry per furni_list element: item id, unique id, grid x and y, height
			// level as posz and rotation state as posforward, the last two cast to byte.
			roomchange1.furnitureid = furni_obj.furni_control.furni_itemid;
			roomchange1.furnitureuniqueid = furni_obj.furni_unique;
			roomchange1.posx = furni_obj.furni_control.cur_furni_croord.x;
			roomchange1.posy = furni_obj.furni_control.cur_furni_croord.y;
			roomchange1.posz = (byte)(furni_obj.furni_control.furni_height_level);
			roomchange1.posforward = (byte)(furni_obj.furni_control.RotateState); //S N E W
			
			furnitures.Add(roomchange1);
		}
		return furnitures;
	}
	#endregion
    
	#region DCT
	//第一件类型相同的家具上放图标
	public void DisposeCollectTask()
    {
        // Repeated calls add no second marker, and nothing is created when furni_list is empty.
        // The marker goes under the parent of the first entry's furni_boom, at that object's
        // position.
        if (DCT_Flag == false)
        {
            if (furni_list.Count > 0)
            {
                DCT_Flag = true;
                DCT_TF = HelperTool.NewGameObject("01_Particles/Object/Tool/DCT").transform;
                DCT_TF.parent = furni_list[0].furni_boom.transform.parent;
                DCT_TF.localEulerAngles = Vector3.zero;
                DCT_TF.position = furni_list[0].furni_boom.transform.position;
            }
        }
    }
    //使用过后或者状态切换时删除效果
    public void DelectDCT()
    {
        // Clears the flag even when the marker object no longer exists.
        if (DCT_Flag == true)
        {
            DCT_Flag = false;
            if (DCT_TF != null)
            {
                Destroy(DCT_TF.gameObject);
            }
        }
    }
    //如果服务器的家具和本地数据对不上 更新场景中的家具数据 去服务器保存时使用
    public void UpdateFurniDataForServerSaveAll()
    {
        // Reads only the player's own first room and matches entries by unique id. Only the next
        // drop time is refreshed, and only when the server sent one.
        PtCntUserRoomInfo roomdata = (PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0];
        foreach (PtCntUserRoomSetInfo furni_data in roomdata.RoomSet)
        {
            foreach (SCENE_FURNI furni_obj in furni_list)
            {
                if (furni_obj.furni_unique == furni_data.UniqueID) 
                {
                    if (!string.IsNullOrEmpty(furni_data.C_NextFurnitureDropTime)) { furni_obj.furni_drop_time = DateTime.Parse(furni_data.C_NextFurnitureDropTime); } break;
                }
            }
        }
    }
	#endregion

    // Function:狗去与家具角落交互相关，通过家具找角落交互点
	public bool GetFurniInterInfoByID(string instruct_name, ref FurniInterInfo furni_inter_info)
	{
		//控制狗的交互状态和方式待查找可用的交互点
		ReflashAllFurniInterInfo();
        // Written into the caller's object before the search. On success the reference is replaced
        // by one of the entries built below.
        furni_inter_info.interact_type=instruct_name;
		// Enum.Parse throws if the uppercased name is not a FURNI_INTERACT_TYPE member.
		DogsGameDefines.FURNI_INTERACT_TYPE furni_int_type = (DogsGameDefines.FURNI_INTERACT_TYPE)System.Enum.Parse(typeof(DogsGameDefines.FURNI_INTERACT_TYPE), instruct_name.ToUpper());
		ArrayList interactFurniInfoList = new ArrayList();
		ArrayList interactpointlist;
		ArrayList occupyPoint_idlist;
		//遍历所有家具是否满足互动对应的交互点
		
		foreach (SCENE_FURNI furni_obj in furni_list)
		{
			if (inter_hit_furni_flag)//狗打劫时一定要排除点击到的家具
			{
				if (furni_obj.furni_unique == Inter_Hit_Furni.furni_unique) { continue; }
			}

			// Collects every free point of every matching piece, so the random pick below is
			// uniform over points rather than over pieces.
			if (furni_obj.Exist_InteractPoint((byte)furni_int_type, out interactpointlist, out occupyPoint_idlist))
			{
				for (int i = 0; i < interactpointlist.Count; i++)
				{
					FurniInterInfo furni_int_info = new FurniInterInfo();
					INTERACT_TYPE_2 type2Obj=(INTERACT_TYPE_2)interactpointlist[i];
					furni_int_info.source_point = type2Obj.source_point.transform.position;
					furni_int_info.target_point = type2Obj.target_point.transform.position;
					furni_int_info.furni_unique = furni_obj.furni_unique;
					furni_int_info.occupy_point_id=(string)occupyPoint_idlist[i];
					interactFurniInfoList.Add(furni_int_info);
				}
			}
		}

		if (interactFurniInfoList.Count > 0)//随机取一个合理的交互点
		{
			// Random.Range with int arguments excludes the upper bound, so the index runs from 0
			// to Count minus 1.
			furni_inter_info = (FurniInterInfo)interactFurniInfoList[UnityEngine.Random.Range(0, interactFurniInfoList.Count)];
			return true;
		}
        
		return false;
	}
    /// <summary>
    /// Rebuilds the used flags from scratch. Every point is cleared, then each dog in a furniture
    /// interaction marks the point its occupy id names. For example, "1,2" marks
    /// furni_interact_list[1].interactpointlist[2] on the piece with the dog's furni_unique. Ids
    /// with fewer than two parts are skipped.
    /// </summary>
    public void ReflashAllFurniInterInfo()
    {
        foreach (SCENE_FURNI furni_obj in furni_list)
        {
            foreach (INTERACT_TYPE_1 type in furni_obj.furni_interact_list)
            //type   如 sleepy mood dirtity 
            {
                foreach (INTERACT_TYPE_2 type2 in type.interactpointlist)
                {
                    type2.used = false;
                }
            }
        }
        foreach (newGameMain.SceneDogs dogs in newGameMain.instance.dogList)
        {
            //上一帧或者当前帧进入互动FSM状态进行标注
            if (dogs.petManager.mInFurniInter)
            {
                FurniInterInfo mfurni_inter_info = dogs.petManager.mFurniInterInfo;
                string[] interact_point_id = HelperTool.SplitterString(mfurni_inter_info.occupy_point_id);
                if (interact_point_id.Length < 2)
                {
                    continue;
                }
                int step = Convert.ToInt32(interact_point_id[0]);
                int point = Convert.ToInt32(interact_point_id[1]);
                    
                foreach (SCENE_FURNI furni_obj in furni_list)
                {
                    if (furni_obj.furni_unique != mfurni_inter_info.furni_unique)
                    {
                        continue;
                    }
                    furni_obj.furni_interact_list[step].interactpointlist[point].used = true;
                }
            }
        }
    }
	/// <summary>
	/// Only the first piece with the given unique id is changed; an unknown id changes nothing.
	/// </summary>
	public void CloseFurniDropConnecting(string uniqueID)
	{
		foreach (SCENE_FURNI furni_obj in furni_list)
		{
			if (furni_obj.furni_unique == uniqueID) 
			{
				furni_obj.furni_control.ServerConectingFlag = false;
				break;
			}
		}
	}

	#region 狗控制点金币 UI的一些功能
	//狗去点金币
	void DogGetFurniCoins()
	{
		//home 和 wild逻辑一致
		Inter_Hit_Furni.furni_control.WaiteForServerCommit = false;
		// Works on Inter_Hit_Furni, so it needs a prior furniture hit. Both wait flags are reset
		// before FurniDropByBuffer is called.
		Inter_Hit_Furni.furni_control.WaiteForFurniDrop = false;
		Inter_Hit_Furni.furni_control.FurniDropByBuffer();
	}

	private void HideAllFurniPointOut()
	{
		foreach (SCENE_FURNI obj in furni_list)
		{
			// Hides the rising coin and the remaining-time icon on every piece in furni_list.
			obj.furni_control.HidePointMoney();
			obj.furni_control.HideGetMoneyLeftTimeImmediately();
		}
	}
	#endregion


	#region 动态加载房屋外观状态
	/// <summary>
	/// Start copies the saved ids into the test_ fields, parks the dogs and tap interaction, and
	/// points the camera at a follow target at (0,1,0). Unstart restores the decorations through
	/// ResetTestFurni, destroys that target and turns input back on.
	/// </summary>
	public void ChangeTestFurniState(TESTFURNI_STATE state)
	{
		switch (state)
		{
			case TESTFURNI_STATE.Unstart_State:
				{
					//boom
					CreateDeleteDogs(true);
					//重置家具 ：墙 地面 等等
					ResetTestFurni();
					DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
					Destroy(CameraFollowTarget);
					PracticeManager.instance.Call_Dog_State = CallDogState.Start;
					UIHouse.instance.ChangeOpenTheDoorFlag(true);
					MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);
					//~boom
					instance.PutOnOffFurniInteract(true); //点击家具时有狗去抢 此时为非交互状态 判定是否点击到家具
				}
				break;
			case TESTFURNI_STATE.Start_State:
				{
				    //boom
                    CreateDeleteDogs(false);

					//设定原数据
					test_house_id = house_id;
					test_wall_id = house_Wall_id;
					test_floor_id = house_floor_id;
					test_carpet_id = house_carpet_id;
					test_furni_id = 0;

					//设置摄像机目标点
					CameraFollowTarget = new GameObject();
					CameraFollowTarget.name = "TestFurniCameraFollow";
					CameraFollowTarget.transform.position = new Vector3(0, 1, 0);
					DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.TestFurni_State);

					PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
					instance.PutOnOffFurniInteract(false);
					MouseBehaviourManager.instance.PutOnOffSceneObjCheck(false);
					UIHouse.instance.ChangeOpenTheDoorFlag(false);
					//~boom
				}
				break;
		}
		testfurni_state = state;
	}

	public void ChangeTestFurni(int furni_id)
	{
		// Any shown sample is destroyed first, so at most one sample model exists.
		if(test_furni_id != 0 )
		{
			Destroy(TestFurniGo);
			test_furni_id = 0;
		}

		if(test_furni_id == 0 || test_furni_id != furni_id)
		{
			string furniname = "01_GameObject/furnitureModel/furniture/" + GoodsManager.instance.Furni_GetDictInfo(furni_id).GoodsName;

			GameObject furni_obj = HelperTool.NewGameObject(furniname);
			// Only the child named "good" is kept. It is detached, the rest of the prefab is
			// destroyed at once, and the child is scaled by FURNI_TEST_SCALE and placed at the
			// origin.
			TestFurniGo = HelperTool.FindChildTransform(furni_obj,"good").gameObject;
			TestFurniGo.transform.parent = null;
			DestroyImmediate(furni_obj);

			Vector3 cur_scale = TestFurniGo.transform.localScale;
			TestFurniGo.transform.localScale = cur_scale * DogsGameDefines.FURNI_TEST_SCALE;
			TestFurniGo.transform.position = Vector3.zero;

			test_furni_id = furni_id;
		}
	}

	public void ChangeTestHouse(int part_house_id)
	{

	}

	public void ChangeTestWall(int wall_id)
	{
		// This is the preview toggle. With saved wall 5 and test 5, asking for 5 does nothing.
		// Asking for 7 shows wall 7 and sets test to 7, and asking for 7 again shows the default
		// wall and sets test to 0. house_Wall_id is not changed here.
		if(test_wall_id == house_Wall_id && wall_id == house_Wall_id)
		{
			return;
		}

		if(wall_id == test_wall_id)
		{
			SetHouseWall(0);
			test_wall_id = 0;
		}
		else
		{
			SetHouseWall(wall_id);
			test_wall_id = wall_id;
		}
	}

	public void ChangeTestFloor(int floor_id)
	{
		// Same preview toggle as ChangeTestWall, applied to the floor texture.
		if(test_floor_id == house_floor_id && floor_id == house_floor_id)
		{
			return;
		}

		if(floor_id == test_floor_id)
		{
			SetHouseFloor(0);
			test_floor_id = 0;
		}
		else
		{
			SetHouseFloor(floor_id);
			test_floor_id = floor_id;
		}
	}

	public void ChangeTestCarpet(int carpet_id)
	{
		if(test_carpet_id == house_carpet_id && carpet_id == house_carpet_id)
		{
			return;
		}

		// The current rug is removed before another is built, since carpets are models rather than
		// textures.
		RemoveHouseCarpet();
		if(carpet_id == test_carpet_id)
		{
			CreateHouseCarpet(0);
			test_carpet_id = 0;
		}
		else
		{
			CreateHouseCarpet(carpet_id);
			test_carpet_id = carpet_id;
		}
	}

	//重置房屋装饰
	public void ResetTestFurni()
	{
		// Reverts each preview whose id differs from the saved one. For instance, test wall 7 with
		// saved wall 5 calls ChangeTestWall(5), which takes the else branch and shows wall 5.
		if(test_wall_id != house_Wall_id)
		{
			ChangeTestWall(house_Wall_id);
		}
		if(test_carpet_id != house_carpet_id)
		{
			ChangeTestCarpet(house_carpet_id);
		}
		if(test_floor_id != house_floor_id)
		{
			ChangeTestFloor(house_floor_id);
		}
		if(TestFurniGo != null)
		{
			Destroy(TestFurniGo);
		}
	}

	#endregion
}
