/*
 * Runs a shell game on a table in front of the selected pet: a cookie is placed under one of three
 * cups, the cups swap along arcs, the player clicks a cup, the dog plays a guessing animation and
 * the cups rise to reveal the answer. Update drives a GUESS_CUP_STATE machine every frame, while
 * ChangeGCState does each state's entry work, and coroutines supply the timed transitions. A
 * nested SWAP_STATE machine alternates between a pause and an animated swap. A correct guess
 * raises the score and the difficulty; a wrong one passes the score to NetControl and stops, and
 * the public ReplayTheGame or OverTheGame then restart or tear down the game.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuessCupManager : MonoBehaviour 
{
	
	/// <summary>
	/// Filled either by the instance getter or by Start, whichever runs first.
	/// </summary>
	private static GuessCupManager sInstance;
	
	public static GuessCupManager instance
	{
		get
		{
			// Lazy lookup by scene object name; returns null if no object with that name exists
			// yet.
			if(sInstance == null)
			{
				GameObject obj = GameObject.Find("object_toy_bowl");
				if(obj!=null)
				{
					sInstance = obj.GetComponent<GuessCupManager>();
				}
			}
			return sInstance;
		}
	}
	
	/// <summary>
	/// Normal flow: Ready, GameStart, StartWaite, SignCup, SwapCup, GuessCup, DogGuess, GetAnswer,
	/// then DogEat (which loops back to StartWaite) or GameOver.
	/// </summary>
	private enum GUESS_CUP_STATE
	{
		Ready_State,SignCup_State,GameStart_State,StartWaite_State,
		SwapCup_State,GuessCup_State,DogGuess_State,GetAnswer_State,DogEat_State,GameOver_State
	}
	/// <summary>
	/// Swap_State animates one swap; Waite_State counts down space_time before the next one.
	/// </summary>
	private enum SWAP_STATE
	{
		Swap_State,
		Waite_State
	}
	/// <summary>
	/// One cup's half of a swap: from and to are slot indices 0 to 2, so their distance is 1 or 2.
	/// </summary>
	private class CupMove
	{
		public GameObject cup;
		public int from;
		public int to;
		/// <summary>
		/// 1 to 3 and different from the partner cup's value; 2 keeps z at zero so the cup slides
		/// straight.
		/// </summary>
		public int type;
		/// <summary>
		/// 1 or 2; the cup with the larger type gets 1 and arcs to +z, and the other moves half a
		/// turn out of phase on the opposite side.
		/// </summary>
		public int up_or_down;
		public CupMove(GameObject c,int id, int t)
		{
			cup = c;
			from = id;
			to = t;
		}
	}
	/// <summary>
	/// Shared description of the swap currently in progress, rebuilt by GameSwap and advanced by
	/// Swap.
	/// </summary>
	private class CupMovePair
	{
		public List<CupMove> CupMoveList = new List<CupMove>();
		/// <summary>
		/// 1 for slots 0 and 1, 2 for slots 1 and 2, 3 for slots 0 and 2.
		/// </summary>
		public int logic;
		public bool isclockwise;
		public Vector3 center;//为了设定物体中心，保上自转
		/// <summary>
		/// Progress of the swap in radians, from 0 to exactly PI.
		/// </summary>
		public float angle;
		public CupMovePair()
		{
			
		}
	}
	
	private AllPetManager petManager;
	private Transform petControl;
	private Camera Main_Camera;
	
	/// <summary>
	/// ReCupList keeps Cup_0..Cup_2 in name order and is never reordered, so its indices identify
	/// cups; CupList is reordered by each swap so its indices identify slots.
	/// </summary>
	private List<GameObject> ReCupList;
	private List<GameObject> CupList;
	private List<Vector3> CupPosi;
	private List<Vector3> DogFocusPosi;
	private CupMovePair mCupMovePair;
	private List<string> DogGuessAnim;
	
	private GUESS_CUP_STATE guesscup_state;
	private SWAP_STATE swap_state;
	
	private GameObject DogFocus;
	private GameObject Anim_GO;
	
	private GameObject Table;
	private GameObject Cookie;
	
	private GameObject GuessCups;
	private Transform GuessCupsTF;
	
	private int last_look_cup;
	
	private Vector3 Desktop;
	/// <summary>
	/// Index into ReCupList, so it follows the cup object, not a slot.
	/// </summary>
	private int Cookie_Cup_ID;
	private int Player_Choose_ID;
	private Vector3 Dog_Posi;
	
	private float cur_space_time;
	/// <summary>
	/// Angular speed of a swap in radians per second; a swap lasts PI/speed seconds.
	/// </summary>
	private float speed;
	private int swap_time;
	
	/// <summary>
	/// Pause in seconds between swaps, clamped at 0 as it shrinks.
	/// </summary>
	private float space_time;
	private int swap_count = 3;//交换次数
	private float cup_dis = 1;//杯子间的距离
	/// <summary>
	/// Half the slot spacing, so an adjacent swap (space 1) moves each cup ±0.5 around the pair's
	/// midpoint and an outer swap (space 2) moves ±1.
	/// </summary>
	private float ellipse_a;
	private float ellipse_b;//ellipse = 椭圆
	
	/// <summary>
	/// At this speed the first swaps take about PI/6.14 ≈ 0.51 s; after each win, speed rises by
	/// 0.6, swap_count by 1 and the pause falls by 0.2 s, reaching 0 after five wins.
	/// </summary>
	private float start_speed = 6.141593f;
	private float start_space_time = 1;
	private int start_swap_count = 3;
	private float speed_acc = 0.6f;
	private int swap_count_acc = 1;
	private float space_time_dec = 0.2f;
	
	private AnimationState stand_table;
	private AnimationState table_stand;
	
	private string eatcookie_bone_name = "tongue Bone04";
	
	
	private int GameScore;
	private int TopGameScore;
	
	private bool GetOldTopScoreFlag= false;
	private bool HadShowNewRecord = false;
	
	private float original_fov;
	
	// init Gameui
	void Start () 
	{		
		// Covers the case where the instance getter has not yet been used.
		if(sInstance == null)
		{	
			sInstance = gameObject.GetComponent<GuessCupManager>();
		}	
		
		// The UI must exist first, because GameInit calls StartSetOldTopScore, which writes to the
		// UI text fields.
		GameUIInit();
		GameInit();
	}
	
	private void GameInit()
	{	
		Main_Camera = Camera.main;
		petManager = newGameMain.instance.selectDogManager;		
		petControl = newGameMain.instance.selectPetControl.transform;
		eatcookie_bone = HelperTool.FindBone(petControl.gameObject,eatcookie_bone_name);
		Dog_Posi = petControl.position;
		
		DogFocus = new GameObject();
		Anim_GO = petManager.gameObject;
		GuessCups = this.gameObject;
		GuessCupsTF = this.transform;
		// The table goes 4 units ahead of the pet, with its height scaled to the pet model's y
		// scale and its rotation matching the pet.
		Table = HelperTool.NewGameObject("01_GameObject/Object/Tool/fitment_furniture_table");
		Vector3 table_scale = Table.transform.localScale;
		table_scale.y = newGameMain.instance.selectPetModel.transform.localScale.y;
		Table.transform.localScale = table_scale;
		Table.transform.eulerAngles = petControl.eulerAngles;
		Table.transform.position = petControl.position + petControl.rotation*(Vector3.forward*4);
		Desktop = Table.transform.Find("desktop").position;
		
		// Cups face back toward the pet and start 0.5 above the desktop; SignCup lowers them onto
		// it.
		GuessCupsTF.eulerAngles = petControl.eulerAngles + new Vector3(0,180,0);
		GuessCupsTF.position = Desktop + new Vector3(0,0.5f,0);
		
		// Camera sits 8 units ahead of the pet and 2.5 up, beyond the table, looking back at the
		// cups; the old fov is saved for Table_Stand to restore.
		Main_Camera.transform.position = petControl.position + petControl.rotation*new Vector3(0,2.5f,8);
		Main_Camera.transform.LookAt(GuessCupsTF.position + new Vector3(0,0,0));
		original_fov = Main_Camera.fov;
		Main_Camera.fov = 30;
		// Equal radii make an adjacent swap a circle of radius 0.5; an outer swap becomes an
		// ellipse 1 wide and 0.5 deep.
		ellipse_a = cup_dis/2;
		ellipse_b = ellipse_a;
		ReCupList = new List<GameObject>();
		CupList = new List<GameObject>();
		CupPosi = new List<Vector3>();
		mCupMovePair = new CupMovePair();
		// Cups are found by the names Cup_0..Cup_2, and the guess logic later relies on that
		// suffix matching the list index.
		for(int i = 0;i<3;i++)
		{
			CupList.Add(GuessCupsTF.Find("Cup_"+i).gameObject);
			ReCupList.Add(CupList[i]);
			
		}
		
		CupPosi.Add(new Vector3(-1f,0,0));
		CupPosi.Add(new Vector3(0,0,0));
		CupPosi.Add(new Vector3(1f,0,0));
		
		DogFocusPosi = new List<Vector3>();
		Vector3 CupPosi1 = CupList[0].transform.position;
		Vector3 CupPosi2 = CupList[1].transform.position;
		Vector3 CupPosi3 = CupList[2].transform.position;
		// Outer gaze targets are pushed 1.5 times the outer cup's offset from the middle cup, e.g.
		// a cup 1 unit left of middle gives a target 1.5 units left.
		Vector3 DogFocusPosi1 = ((CupPosi1 - CupPosi2)*1.5f)+CupPosi2;
		DogFocusPosi.Add(DogFocusPosi1);
		DogFocusPosi.Add(CupPosi2);
		DogFocusPosi1 = ((CupPosi3 - CupPosi2)*1.5f)+CupPosi2;
		DogFocusPosi.Add(DogFocusPosi1);
		
		DogGuessAnim = new List<string>();
		DogGuessAnim.Add("golden_table_guess_left");
		// Guess animations loop; WaiteDogGuessFinish ends them after one length.
		Anim_GO.animation["golden_table_guess_left"].wrapMode = WrapMode.Loop;
		DogGuessAnim.Add("golden_table_guess_middle");
		Anim_GO.animation["golden_table_guess_middle"].wrapMode = WrapMode.Loop;
		DogGuessAnim.Add("golden_table_guess_right");
		Anim_GO.animation["golden_table_guess_right"].wrapMode = WrapMode.Loop;
		
		Cookie = HelperTool.NewGameObject("01_GameObject/Object/Toy/object_toy_biscuits02");
		
		stand_table = Anim_GO.animation["golden_stand_table_p"];
		table_stand = Anim_GO.animation["golden_table_stand_p"];
		
		
		
		StartSetOldTopScore();
		// Short delay before the standing-to-table animation starts.
		StartCoroutine(WaiteStartGame());
	}
	
	IEnumerator WaiteStartGame()
	{
		yield return new WaitForSeconds(0.2f);
		ChangeGCState(GUESS_CUP_STATE.Ready_State);
	}
	float dog_move_float_dis = 0;
	// Update is called once per frame
	void Update () 
	{
		GCStateUpdate();
	}
	
	private void GCStateUpdate()
	{
		switch(guesscup_state)
		{
		case GUESS_CUP_STATE.Ready_State:
			// During the middle third of the stand-to-table animation the dog moves forward from
			// its saved position at 4 units/s, stopping once the offset reaches 2.
			if(stand_table.normalizedTime > 0.334f && stand_table.normalizedTime < 0.667f)
			{
				if(dog_move_float_dis < 2)
				{
					dog_move_float_dis += Time.deltaTime*4;
				}
				petControl.position = petControl.rotation * (Vector3.forward * dog_move_float_dis) + Dog_Posi;
			}
			else if(stand_table.normalizedTime > 0.96f)
			{
				// Near the end of the animation the dog switches to idle and the round setup
				// begins.
				Anim_GO.animation.CrossFade("golden_table_idle");
				ChangeGCState(GUESS_CUP_STATE.GameStart_State);
			}
			
			break;
		case GUESS_CUP_STATE.GameStart_State:
			ChangeGCState(GUESS_CUP_STATE.StartWaite_State);
			break;
		case GUESS_CUP_STATE.StartWaite_State:
			break;
		case GUESS_CUP_STATE.SignCup_State:
			// Waits 1.5 s with the cookie visible, then lowers the cups at 1 unit/s, so the 0.5
			// drop takes about 0.5 s.
			if(signcup_flag)
			{
				Vector3 posi = GuessCupsTF.position;
				posi.y -= 1*Time.deltaTime;
				bool finish = false;
				if(posi.y <= Desktop.y)
				{
					posi.y = Desktop.y;
					finish = true;
				}
				GuessCupsTF.position = posi;
				if(finish)
				{
					// Moves the cookie far off screen so it cannot be seen during the swaps.
					Cookie.transform.position = new Vector3(1000,1000,0);
					ChangeGCState(GUESS_CUP_STATE.SwapCup_State);
				}
			}
			else
			{
				signcup_time += Time.deltaTime;
				if(signcup_time > 1.5f)
				{
					signcup_flag = true;
				}
			}
			break;
		case GUESS_CUP_STATE.SwapCup_State:
			SwapStateUpdate();
			break;
		case GUESS_CUP_STATE.GuessCup_State:
			// The cookie is placed back under its cup object before parsing the click, so it shows
			// when the cups rise.
			if(Input.GetMouseButtonDown(0) && isRayColCup())
			{
				Cookie.transform.position = ReCupList[Cookie_Cup_ID].transform.position;
				string hitcupname = hitcup.transform.name;
				// isRayColCup accepts only names longer than 4 characters that start with "Cup_",
				// so the substring after "Cup_" is never empty; "Cup_2" gives 2.
				Player_Choose_ID = int.Parse(hitcupname.Substring(4));
				ChangeGCState(GUESS_CUP_STATE.DogGuess_State);
			}
			break;
		case GUESS_CUP_STATE.DogGuess_State:
			break;
		case GUESS_CUP_STATE.GetAnswer_State:
			// Raises the cups back to 0.5 above the desktop before judging the guess.
			Vector3 posi2 = GuessCupsTF.position;
			posi2.y += 1*Time.deltaTime;
			bool finish2 =false;
			if(posi2.y >= Desktop.y+0.5f)
			{
				posi2.y = Desktop.y+0.5f;
				finish2 = true;
			}
			GuessCupsTF.position = posi2;
			
			if(finish2)
			{
				// Both IDs are ReCupList indices, so this compares cup objects, whatever slots
				// they ended up in.
				if(Player_Choose_ID == Cookie_Cup_ID)
				{
					speed += speed_acc;
					swap_count += swap_count_acc;
					space_time -= space_time_dec;
					if(space_time<0) space_time = 0;
					
					SetCurScore(++GameScore);
					CheckNewRecord(GameScore);
					// Once a new record is flagged, every further point also updates the top score
					// text.
					if(HadShowNewRecord)
					{
						SetTopScore(GameScore);
					}
					
					ChangeGCState(GUESS_CUP_STATE.DogEat_State);
				}
				else
				{
					//lose the game;
					Debuger.Log(" you lose the game!!!");
					ChangeGCState(GUESS_CUP_STATE.GameOver_State);
				}
			}
			break;
		case GUESS_CUP_STATE.DogEat_State:
			DogEat();
			break;
		case GUESS_CUP_STATE.GameOver_State:
			
			break;
		}
	}
	
	
	private void SwapStateUpdate()
	{
		// Runs only while guesscup_state is SwapCup_State; leaving that state stops the swaps.
		switch(swap_state)
		{
		case SWAP_STATE.Swap_State:
			Swap();
			break;
		case SWAP_STATE.Waite_State:
			cur_space_time += Time.deltaTime;
			if(cur_space_time >= space_time)
			{
				// Picks two distinct slots by redrawing B until it differs from A.
				int A = Random.Range(0,3);	
				int B;
				do
				{				
					B = Random.Range(0,3);				
				}
				while(A==B);
				GameSwap(A,B);
				// Run after GameSwap so that mCupMovePair.logic describes the new pair.
				ChangeDogFocusBowl(mCupMovePair.logic);
				ChangeSwapState(SWAP_STATE.Swap_State);
			}
			break;
		}
	}
	
	/// <summary>
	/// Gives a 1.5 s pause, then aims the dog's gaze at the middle cup before placing the cookie.
	/// </summary>
	IEnumerator StartWaite()
	{			
		yield return new WaitForSeconds(1.5f);
		petManager.mLookAtGuessCup = DogFocus;
		DogFocus.transform.position = DogFocusPosi[1];	
		ChangeGCState(GUESS_CUP_STATE.SignCup_State);
	}
	//狗看杯子
	private int lastlook = 1;//初始值1，因为狗正对的杯子在原位
	private float cookie_move_speed = 3;
	/// <summary>
	/// Moves the dog's gaze to one of the two swapped slots, preferring the one farther from where
	/// it looks now. Example: lastlook 0 and logic 2 (slots 1 and 2) gives 2; lastlook 1 and logic
	/// 1 is a tie between 0 and 1 and is decided at random.
	/// </summary>
	private void ChangeDogFocusBowl(int logic)
	{
		int highest,middle;
		switch(logic)
		{		
		case 1:
			highest = 0;
			middle = 1;
			break;
		case 2:
			highest = 1;
			middle = 2;
			break;
		case 3:
			highest = 0;
			middle = 2;
			break;
		default:
			highest = 1;
			middle = 1;
			break;
		}
		
		// A distance of 2 means lastlook is 2 and the other end is slot 0.
		if(Mathf.Abs(lastlook - highest) == 2)//如果上次看的位置的对角位置有杯子，就看那个新位置
		{
			lastlook = highest;
		}
		else if(Mathf.Abs(lastlook-(middle))>Mathf.Abs(lastlook-(highest)))
		{
			lastlook = middle;
		}
		else
		{
			// Random.Range(1,11) returns 1 to 10, so values 6 to 10 give an even split.
			lastlook = Random.Range(1,11)>5 ? highest : middle;
		}
		
		DogFocus.transform.position = DogFocusPosi[lastlook];		
	}
	
	//原来改变视线的代码‘2’
	private void ChangeLookBowl(int cup_a,int cup_b)
	{
		int mh = Mathf.Max(cup_a,cup_b);
		int ml = Mathf.Min(cup_a,cup_b);
		if(last_look_cup > mh)
		{
			last_look_cup = ml;
		}
		else if (last_look_cup < ml)
		{
			last_look_cup = mh;
		}
		else
		{
			last_look_cup = Random.Range(1,11) > 5 ? cup_a : cup_b;
		}		
	}
	//狗吃饼干
	private byte cookiemoveflag = 0;//0 移到狗面前，1狗吃饼干，2等待
	private Vector3 cookiemovetarget;	
	
	/// <summary>
	/// Called every frame in DogEat_State; the cookie moves at 3 units/s toward the point set on
	/// state entry, then the eating starts once.
	/// </summary>
	private void DogEat()
	{
		if(cookiemoveflag == 0)
		{
			Vector3 dir = cookiemovetarget - Cookie.transform.position; 
			float move_dis = cookie_move_speed*Time.deltaTime;		
			// Snaps onto the target when this frame's step would reach or pass it, so the cookie
			// never overshoots.
			if(move_dis >= dir.magnitude)
			{
				Cookie.transform.position = cookiemovetarget;
				cookiemoveflag = 1;
			}
			else
			{
				Cookie.transform.position += dir.normalized*move_dis;
			}
		}
		else if(cookiemoveflag == 1)
		{
			Anim_GO.animation["golden_table_eat"].layer = 15;
			Anim_GO.animation.CrossFade("golden_table_eat");
			float wait_time = Anim_GO.animation["golden_table_eat"].length;
			// The cookie disappears a quarter of the way into the eat animation, and the next
			// round starts when it ends.
			StartCoroutine(WaiteDogEatCookieFinish(wait_time));
			StartCoroutine(WaiteDogEatCookie(wait_time*0.25f));
			cookiemoveflag = 2;
		}
		
	}
	
	/// <summary>
	/// Returns to StartWaite rather than GameStart, so the score and difficulty carry over to the
	/// next round.
	/// </summary>
	IEnumerator WaiteDogEatCookieFinish(float time)
	{
		yield return new WaitForSeconds(time);		
		Anim_GO.animation.CrossFade("golden_table_idle");
		ChangeGCState(GUESS_CUP_STATE.StartWaite_State);
	}
	
	/// <summary>
	/// Particles are attached to the tongue bone and destroyed after one second.
	/// </summary>
	IEnumerator WaiteDogEatCookie(float time)
	{
		yield return new WaitForSeconds(time);		
		Cookie.transform.position = new Vector3(1000,1000,0);
		
		GameObject ec_ps = HelperTool.NewGameObject("01_Particles/UI/eatcookie");
		ec_ps.transform.parent = eatcookie_bone;
		ec_ps.transform.localPosition = Vector3.zero;
		Destroy(ec_ps,1.0f);		
	}
	//杯子旋转动作
	
	private void Swap()
	{
		// Advances the pair's angle and places both cups on the ellipse around the pair's
		// midpoint. When not clockwise, an up_or_down 1 cup goes from cos 0 (the higher slot) to
		// cos PI (the lower slot); clockwise mode uses C = PI and a negated angle, which reverses
		// the direction while keeping sin positive, so that cup still arcs to +z.
		float A = speed*Time.deltaTime;
		bool finish = false;
		// Clamps the angle to exactly PI on the last step so the cups land exactly on the target
		// slots.
		if(mCupMovePair.angle+A > Mathf.PI)
		{
			mCupMovePair.angle = Mathf.PI;
			finish = true;
		}
		else
		{
			mCupMovePair.angle += A;
		}
		float Z = mCupMovePair.angle;
		float C = 0;
		if(mCupMovePair.isclockwise)
		{
			Z = -mCupMovePair.angle;
			C = Mathf.PI;
		}
		for(int i = 0;i<2;i++)
		{
			CupMove move = mCupMovePair.CupMoveList[i];
			Vector3 posi = new Vector3(0,0,0);
			// Scales the x radius so that both adjacent and outer swaps span the full slot
			// distance.
			int space = Mathf.Abs(move.from - move.to);
			//传入的x是从小到大，椭圆越来越扁，z也是从小到大，先凸出来再回去。但需要考虑杯子的距离从小到大排列，如果从大到小排列，x就需要处理
			if(move.up_or_down == 1)
			{
				posi.x = space*ellipse_a*Mathf.Cos(C+Z);
				if(move.type != 2)
				{
					posi.z = ellipse_b*Mathf.Sin(C+Z);
				}
			}
			else if(move.up_or_down == 2)
			{
				posi.x = space*ellipse_a*Mathf.Cos(C+Mathf.PI+Z);
				if(move.type != 2)
				{
					posi.z = ellipse_b*Mathf.Sin(C+Mathf.PI+Z);
				}
			}
			
			// localPosition is relative to the cup group, so the arcs follow its rotation.
			move.cup.transform.localPosition = posi + mCupMovePair.center;
		}
		//椭圆的参数方程：x=A*cosB,y=B*sinA ，B为动态角度，
		if(finish)
		{			
			// Entering Waite_State counts the swap and may end the swap phase.
			ChangeSwapState(SWAP_STATE.Waite_State);
		}
	}
	
	/// <summary>
	/// Returns the positive square root for type 1 and the negative root otherwise.
	/// </summary>
	private float GetZ(float y2,int type)
	{
		if(type==1)
		{
			return Mathf.Sqrt(y2);
		}
		else
		{
			return -Mathf.Sqrt(y2);
		}
	}
	
	/// <summary>
	/// Runs the entry work for the new state and stores it last, so entry code still sees the
	/// previous state in guesscup_state.
	/// </summary>
	private void ChangeGCState(GUESS_CUP_STATE state)
	{
		switch(state)
		{
		case GUESS_CUP_STATE.Ready_State:
			Anim_GO.animation.Play("golden_stand_table_p");
			dog_move_float_dis = 0;
			break;
		case GUESS_CUP_STATE.GameStart_State:
			GameScore = 0;
			speed = start_speed;
			space_time = start_space_time;
			swap_count = start_swap_count;
			SetCurScore(GameScore);
			break;
		case GUESS_CUP_STATE.StartWaite_State:
			StartCoroutine(StartWaite());
			break;
		case GUESS_CUP_STATE.SignCup_State:
			// Resets the cups to their name order in slots -1, 0 and +1, undoing the last round's
			// swaps.
			Vector3 posi2 = new Vector3(-cup_dis,0,0);
			for(int i = 0;i<3;i++)
			{
				CupList[i] = ReCupList[i];
				CupList[i].transform.localPosition = posi2;
				posi2.x += cup_dis;
			}
			// The cookie goes under a random cup at desktop height while the cups are still
			// raised.
			Cookie_Cup_ID = Random.Range(0,3);	
			
			Vector3 posi = CupList[Cookie_Cup_ID].transform.position;
			
			posi.y = Desktop.y;
			Cookie.transform.position = posi;
			signcup_flag = false;
			signcup_time = 0;
			break;
		case GUESS_CUP_STATE.SwapCup_State:
			swap_time = 0;
			// Makes the dog track DogFocus during the swaps; GuessCup_State frees it again.
			petManager.ChangeLookAtState(AllPetManager.LOOKAT_STATE.STATE_GUESSCUP);
			ChangeSwapState(SWAP_STATE.Waite_State);
			break;
		case GUESS_CUP_STATE.GuessCup_State:
			petManager.ChangeLookAtState(AllPetManager.LOOKAT_STATE.STATE_FREE);
			ShowGameProp();
			break;
		case GUESS_CUP_STATE.DogGuess_State:
			HideGameProp();
			DogGuess();
			break;
		case GUESS_CUP_STATE.GetAnswer_State:
			break;
		case GUESS_CUP_STATE.DogEat_State:
			// Target is 1.355 units in front of the dog at desktop height.
			cookiemovetarget = petControl.position + petControl.rotation*new Vector3(0,0,1.355f);
			cookiemovetarget.y = Desktop.y;
			cookiemoveflag = 0;
			break;
		case GUESS_CUP_STATE.GameOver_State:
			// GameOver has no update work; the game waits here until ReplayTheGame or OverTheGame
			// is called.
			NetControl.instance.netbase.PlayGuessCookieGame(petManager.dog_id,GameData.instance.GameToy_ID,GameScore);
			break;
		}
		guesscup_state = state;
	}

	/// <summary>
	/// Entering Waite_State counts swaps. SwapCup's entry sets swap_time to 0 and this makes it 1,
	/// so with swap_count 3 the fourth entry (after the third swap) gives 4 &gt; 3 and starts the
	/// guess.
	/// </summary>
	private void ChangeSwapState(SWAP_STATE state)
	{
		swap_state = state;
		switch(state)
		{
		case SWAP_STATE.Swap_State:
			break;
		case SWAP_STATE.Waite_State:
			swap_time++;
			if(swap_time > swap_count)
			{
				ChangeGCState(GUESS_CUP_STATE.GuessCup_State);
			}
			cur_space_time = 0;
			break;
		}
	}
	
	private bool signcup_flag = false;
	private float signcup_time = 0;
	
	/// <summary>
	/// Finds the slot holding the clicked cup and plays the left, middle or right guess animation
	/// for it; no animation or transition starts if no name matches.
	/// </summary>
	private void DogGuess()
	{
		for(int i = 0;i<3;i++)
		{
			if(hitcup.transform.name == CupList[i].name)
			{	
				Anim_GO.animation.CrossFade(DogGuessAnim[i]);
				StartCoroutine(WaiteDogGuessFinish(Anim_GO.animation[DogGuessAnim[i]].length));
				return;
			}
		}
	}
	
	IEnumerator WaiteDogGuessFinish(float time)
	{
		yield return new WaitForSeconds(time);		
		Anim_GO.animation.CrossFade("golden_table_idle");
		ChangeGCState(GUESS_CUP_STATE.GetAnswer_State);
	}
	
	/// <summary>
	/// Builds the move pair for slots cup_a and cup_b, then swaps them in CupList so later lookups
	/// by slot see the new order.
	/// </summary>
	private void GameSwap(int cup_a,int cup_b)
	{
		mCupMovePair.CupMoveList.Clear();
		int new_logic = 0;
		// The sum of two distinct slots identifies the pair: 0+1, 1+2 or 0+2.
		switch(cup_a + cup_b)
		{
		case 1:
			new_logic = 1;
			break;
		case 3:
			new_logic = 2;
			break;
		case 2:
			new_logic = 3;
			break;
		}
		mCupMovePair.logic = new_logic;
		CupMove a = new CupMove(CupList[cup_a],cup_a,cup_b);
		CupMove b = new CupMove(CupList[cup_b],cup_b,cup_a);
		// For the outer pair, types 1 and 3 are forced, so neither cup takes the straight path,
		// which would pass through the middle cup.
		if(new_logic == 3)
		{
			do
			{
				a.type = Random.Range(1,4);
			}
			while(a.type == 2);//直线
			b.type = 4 - a.type;
		}
		else
		{
			a.type = Random.Range(1,4);
			do
			{
				b.type = Random.Range(1,4);
			}
			while(b.type == a.type);
		}
		// Exactly one cup gets up_or_down 1, so the two cups always pass on opposite sides.
		if(a.type > b.type)
		{
			a.up_or_down = 1;
			b.up_or_down = 2;
		}
		else
		{
			a.up_or_down = 2;
			b.up_or_down = 1;
		}
		
		mCupMovePair.CupMoveList.Add(a);
		mCupMovePair.CupMoveList.Add(b);
		
		
		mCupMovePair.angle = 0;
		// Clockwise is chosen when the up_or_down 1 cup starts in the lower slot, so Swap's cos
		// term starts at -1 and it begins where it stands.
		if((a.type > b.type && a.from < a.to) || (b.type > a.type && b.from < b.to))
		{
			mCupMovePair.isclockwise =true;
		}
		else
		{
			mCupMovePair.isclockwise =false;
		}
		
		GameObject temp = CupList[cup_a];
		CupList[cup_a] = CupList[cup_b];
		CupList[cup_b] = temp;
		
		// The midpoint is the same before and after the list swap, since the cups have not moved
		// yet.
		mCupMovePair.center = (CupList[cup_a].transform.localPosition+CupList[cup_b].transform.localPosition)/2;
	}
	
		/// <summary>
		/// Set by isRayColCup and read later by GuessCup_State and DogGuess.
		/// </summary>
		RaycastHit hitcup;
	/// <summary>
	/// Keeps the first hit in the array whose name starts with "Cup_"; returns false if none.
	/// </summary>
	private bool isRayColCup()
	{
		
		RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();	
		foreach(RaycastHit col in hits)
		{			
			if(col.transform.name.Length > 4)
			{
				if(col.transform.name.Substring(0,4) == "Cup_")
				{
					hitcup = col;
					return true;
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Flags a new record at most once per game, and only after the previous top score has been
	/// loaded.
	/// </summary>
	public void CheckNewRecord(int score)
	{
		if(!HadShowNewRecord)
		{
			if(GetOldTopScoreFlag && TopGameScore < score)
			{
				UI_GC_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
				HadShowNewRecord = true;
			}
		}
	}
	/// <summary>
	/// answer from house coiltrol
	/// </summary>
	public void ReplayTheGame()
	{
		// A record set this game becomes the top score that later games must beat.
		if(HadShowNewRecord)
		{
			TopGameScore = GameScore;
			UI_GC_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;			
		}
			
		GameScore = 0;
		SetCurScore(GameScore);
		HadShowNewRecord = false;
		
		ChangeGCState(GUESS_CUP_STATE.GameStart_State);
	}
	
	/// <summary>
	/// Removes the table, cookie and UI at once and moves the cups out of view, then plays the
	/// stand-up animation; Table_Stand finishes the teardown.
	/// </summary>
	public void OverTheGame()
	{		
		Destroy(Table);
		Destroy(Cookie);
		Destroy(GuessCupUI);
		GuessCups.transform.position = new Vector3(1000,1000,1000);		
		Anim_GO.animation.Play("golden_table_stand_p");		
		StartCoroutine(Table_Stand(table_stand.length));
	}
	
	/// <summary>
	/// After the stand-up animation it restores the camera fov, re-enables the house controls and
	/// pet AI, and destroys this object.
	/// </summary>
	IEnumerator Table_Stand(float time)
	{
		yield return new WaitForSeconds(time);
		Main_Camera.fov = original_fov;
		PracticeManager.instance.Call_Dog_State = CallDogState.Start;
		UIHouse.instance.ChangeOpenTheDoorFlag(true);
		MouseBehaviourManager.instance.PutOnOffMouseBehaviour(true);
		petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
		Destroy(GuessCups);
	}
	
	private void GameUIInit()
	{
		GuessCupUI = HelperTool.NewGameObject("New Prefab/MainHouseUI/GuessCup Window");
		// Includes inactive children, so FindGameObject can find hidden UI elements.
		children = GuessCupUI.GetComponentsInChildren(typeof(Transform),true);
		UI_GC_Prop = FindGameObject("GC_Prop").GetComponent<SpriteText>();
		UI_GC_PropPanel = FindGameObject("GC_PropPanel").GetComponent<UIPanel>();
		UI_GC_Score = FindGameObject("GC_Score").GetComponent<SpriteText>();
		UI_GC_TopScore = FindGameObject("GC_TopScore").GetComponent<SpriteText>();
		UI_GC_TopScore_Icon = FindGameObject("GC_TopScoreIcon").GetComponent<SpriteText>();
		// Unless GetOldTopScore ran earlier, this flag is still false here, so the icon starts as
		// the old-record icon.
		if(!GameUIInitFlag)
		{
			UI_GC_TopScore_Icon.Text =DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
			
		}
		
		UI_GC_ScoreIcon = FindGameObject("GC_ScoreIcon").GetComponent<SpriteText>();
		UI_GC_GameProp = FindGameObject("GC_GameProp").GetComponent<SpriteText>();
		UI_GC_GameProp.Text = DogsGameDefines.GC_WORD_GAME_PROP;
		GuessCupUI.transform.parent = UIHouse.instance.EZGUI_Camera.transform.Find("UI Container");
		GuessCupUI.transform.localPosition = Vector3.zero;
		
		UI_GC_ScoreIcon.Text = DogsGameDefines.GAME_WORD_SCORE_ICON;
		
		
	}
	
	private GameObject GuessCupUI;
	private SpriteText UI_GC_Prop;
	private UIPanel UI_GC_PropPanel;
	private SpriteText UI_GC_Score;
	private SpriteText UI_GC_TopScore;
	private SpriteText UI_GC_TopScore_Icon;
	private SpriteText UI_GC_ScoreIcon;
	private SpriteText UI_GC_GameProp;
	private Component[] children;	
	private bool GameUIInitFlag = false;
	
	/// <summary>
	/// Linear search of the cached children by name; returns null when no child matches.
	/// </summary>
	private GameObject FindGameObject(string name)
	{
		foreach( Transform child in children)
        {
			if(child.name == name)
			{
				return child.gameObject;
			}
        }
		return null;
	}	
	
	private void SetCurScore(int score)
	{
		UI_GC_Score.Text = score.ToString();
	}
	
	private void SetTopScore(int score)
	{
		UI_GC_TopScore.Text = score.ToString();
	}
	
	/// <summary>
	/// Loads the top score from GameData at startup; GameUIInitFlag makes this and GetOldTopScore
	/// mutually exclusive, so the first to run wins.
	/// </summary>
	private void StartSetOldTopScore()
	{
		if(!GameUIInitFlag && GameData.instance.Game_ID != -1)
		{
			GetOldTopScoreFlag = true;
			TopGameScore = GameData.instance.Game_TopScore;
			// A top score of 0 counts as beaten already, so the new-record icon shows at once and
			// every point updates the top score text.
			if(TopGameScore != 0)
			{				
				UI_GC_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
				UI_GC_TopScore.Text = TopGameScore.ToString();
				
			}
			else
			{
				UI_GC_TopScore_Icon.Text =  DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
				HadShowNewRecord = true;
				
			}
			GameUIInitFlag = true;
		}
	}
	
	/// <summary>
	/// Same loading as StartSetOldTopScore, using a score passed in; ignored if a top score was
	/// already loaded.
	/// </summary>
	public void GetOldTopScore(int score)
	{
		if(GameUIInitFlag)
		{
			return;
		}
		GameUIInitFlag = true;
		GetOldTopScoreFlag = true;
		TopGameScore = score;
		if(TopGameScore != 0)
		{				
			UI_GC_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
			UI_GC_TopScore.Text = TopGameScore.ToString();
			
		}
		else
		{
			UI_GC_TopScore_Icon.Text =  DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
			HadShowNewRecord = true;
			
		}
	}
	
	private bool showgameprop = false;
	
	/// <summary>
	/// Shown and hidden by scale rather than by activation; the flag prevents repeated changes.
	/// </summary>
	private void ShowGameProp()
	{
		if(showgameprop)
		{
			return;
		}
		showgameprop = true;
		UI_GC_GameProp.transform.localScale = new Vector3(1,1,1);
	}
	
	private void HideGameProp()
	{
		if(showgameprop)
		{
			showgameprop = false;
			UI_GC_GameProp.transform.localScale = Vector3.zero;
		}
	}
	
	
	/// <summary>
	/// Found by name in GameInit and used as the parent for the eating particles.
	/// </summary>
	private Transform eatcookie_bone;
}
