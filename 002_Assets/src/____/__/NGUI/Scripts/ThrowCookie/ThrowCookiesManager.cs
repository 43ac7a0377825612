/*
 * Runs a cookie-catching minigame in which the player swipes up from a zone at the bottom centre
 * of the screen. The cookie then flies along a ballistic path in camera space, with a random
 * sideways wind, and the pet catches it if it passes near its head bone. Update dispatches on
 * game_state, and GameStateChange does each state's entry work before storing the new state. A
 * catch scores and returns to Ready for another throw. A cookie reaching the floor ends the round
 * and reports the score over the network. ReplayTheGame and OverTheGame are the outside calls that
 * restart or tear down the game.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ThrowCookiesManager : MonoBehaviour {

	///////////////////////////////////////////////
//
// 接住饼干玩法变量
//
	//
	private static ThrowCookiesManager sInstance;
	
	public static ThrowCookiesManager instance { 

		// Lazily looks up the object named "object_toy_cookie"; stays null if no such object
		// exists yet.
		get{  

			if (sInstance == null) {

				GameObject go = GameObject.Find("object_toy_cookie");

				if (go != null) 
					sInstance = go.GetComponent<ThrowCookiesManager> (); 

			}

			return sInstance; 
		
		}

	}
	
	/////////////////基础变量///////////////////
	
	GameObject Self_GO;
	Transform Self_TF;
	
	bool Platform = false;
	
	float original_fov;
	
	//////////////动物碰撞检测变量//////////////
	
	Transform GetBone;	
	AllPetManager petManager;
	AnimationState eat_cookies_as;
	Animation cookies_anim;
	
	////////////点击区域和饼干视觉起始动画变量////////////////
	
	Vector2 EffectArea_LB; 

	Vector2 EffectArea_RT; 
	
	Vector2 CookiesSourcePosition;
	
	/////////////游戏状态检测/////////////////
	
	enum THROW_COOKIES_STATE{
		
		ReadyState=0,
		CheckInput_State, 
		CookiesFly_State,
		GameOver_State
		
	}
	
	THROW_COOKIES_STATE game_state;
	
	/////////////////////////////////////////
	
	float Distance = 25f;
	
	float Wind_K = 6f;
	
	float G_Force = 15f;
	
	float yz_z=25f;
	
	float yz_y=12f;
	
	///////////
	
	Vector2 start_mouse_position;
	
	Vector2 cur_mouse_position;
	
	Vector2 last_mouse_position;

	float input_time;
	
	float Wind_Force ;
	
	float start_z_speed;

	float start_x_speed;

	float start_y_speed;

	Vector3 Start_Posi;
	
	Quaternion Start_Rota;

	/////////////////////////////////////////////////////
	
	int Score;

	int OldTopScore;
	
	bool GetOldTopScoreFlag = false;
	
	bool HadShowNewRecord = false;
	
	int cookies_num;

	//////////////////飞行饼干状态变量//////////////////

	bool inputdownflag = false;

	float fly_time = 0f;
	
	bool start_effected = false;

	float uniform_time;
		
	///////////////UI////////////////////////////////////
	
	GameObject ThrowCookiesUI;

	Transform UI_TC_WindArrow;
	
	SpriteText UI_TC_WindForce;
	
	SpriteText UI_TC_Score;
	
	SpriteText UI_TC_TopScore;

	SpriteText UI_TC_TopScoreIcon;
	
	SpriteText UI_TC_ScoreIcon;
	
	SpriteText UI_TC_Prop;
	
	UIPanel UI_TC_PropPanel;
	
	SpriteText UI_TC_CookiesNum;
	
	GameObject UI_TC_CookiesBG;
	
	SpriteText UI_TC_GameProp;
	
	bool hidegameprop = false;
	
	/////////////////////////////////////////////////////
	
	Component[] children;
	
	bool GameUIInitFlag = false;
	
	/// <summary>
	/// Order matters: Self_TF, cookies_anim and Start_Posi must be set before
	/// GameStateChange(ReadyState) uses them, and GameUIInit must run before StartSetOldTopScore
	/// writes into the UI texts.
	/// </summary>
	void Start(){

		if(sInstance == null){

			sInstance = gameObject.GetComponent<ThrowCookiesManager> () ;
		
		}		

		//基础数据初始化
		Self_GO = gameObject;
		
		Self_TF = transform;
		
		original_fov = Camera.main.fov;
		
		Camera.main.fov = DogsGameDefines.TC_GAME_CAMERA_FOV;
		
		// Places the cookie at the horizontal centre, one twentieth of the screen height up from
		// the bottom, 3 units in front of the camera.
		Self_TF.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2,Screen.height/20,3));
		
		Self_TF.LookAt(Camera.main.transform);
		
		cookies_anim = Self_GO.GetComponentInChildren<Animation>();
		
		
		//动物数据初始化
		GetBone = HelperTool.FindChildGameObject(newGameMain.instance.selectPetControl, "Bip01 Head").transform;
		
		petManager = newGameMain.instance.selectDogManager;
		
		eat_cookies_as = petManager.animation["golden_stand_eatcookie"];
		
		eat_cookies_as.layer = 1;
		
		eat_cookies_as.blendMode = AnimationBlendMode.Additive;
		
		eat_cookies_as.wrapMode = WrapMode.Once;		
		
		//感应区域输入方式判定初始化
		Platform = (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)? true: false;
		
		//初始化感应区域
		
		int screenwidth = Screen.width;
		
		int screenheight = Screen.height;
			
		// The press zone spans 15% of the width either side of centre and the bottom 30% of the
		// height; for 1000x600 that is x in 350..650 and y in 0..180.
		EffectArea_LB = new Vector2(screenwidth / 2 - screenwidth * 0.15f , 0f);

		EffectArea_RT = new Vector2(screenwidth / 2 + screenwidth * 0.15f , screenheight * 0.3f);
		
		CookiesSourcePosition = new Vector2(screenwidth/2,0);

		//记录游戏准备初始位置
		
		Start_Posi = Self_TF.position;
		
		Start_Rota = Quaternion.EulerAngles(new Vector3 (0f,90f,0f));
		
		GameStateChange(THROW_COOKIES_STATE.ReadyState);

		//初始化ui
		Score = 0;

		GameUIInit();
		
		StartSetOldTopScore();

	}
	
	void Update(){

		// GameOver_State does nothing per frame; the game waits there until ReplayTheGame or
		// OverTheGame is called.
		switch(game_state){		
			
			case THROW_COOKIES_STATE.ReadyState:
				
				ReadyStateUpdate();
			
			break;
			
			case THROW_COOKIES_STATE.CheckInput_State:
				
				CheckInputStateUpdate();
			
			break;
			
			case THROW_COOKIES_STATE.CookiesFly_State:
				
				CookiesFlyStateUpdate();
			
			break;
			
			case THROW_COOKIES_STATE.GameOver_State:
			
			break;
		
		}
	
	}

	/// <summary>
	/// Ready lasts a single frame; entering CheckInput rolls a fresh wind for the next throw.
	/// </summary>
	void ReadyStateUpdate(){

		GameStateChange(THROW_COOKIES_STATE.CheckInput_State);

	}

	/// <summary>
	/// Works in two phases: first waiting for a press inside the zone, then tracking the pointer
	/// until release.
	/// </summary>
	void CheckInputStateUpdate(){
		
		if(!inputdownflag){
			
			if(CheckInputDown()){

				inputdownflag = true;
				
				// Seeding both points with the source makes the first touch-mode
				// GetLastMousePosition call leave last at the source and cur at the press point,
				// so start_mouse_position is the press point on either platform.
				cur_mouse_position = last_mouse_position = CookiesSourcePosition;

				GetLastMousePosition();

				start_mouse_position = Platform? cur_mouse_position : last_mouse_position;

				input_time = 0f;
								
			}
			
		}else {

			if(GameInput.GetMouseButtonUp(0)){

				// A throw counts only if the release point is above the bottom edge, the hold
				// lasted under 1.2 s, and the pointer moved more than 5 pixels; otherwise it goes
				// back to waiting for a new press.
				if(last_mouse_position.y > 0f && input_time < 1.2f && Vector2.Distance(last_mouse_position,start_mouse_position) > 5f){

					GameStateChange(THROW_COOKIES_STATE.CookiesFly_State);
					
					HideGameProp();
				
				}else{
					
					inputdownflag = false;
					
				}

			}else{

				input_time += Time.deltaTime;

				GetLastMousePosition();				
				
			}

		}
		
	}

	/// <summary>
	/// The offset is built in camera-local axes: z moves forward at a constant speed, y follows v*t
	/// - g*t²/2, and x is linear until the wind switches on.
	/// </summary>
	void CookiesFlyStateUpdate(){

		fly_time += Time.deltaTime;

		// Wind begins once the vertical speed has fallen to 30% of its start value; with vy≈9.49
		// and G=15 this happens at about 0.44 s. uniform_time is the previous frame's time, so the
		// wind term starts from one frame's worth of d_time.
		if(!start_effected && fly_time * G_Force > start_y_speed * 0.7f){
			
			start_effected = true;
			
			uniform_time = fly_time-Time.deltaTime;
			
		}

		Vector3 cookie_offset = Vector3.zero;
		
		cookie_offset.z = fly_time * start_z_speed;
		
		cookie_offset.y = start_y_speed * fly_time - G_Force * fly_time * fly_time/2 ;
		
		if(start_effected){
			
			float d_time = fly_time - uniform_time;
			
			cookie_offset.x = fly_time * start_x_speed + Wind_Force * d_time * d_time / 2;
			
		}else{
			
			cookie_offset.x = fly_time * start_x_speed;
			
		}
		
		// Rotating by the camera's rotation makes the throw go along the view direction, starting
		// from the reset position.
		Self_TF.position = Start_Posi + Camera.main.transform.rotation * cookie_offset ;	
		
		// A catch needs the cookie below height 2.5 and within 1.5 units of the head bone. A catch
		// goes back to Ready, while the floor check at 0.2 ends the round.
		if( Self_TF.position.y < 2.5f && Vector3.Distance(Self_TF.position,GetBone.position) < 1.5f){
			
			Score ++ ;
			
			CheckNewRecord(Score);
			
			SetCurScore(Score);
			
			if(HadShowNewRecord){
				
				SetTopScore(Score);
				
			}

			//播放动物动画				
			petManager.animation.Play("golden_stand_eatcookie");
			
			GameStateChange(THROW_COOKIES_STATE.ReadyState);
			
			
		}else if(Self_TF.position.y <= 0.2f){
			
			
			GameStateChange(THROW_COOKIES_STATE.GameOver_State);

		}
		
	}
	
	/// <summary>
	/// Shows the new-record banner at most once per round, and only once the old top score is
	/// known.
	/// </summary>
	void CheckNewRecord(int score){
		
		if(!HadShowNewRecord && GetOldTopScoreFlag && OldTopScore < score){
			
			UI_TC_TopScoreIcon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
			
			HadShowNewRecord = true;
			
			ShowTCProp(DogsGameDefines.GAME_WORD_NEW_RECORD);
			
		}
		
	}
	
	void GameStateChange(THROW_COOKIES_STATE state){

		switch (state){
			
			case THROW_COOKIES_STATE.ReadyState:
				
				cookies_anim.Stop();

				Self_TF.position = Start_Posi;
	 
				Self_TF.LookAt(Camera.main.transform);

			break;
			
			case THROW_COOKIES_STATE.CheckInput_State:

				// Wind is drawn from -6..6 and redrawn if it is exactly zero, so the arrow always
				// has a direction. The UI shows the raw value, but the stored force is multiplied
				// by Wind_K, giving -36..36.
				do {
					
					Wind_Force = Random.Range(-6f,6f);
					
				}while(Wind_Force == 0f);
				
				SetWindForce(Wind_Force);
				
				Wind_Force *= Wind_K;
				
				inputdownflag = false;
				
			break;
			
			case THROW_COOKIES_STATE.CookiesFly_State:
				
				// Speeds come from the release point relative to the bottom-centre source, not
				// from the press point.
				GetStartSpeed(last_mouse_position,CookiesSourcePosition);
				
				fly_time = 0f;

				start_effected = false;

				cookies_anim.Play("cookie");

			break;
			
			case THROW_COOKIES_STATE.GameOver_State:
				
				cookies_anim.Stop();
				
				NetControl.instance.netbase.PlayThrowCookieGame (petManager.dog_id,GameData.instance.GameToy_ID,Score);

			break;
		
		}
		
		game_state = state;
	
	}	
	
	/// <summary>
	/// Only the slope of the swipe matters. Slopes with magnitude below 0.3 are clamped to ±0.3, so
	/// a flat swipe gives at most 187.5/4.5 ≈ 41.7 sideways speed. A vertical swipe makes k
	/// infinite and the sideways speed 0. Since release y is above 0, the sign of k follows the
	/// sideways direction. Example: dx=10, dy=100 gives k=10*15=150 and x speed 187.5/150=1.25.
	/// </summary>
	void GetStartSpeed(Vector2 target_posi, Vector2 source_posi){
		
		Vector2 target_v2 = target_posi - source_posi;
		
		float k = target_v2.y / target_v2.x ;

		if(k>0 && k < 0.3f){
			
			k = 0.3f;
				
		}else if(k<0 && k > -0.3f){
			
			k = -0.3f;	
			
		}else if(k == 0){
			
			k = target_v2.x > 0? 0.3f : -0.3f;

		}
		
		k *= 15f;
		
		// target_y = 15*25/2 = 187.5, which gives y speed sqrt(187.5*12/25) ≈ 9.49 and z speed
		// sqrt(187.5*25/12) ≈ 19.76.
		float target_y = G_Force * Distance/2;

		start_x_speed = target_y/k;

		start_y_speed = Mathf.Sqrt(target_y*yz_y/yz_z);
		
		start_z_speed = Mathf.Sqrt(target_y*yz_z/yz_y);

	}
	
	public void ReplayTheGame( int cn ){
		
		// If this round set a record, its score becomes the baseline that the next round must
		// beat.
		if(HadShowNewRecord){
			
			OldTopScore = Score;
			
			UI_TC_TopScoreIcon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
			
		}
		
		Score = 0;

		SetCurScore(Score);
		
		HadShowNewRecord = false;
		
		GameStateChange(THROW_COOKIES_STATE.ReadyState);

		// cn is the total cookie count; one is subtracted for the cookie now in play before it is
		// displayed.
		cookies_num = cn;
		
		SetCookiesNum(--cookies_num);
		
	}


	/// <summary>
	/// Restores the camera fov saved in Start, re-enables house interactions, and returns the pet
	/// to AI control before destroying the UI window and this object.
	/// </summary>
	public void OverTheGame(){
		
		 Camera.main.fov = original_fov;
		
		PracticeManager .instance .Call_Dog_State =CallDogState.Start;
		UIHouse.instance.ChangeOpenTheDoorFlag(true);
		MouseBehaviourManager.instance.PutOnOffMouseBehaviour (true);
		
		petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
		
		Destroy(ThrowCookiesUI);
		
		Destroy(Self_GO);		

	}
	
	void GameUIInit(){
		
		ThrowCookiesUI = HelperTool.NewGameObject("New Prefab/MainHouseUI/ThrowCookies Window");
		
		// Caches every Transform in the window, including inactive ones, for FindGameObject, so it
		// must be filled before any lookup.
		children = ThrowCookiesUI.GetComponentsInChildren(typeof(Transform),true);
		
		UI_TC_Prop = FindGameObject("TC_Prop").GetComponent<SpriteText>();
		
		UI_TC_PropPanel = FindGameObject("TC_PropPanel").GetComponent<UIPanel>();
		
		UI_TC_Score = FindGameObject("TC_Score").GetComponent<SpriteText>();
				
		UI_TC_TopScore = FindGameObject("TC_TopScore").GetComponent<SpriteText>();
		
		UI_TC_WindForce = FindGameObject("TC_WindForce").GetComponent<SpriteText>();
		
		UI_TC_TopScoreIcon = FindGameObject("TC_TopScoreIcon").GetComponent<SpriteText>();
		
		if(!GameUIInitFlag){
			
			UI_TC_TopScoreIcon.Text =  DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
			
		}
		
		UI_TC_ScoreIcon = FindGameObject("TC_ScoreIcon").GetComponent<SpriteText>();
		
		UI_TC_WindArrow = FindGameObject("TC_WindDirection").transform;

		ThrowCookiesUI.transform.parent = UIHouse.instance.EZGUI_Camera.transform.Find("UI Container");
		
		ThrowCookiesUI.transform.localPosition = Vector3.zero;
		
		UI_TC_CookiesBG = FindGameObject("TC_CookieIcon");
		
		UI_TC_CookiesBG.transform.position = GameObject.Find("TempApp1").transform.position;
		
		UI_TC_CookiesNum = FindGameObject ("TC_CookieNum").GetComponent<SpriteText>();

		UI_TC_GameProp = FindGameObject ("TC_GameProp").GetComponent<SpriteText>();
		
		UI_TC_GameProp.Text = DogsGameDefines.TC_WORD_GAME_PROP;
		
		UI_TC_ScoreIcon.Text =  DogsGameDefines.GAME_WORD_SCORE_ICON;
		
		// Defaults to 1 when the bag has no entry for the current toy, then subtracts one for the
		// cookie in play, so the display shows 0 in that case.
		cookies_num = 1;
		
		foreach(protocol.PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag){
			
			if( goods.GoodsID == GameData.instance.GameToy_ID){
				
				cookies_num = goods.Num;

				break;
				
			}
			
		}
		
		cookies_num -- ;
		
		UI_TC_CookiesNum.Text = cookies_num.ToString();
		
	}
		
	/// <summary>
	/// Linear search returning the first child with that exact name, or null if none matches.
	/// </summary>
	GameObject FindGameObject(string name){
		
		foreach(Component child in children){
			
			if(child.name == name){
				
				return child.gameObject;
				
			}
			
		}
		
		return null;
		
	}

	void SetCurScore(int score){

		UI_TC_Score.Text = score.ToString();

	}
	
	void SetTopScore(int score){
		
		UI_TC_TopScore.Text = score.ToString();
		
	}
	
	/// <summary>
	/// The arrow points at 0° for positive wind and 180° otherwise; the text shows the magnitude,
	/// e.g. -3.456 becomes "3.46".
	/// </summary>
	void SetWindForce( float wind_force ){
		
		if(wind_force > 0){
			
			UI_TC_WindArrow.eulerAngles = new Vector3(0f,0f,0f);
			
		}else {
			
			UI_TC_WindArrow.eulerAngles = new Vector3(0f,0f,180f);
			
		}
		
		string str = Mathf.Abs(wind_force).ToString("0.00");

		UI_TC_WindForce.Text = str;
	
	}
	
	/// <summary>
	/// Runs only if GetOldTopScore has not already set the score, and only when Game_ID is not -1.
	/// A stored top of zero marks every score as a record at once, so SetTopScore updates live with
	/// no banner.
	/// </summary>
	void StartSetOldTopScore(){
		
		if(!GameUIInitFlag && GameData.instance.Game_ID != -1){
			
			GetOldTopScoreFlag = true;
			
			OldTopScore  = GameData.instance.Game_TopScore;
			
			if(OldTopScore != 0){
				
				UI_TC_TopScoreIcon.Text =  DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
				
				UI_TC_TopScore.Text = OldTopScore.ToString();
				
			}else{
				
				UI_TC_TopScoreIcon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
				
				HadShowNewRecord = true;
				
			}
			
			GameUIInitFlag = true;
		}
		
	}


	
	/// <summary>
	/// Handles a top score that arrives later from outside; it is ignored once either path has set
	/// GameUIInitFlag.
	/// </summary>
	public void GetOldTopScore( int score ){
		
		if(GameUIInitFlag)return;
	
		GameUIInitFlag = true;
		
		GetOldTopScoreFlag = true;
		
		OldTopScore = score;
		
		if(OldTopScore != 0){
			
			UI_TC_TopScoreIcon.Text =  DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
			
			UI_TC_TopScore.Text = OldTopScore.ToString();
			
		}else{
			
			UI_TC_TopScoreIcon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
			
			HadShowNewRecord = true;
			
		}
		
	}
	
	/// <summary>
	/// Brings the message panel forward, then the coroutine sends it back after 0.8 s.
	/// </summary>
	void ShowTCProp(string str){
		
		UI_TC_Prop.Text = str;
		
		UI_TC_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		
		StartCoroutine(WaiteForRemoveTCProp());
		
	}
	
	IEnumerator WaiteForRemoveTCProp(){
		
		yield return new WaitForSeconds(0.8f);
		
		UI_TC_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		
	}
	
	void SetCookiesNum(int num){
		
		UI_TC_CookiesNum.Text = num.ToString();
		
	}
	
	/// <summary>
	/// Hides the hint by scaling it to zero on an accepted throw.
	/// </summary>
	void HideGameProp(){
		
		if(hidegameprop)return;
		
		UI_TC_GameProp.transform.localScale = Vector3.zero;		
		
	}
	
	bool CheckInputDown(){
		
		if( GameInput.GetMouseButtonDown(0) ){
			
			return isEffectArea();
			
		}
		
		return false;
		
	}
	
	bool isEffectArea(){
		
		Vector3 mousepotion = GameInput.mousePosition;
		
		// Uses strict bounds, so a press exactly on the bottom edge (y = 0) is outside the zone.
		if(mousepotion.x > EffectArea_LB.x && mousepotion.x < EffectArea_RT.x && mousepotion.y > EffectArea_LB.y && mousepotion.y < EffectArea_RT.y){
			
			return true;
			
		}
		
		return false;
		
	}
	
	/// <summary>
	/// On touch, last holds the previous frame's point and cur the current one; on desktop, last is
	/// simply the current pointer.
	/// </summary>
	void GetLastMousePosition(){
		
		
		if(Platform){
			
			last_mouse_position = cur_mouse_position;
			
			cur_mouse_position = GameInput.mousePosition;
			
		}else {
			
			last_mouse_position = GameInput.mousePosition;

		}
		
	}	

}
