/*
 * Runs a head-the-ball minigame: a ball is served along a projectile arc toward the player, who
 * taps it to send it back to the dog. Update dispatches on game_state, and ChangeHeadBallState
 * does each state's setup before storing the new state. The flow runs Ready, CountDown, then
 * alternating ServeBall and ReturnBall until a serve lands untouched and GameOver reports the
 * score over the network. Serve and return share cur_time, the speed fields and g_force, and
 * CheckAndUpdateHeadBallMode raises the speed as the score grows. Start must run first, since it
 * builds the shadow and the UI text that every scoring method writes.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class HeadBallManager : MonoBehaviour {
	
	private static HeadBallManager sInstance;
	  
	/// <summary>
	/// Looks the ball up lazily by name on first access; Start gives the ball that name, so before
	/// Start has run (or with no such object) this returns null.
	/// </summary>
	public static HeadBallManager instance{ 
	    get { 
	        if( sInstance == null ) {
	           GameObject g = GameObject.Find("object_toy_ball");
	          if( g != null ) {
	            sInstance = g.GetComponent<HeadBallManager>();
	          }
	        }
	        return sInstance;
	  }}

	private bool Platform;
	
	// 遊戲世界的
	private byte HD_PLAYER_DOG_DIS = 40;
	private byte	screen_width_range = 60;
	private byte	screen_hight_range = 35;
	
	// 用於記錄畫面的比例
	private float original_fov;
	/// <summary>
	/// Cached screen size; original_fov is kept so OverTheGame can restore the camera after the
	/// minigame changed it.
	/// </summary>
	private int Screen_X;
	private int Screen_Y;
	
	// shadow
	private GameObject Ball_GO;
	private Transform Ball_TF;
	private GameObject Ball_Shadow_GO;
	private Transform Ball_Shadow_TF;
	
	private AllPetManager petManager;
	
	private Camera Main_Camera;
	private Vector3 My_Position;
	private Vector3 Dog_Position;
	    
	// head ball state war
	private HEAD_BALL_STATE game_state;    
	private enum HEAD_BALL_STATE{Ready_State,CountDown_State,ServeBall_State,ReturnBall_State,LoseBall_State,GameOver_State}; 
	private HEAD_BALL_MODE_STATE game_mode_state;    
	private enum HEAD_BALL_MODE_STATE{Game_Mode_0,Game_Mode_1}; 
	
	private Vector3 MyDropScreenPoint;
	private Vector3 MyDropPoint;
	/// <summary>
	/// The serve origin: the ball's position at Start, every flight offset is added to it.
	/// </summary>
	private Vector3 DogDropPoint;
	
	// ball state
	private float cur_time;
	/// <summary>
	/// Flight duration of the current serve, derived so the ball reaches MyDropPoint exactly at
	/// this time.
	/// </summary>
	private float all_fly_time;
	private float ball_speed_x;
	private float ball_speed_y;
	private float ball_speed_z;
	private float g_force;
	private float ball_rota_speed;
	
	/// <summary>
	/// Offset of the ball from DogDropPoint at cur_time, recomputed every frame of serve and
	/// return.
	/// </summary>
	private Vector3 cur_ball_posi = new Vector3(0, 0, 0);
	private Vector3 cur_ball_ealur;
	private Vector3 cur_shadow_posi;
	
	
	//	遊戲成績
	private int GameScore;
	private int TopGameScore;
	/// <summary>
	/// GetOldTopScoreFlag says a stored top score is known; HadShowNewRecord keeps the new-record
	/// message to once per game.
	/// </summary>
	private bool GetOldTopScoreFlag;
	private bool HadShowNewRecord;
	
	/// <summary>
	/// Counts score milestones reached within the current game mode.
	/// </summary>
	private int game_mode_pro;
	
	// 倒數計數
	private bool cd_flag;
	/// <summary>
	/// Counts 3, 2, 1, 0 and then -1, one step per second; cd_flag lets each step run only once.
	/// </summary>
	private int cd_count;
	private AudioSource number_as;
	private AudioSource start_as;
	
	/// <summary>
	/// Set when the player returns the ball so the dog jumps exactly once as the ball nears it.
	/// </summary>
	private bool check_doghit;
	
	
	// UI part
	private GameObject HeadBallUI;
	
	private SpriteText UI_HB_Prop;
	private UIPanel UI_HB_PropPanel;
	private SpriteText UI_HB_Score;
	private SpriteText UI_HB_TopScore;
	private SpriteText UI_HB_TopScore_Icon;
	private SpriteText UI_HB_ScoreIcon;
	private SpriteText UI_HB_GameProp;
	
	Component[] children;
	
	/// <summary>
	/// Set by whichever of StartSetOldTopScore or GetOldTopScore runs first; the other then does
	/// nothing.
	/// </summary>
	private bool GameUIInitFlag;
	
	private bool hidegameprop =  false;
	
	/// <summary>
	/// GameUIInit must come before StartSetOldTopScore and the Ready state, since both write to the
	/// UI text it caches.
	/// </summary>
	void Start ()
	{
		
		if (sInstance == null) {
			sInstance = gameObject.GetComponent<HeadBallManager>();
 		}
		
		Platform = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ? true : false;
		
		// for the world-screen Position transfer
		Screen_X = Screen.width;
		Screen_Y = Screen.height;
		original_fov = Camera.main.fov;
		Camera.main.fov = (float)DogsGameDefines.HEAD_BALL_CAMREA_FOV;
		
		// set the Ball
		Ball_GO = gameObject;
		Ball_GO.name = "object_toy_ball";
		Ball_TF = transform;
		
		// set the shadow
		Ball_Shadow_GO = HelperTool.NewGameObject("01_GameObject/Object/Tool/shadow");
		Ball_Shadow_GO.name = "Ball_Shadow";
		Ball_Shadow_TF = Ball_Shadow_GO.transform;
		cur_shadow_posi = Ball_TF.position;
		// The shadow stays at a fixed height of 0.05 just above the ground, under the ball.
		cur_shadow_posi.y = 0.05f;
		cur_ball_ealur = Ball_TF.localEulerAngles;
		Ball_Shadow_TF.position = cur_shadow_posi;
		Ball_Shadow_TF.localScale = new Vector3(0.6f, 0.6f, 1f);
		
		Main_Camera = Camera.main;
		My_Position = Main_Camera.transform.position;
		
		petManager = newGameMain.instance.selectDogManager;
		Dog_Position = newGameMain.instance.selectPetControl.transform.position;
		DogDropPoint = Ball_TF.position;
		
		game_mode_pro = 0;
		
		GameUIInit();
		StartSetOldTopScore();
		
		ChangeHeadBallState(HEAD_BALL_STATE.Ready_State);
	}
	
	 
	void Update ()
	{
		switch(game_state)
		{
			case HEAD_BALL_STATE.Ready_State:
				ReadyStateUpdate();
				break;
			case HEAD_BALL_STATE.CountDown_State:
				CountDownStateUpdate();
				break;
			case HEAD_BALL_STATE.ServeBall_State:
				ServeBallStateUpdate();
				break;
			case HEAD_BALL_STATE.ReturnBall_State:
				ReturnBallStateUpdate();
				break;
			case HEAD_BALL_STATE.LoseBall_State:
				LoseBallStateUpdate();
				break;
			case HEAD_BALL_STATE.GameOver_State:
				GameOverStateUpdate();
				break;
			
		}
	}
	
	/// <summary>
	/// Ready does all its work in ChangeHeadBallState, so the next frame moves straight on to the
	/// countdown.
	/// </summary>
	private void ReadyStateUpdate()
	{
		ChangeHeadBallState(HEAD_BALL_STATE.CountDown_State);
	}
	
	private void CountDownStateUpdate()
	{
		// cd_flag is cleared while a step is shown and set again by WaiteCountDown one second
		// later.
		if(cd_flag)
		{
			if(cd_count<0)
			{
				Destroy(start_as);
				Destroy(number_as);
				
				ChangeHeadBallState(HEAD_BALL_STATE.ServeBall_State);
				return;
			}
			
			cd_flag = false;
			
			// Step 0 shows the start word and has the dog jump after 0.7 s; 3, 2 and 1 show the
			// digit.
			if(cd_count==0)
			{
				ShowHBProp(DogsGameDefines.RS_WORD_GAMESTART);
				start_as.Play();
				StartCoroutine(PlayJumpFristTime());
			}
			else
			{
				ShowHBProp(cd_count.ToString());
				number_as.Play();
			}
			
			StartCoroutine(WaiteCountDown());
		}
	}
	
	IEnumerator PlayJumpFristTime()
	{
		yield return new WaitForSeconds(0.7f);
		petManager.HeadBallJump();
	}
	
     /// <summary>
     /// Runs once per shown step, so the count drops by one each second.
     /// </summary>
     IEnumerator WaiteCountDown()
	{
		yield return new WaitForSeconds(1f);
		cd_flag = true;
        cd_count--;
	}
	
	/// <summary>
	/// Projectile motion from DogDropPoint: x and z at constant speed, y as ball_speed_y·t −
	/// ½·g·t².
	/// </summary>
	private void ServeBallStateUpdate()
	{
		cur_time += Time.deltaTime;
		
		cur_ball_posi.x = ball_speed_x * cur_time;
		cur_ball_posi.z = ball_speed_z * cur_time;
		cur_ball_posi.y = ball_speed_y * cur_time - 0.5f * cur_time*cur_time * g_force;
		
		
		cur_shadow_posi = DogDropPoint + cur_ball_posi;
		
		Ball_TF.position = cur_shadow_posi;
		// Only the shadow is flattened; the ball keeps the computed height.
		cur_shadow_posi.y = 0.05f;
		Ball_Shadow_TF.position = cur_shadow_posi;
		
		cur_ball_ealur.z -= Time.deltaTime*ball_rota_speed;
		Ball_TF.localEulerAngles = cur_ball_ealur;
		
		
		// Reaching the full flight time means the ball landed without a return, which ends the
		// game.
		if(cur_time >= all_fly_time)
		{
			ChangeHeadBallState(HEAD_BALL_STATE.GameOver_State);
			return;
		}
		
		// Taps count only late in the flight; a value of 7 for HD_GAME_RETURN_BALL_RANG would
		// accept them after 70% of the arc.
		if(cur_time >= all_fly_time*DogsGameDefines.HD_GAME_RETURN_BALL_RANG/10)
		{
			if(GameInput.GetMouseButtonDown(0) && isRayColBall())
			{
				ChangeHeadBallState(HEAD_BALL_STATE.ReturnBall_State);
				return;
			}
		}
		
	}
	
	/// <summary>
	/// Running cur_time backward replays the same arc in reverse, so the ball flies back to
	/// DogDropPoint.
	/// </summary>
	private void ReturnBallStateUpdate()
	{
		
		cur_time -= Time.deltaTime;
		
		// On arrival the ball snaps to the exact origin and a new serve with a new target starts.
		if(cur_time <= 0)
		{
			Ball_TF.position = DogDropPoint;
			ChangeHeadBallState(HEAD_BALL_STATE.ServeBall_State);
			return;
		}
			
		
		// 有接到球的時候 狗可以拿控制球的時間
		if(check_doghit && cur_time < 0.301f)
		{
			petManager.HeadBallJump();
			check_doghit = false;
		}
		
		cur_ball_posi.x = ball_speed_x * cur_time;
		cur_ball_posi.z = ball_speed_z * cur_time;
		cur_ball_posi.y = ball_speed_y * cur_time - 0.5f * cur_time*cur_time * g_force;
		
		
		cur_shadow_posi = DogDropPoint + cur_ball_posi;
		
		Ball_TF.position = cur_shadow_posi;
		cur_shadow_posi.y = 0.05f;
		Ball_Shadow_TF.position = cur_shadow_posi;
		
		// Spin is reversed to match the reversed flight.
		cur_ball_ealur.z += Time.deltaTime*ball_rota_speed;
		Ball_TF.localEulerAngles = cur_ball_ealur;
		
		
	}
	
	private void LoseBallStateUpdate()
	{	
		
		
	}
	
	private void GameOverStateUpdate()
	{	
		
	}
	
	/// <summary>
	/// game_state is stored only after the setup below, so Update runs the new state from the next
	/// frame.
	/// </summary>
	private void ChangeHeadBallState(HEAD_BALL_STATE state)
	{
		switch(state)
		{
			case HEAD_BALL_STATE.Ready_State:
			
				g_force = DogsGameDefines.HD_Game_G_Force;
			
				// 初始化遊戲分數
				GameScore = 0;
				SetCurScore(GameScore);
			
				// 發球員球的初始化
				Ball_TF.position = DogDropPoint;
				cur_ball_ealur.z = 0;
			
				break;

			case HEAD_BALL_STATE.CountDown_State:
			
				cd_flag = true;
				cd_count = 3;
				number_as = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/number").audio;
				start_as = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/start").audio;
			
				// Mode 0 resets ball_speed_x and the spin, which the first serve needs for its
				// flight time.
				ChangeHeadBallModeState(HEAD_BALL_MODE_STATE.Game_Mode_0);
			break;

			case HEAD_BALL_STATE.ServeBall_State:
			
				Ball_TF.position = DogDropPoint;
			
				MyDropPoint = GetTargetPosi();
				
				// Worked example: x distance 30 at ball_speed_x 10 gives 3 s; with g 10 and equal
				// heights ball_speed_y is 15, so y(3) = 45 − 45 = 0.
				all_fly_time = Mathf.Abs(MyDropPoint.x - DogDropPoint.x)/ball_speed_x;
			
				ball_speed_z = (MyDropPoint.z - DogDropPoint.z)/all_fly_time;
			
				ball_speed_y = g_force*all_fly_time/2+(MyDropPoint.y - DogDropPoint.y)/all_fly_time;
			
				cur_time = 0;
			
				// Runs after this serve's speeds and time are derived, so a raised x speed only
				// affects the next serve.
				CheckAndUpdateHeadBallMode();
			
			break;
			case HEAD_BALL_STATE.ReturnBall_State:
			
				// Each return scores one point; once a new record has been shown, the top score
				// display follows the live score.
				check_doghit = true;
			
				// 更新遊戲分數
				SetCurScore(GameScore+=1);
			
				// 即時確認有沒有破紀錄
				CheckNewRecord(GameScore);
				if(HadShowNewRecord)
				{
					SetTopScore(GameScore);
				}
			
				// hide game propt
				HideGameProp();
			
			
			break;
			case HEAD_BALL_STATE.LoseBall_State:
			
			break;
			// The final score is sent with the dog id and toy id.
			case HEAD_BALL_STATE.GameOver_State:
			
				// 結算遊戲分數
				NetControl.instance.netbase.PlayHeadBallGame(petManager.dog_id,GameData.instance.GameToy_ID,GameScore);
			break;
			
		}
		
		game_state = state;
	}
	
	// 遊戲分數check , game score
	public void CheckNewRecord(int score)
	{
		// Fires only when an earlier top score is known and this game's score first passes it.
		if(!HadShowNewRecord && GetOldTopScoreFlag && TopGameScore < score)
		{
			UI_HB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
			HadShowNewRecord = true;
			ShowHBProp(DogsGameDefines.GAME_WORD_NEW_RECORD);
		}
	}
	
	// open this when game is over , if player want to play again
	public void ReplayTheGame()
	{
		// A record set in the finished game becomes the top score the next game must beat.
		if(HadShowNewRecord)
		{
			TopGameScore = GameScore;
			UI_HB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
		}
		
		// 初始化遊戲分數
		GameScore = 0;
		SetCurScore(GameScore);
		
		HadShowNewRecord = false;
		
		ChangeHeadBallState(HEAD_BALL_STATE.Ready_State);
	}
	
	// open this when player want to exit the game
	public void OverTheGame()
	{
		// Restores the camera and the house UI, gives the dog back to its AI, then destroys the
		// UI, shadow and ball.
		Camera.main.fov = original_fov;
		
		PracticeManager.instance.Call_Dog_State = CallDogState.Start;
		UIHouse.instance.ChangeOpenTheDoorFlag(true);
		MouseBehaviourManager.instance.PutOnOffMouseBehaviour(true);
		
		petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
		
		Destroy(HeadBallUI);
		Destroy(Ball_Shadow_GO);
		Destroy(Ball_GO);
	}
		
	private Vector3 GetTargetPosi()
	{
		Vector3 target = new Vector3(0,0,0);
		
		// Target x lies in 25 to 33.
		target.x = UnityEngine.Random.Range(25.0f , 33.0f);
		
		float RIG_range = UnityEngine.Random.Range(0, 12.0f);
		
		// Splits the z range around a gap: 8 gives z 1, 3 gives z −12, so z falls in −15 to −9 or
		// −1 to 5.
		if(RIG_range>6)
			target.z = -7 + RIG_range;
		else
			target.z = -15 + RIG_range;
		
		return target;
	}
	
	private Vector3 GetScreenToWorldPosi(Vector3 screen_posi)
	{
		Vector3 target = Main_Camera.ScreenToWorldPoint(screen_posi);
			
			Vector3 target_2 = target - My_Position;
			// Scales the camera-to-point ray so its x offset is −5, which puts the result on that
			// ray five units along −x; a zero x offset would divide by zero.
			target_2 = target_2/target_2.x*5*-1;
			target = target_2 + My_Position;
		
		return target;
	}
	
	// 依照遊戲分數 確認是否提升球速();
	private void CheckAndUpdateHeadBallMode()
	{
		// Every HD_GAME_ROUND_NUM points (score 0 excluded) is a milestone; serves follow each
		// return, so each milestone is counted once.
		if(GameScore%DogsGameDefines.HD_GAME_ROUND_NUM==0 && GameScore!=0)
		{
			game_mode_pro++;

			// 把current game mode 轉換為 enum int
			int modenum = (int)game_mode_state;
			// After HEAD_BALL_SCENARIOS[mode,1] milestones the mode advances and the count
			// restarts; otherwise mode 0 speeds up.
			if(DogsGameDefines.HEAD_BALL_SCENARIOS[modenum,1] <= game_mode_pro)
			{
				
				// change the game mode
				modenum++;
				
				ChangeHeadBallModeState((HEAD_BALL_MODE_STATE)modenum);
				
				game_mode_pro = 0;
			}
			else
			{	
				switch(game_mode_state)
				{
		
					
					case HEAD_BALL_MODE_STATE.Game_Mode_0:
						// check the ball speed if it was working or not
						if(ball_speed_x < DogsGameDefines.HD_GAME_BALL_SPEED_X_MAX)
						{
							// Gravity and spin are raised in step with the x speed, up to
							// HD_GAME_BALL_SPEED_X_MAX.
							ball_speed_x += DogsGameDefines.HD_GAME_BALL_ACC_GRADED;
							g_force += 1.5f*DogsGameDefines.HD_GAME_BALL_ACC_GRADED;
							ball_rota_speed += 18f*DogsGameDefines.HD_GAME_BALL_ACC_GRADED;
						
							ShowHBProp(DogsGameDefines.RS_WORD_FASTER);
						}
						break;
					case HEAD_BALL_MODE_STATE.Game_Mode_1:
					
						break;
				}
			}
		}		
	}
	
	private void ChangeHeadBallModeState(HEAD_BALL_MODE_STATE state)
	{
		switch(state)
		{		
			case HEAD_BALL_MODE_STATE.Game_Mode_0:
				// Spin starts at 720 degrees per second; mode 1 keeps whatever speeds are current.
				ball_speed_x = DogsGameDefines.HD_GAME_BALL_SPEED_X_MIN;
				ball_rota_speed = 720f;
				break;	
			case HEAD_BALL_MODE_STATE.Game_Mode_1:
			
				break;
		}
		
		game_mode_state = state;
	}
	
	private void GameUIInit()
	{
		HeadBallUI = HelperTool.NewGameObject("New Prefab/MainHouseUI/HeadBall Window");
		// Includes inactive children, so FindGameObject can find hidden UI parts too.
		children = HeadBallUI.GetComponentsInChildren(typeof(Transform), true);	
		
		UI_HB_Prop = FindGameObject("HB_Prop").GetComponent<SpriteText>();
		UI_HB_PropPanel = FindGameObject("HB_PropPanel").GetComponent<UIPanel>();
		
		UI_HB_Score = FindGameObject("HB_Score").GetComponent<SpriteText>();
		
		UI_HB_TopScore = FindGameObject("HB_TopScore").GetComponent<SpriteText>();
		
		UI_HB_TopScore_Icon = FindGameObject("HB_TopScoreIcon").GetComponent<SpriteText>();
		if(!GameUIInitFlag)
			UI_HB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_SCORE_ICON;
		
		UI_HB_ScoreIcon = FindGameObject("HB_ScoreIcon").GetComponent<SpriteText>();
		
		UI_HB_GameProp = FindGameObject("HB_GameProp").GetComponent<SpriteText>();
		UI_HB_GameProp.Text = DogsGameDefines.HB_WORD_GAME_PROP;
		
		HeadBallUI.transform.parent =UIHouse.instance.EZGUI_Camera.transform.Find("UI Container");
		
		HeadBallUI.transform.localPosition = Vector3.zero;
		
		UI_HB_ScoreIcon.Text = DogsGameDefines.GAME_WORD_SCORE_ICON;
		
	}
	
	/// <summary>
	/// Returns the first cached child with that name, or null if none matches.
	/// </summary>
	private GameObject FindGameObject(string name)
	{
		foreach(Component me in children)
			if(me.name == name)
				return me.gameObject;
		return null;
	}
	
	private void SetCurScore(int score)
	{
		UI_HB_Score.Text = score.ToString();
	}
	private void SetTopScore(int score)
	{
		UI_HB_TopScore.Text = score.ToString();
	}
	
	private void ShowHBProp(string str)
	{
		UI_HB_Prop.Text = str;
		UI_HB_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.SHOW);
		// Each call starts its own 0.8 s timer to hide the panel.
		StartCoroutine(WaiteForRemoveHBProp());
	}
    IEnumerator WaiteForRemoveHBProp()
	{
		yield return new WaitForSeconds(0.8f);
		UI_HB_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.HIDE);
	}
	
	private void StartSetOldTopScore()
	{
		// A Game_ID of -1 skips this, leaving the top score to GetOldTopScore.
		if(!GameUIInitFlag && GameData.instance.Game_ID != -1)
		{
			GetOldTopScoreFlag = true;
			TopGameScore = GameData.instance.Game_TopScore;

			if(TopGameScore != 0)
			{
				UI_HB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
				UI_HB_TopScore.Text = TopGameScore.ToString();
			}
			else
			{
				// With no stored top score, the new-record icon shows at once and CheckNewRecord
				// stays silent for this game.
				UI_HB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
				HadShowNewRecord = true;
			}

			GameUIInitFlag = true;
		}
	}
	
	/// <summary>
	/// Same setup as StartSetOldTopScore but with a score passed in; it only runs if neither has
	/// run yet.
	/// </summary>
	public void GetOldTopScore(int score)
	{
		if(GameUIInitFlag)
			return;
		
		GameUIInitFlag = true;
		
		GetOldTopScoreFlag = true;
		TopGameScore = score;

		if(TopGameScore != 0)
		{
			UI_HB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
			UI_HB_TopScore.Text = TopGameScore.ToString();
		}
		else
		{
			UI_HB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
			HadShowNewRecord = true;
		}
	}
	
	private void HideGameProp()
	{
		if(hidegameprop)
			return;
		
		// Zero scale hides the game prompt without disabling it.
		UI_HB_GameProp.transform.localScale = new Vector3(0,0,0);
	}
	
	// use raycast to instead of mouse raycast
	
	
	RaycastHit hit;
	RaycastHit[] hitlist;
	bool did_hit;

	/// <summary>
	/// Counts a tap only when the ray's returned hit is the object named like the ball.
	/// </summary>
	private bool isRayColBall()
	{
		did_hit = HelperTool.GetHitObjectByRaycast(out hit);
		if(did_hit && hit.transform.name == "object_toy_ball")
				return true;
			
		return false;
	}
	
	/// <summary>
	/// Checks every hit along the ray, so the ball counts even behind other colliders.
	/// </summary>
	private bool isRayColBall2()
	{
		hitlist = HelperTool.GetHitObjectsByRaycastAll();
		foreach(RaycastHit this_hit in hitlist)
			if(this_hit.transform.name == "object_toy_ball")
				return true;
		return false;
	}
}
