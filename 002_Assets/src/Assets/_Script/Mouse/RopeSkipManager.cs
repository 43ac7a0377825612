using UnityEngine;
using System.Collections;

public class RopeSkipManager : MonoBehaviour {

	private static RopeSkipManager sInstance;

	bool Platform = false;

	GameObject Self_GO;
	Transform Self_Transform;

	Animation cur_anim;
	AnimationState anim_state;

	enum ROPE_SKIP_STATE
	{
		Ready_State,
		CountDown_State,
		GameBegin_State,
		GameRun_State,
		GameOver_State,
	}

	enum GAME_MODE_STATE
	{
		SpeedUp_State,
		VaryingSpeed_State,
		ReverseSpeed_State,
	}
	ROPE_SKIP_STATE rs_state;
	AllPetManager petManager;
	AudioSource RS_AS;


	float original_fov;


	float game_speed;
	float difficulty;

	int game_progress;
	int cur_progress;
	int total_score;

	int cur_sc_frame;

	public float cur_jump_finish_time;
	public float just_click_time;
	public float click_force;


	int dogasprogress;
	int part_dogasprogress;

	GAME_MODE_STATE cur_game_mode;
	int	game_mode_pro;

	int OldTopScore;
	bool GetOldTopScoreFlag = false;
	bool HadShowNewRecord = false;

	float anim_play_speed;
	int dog_jump_index;
	int cur_dog_jump_index;

	bool cd_flag = false;
	int cd_count;
	AudioSource number_as;
	AudioSource start_as;


	bool rem_click;
	bool show_rope_as;

	float VaryingSpeedMax;
	float VaryingSpeedMin;

	#region UI_Variable
	GameObject RopeSkipUI;

	SpriteText UI_RS_Prop;
	UIPanel UI_RS_PropPanel;
	SpriteText UI_RS_Score;

	SpriteText UI_RS_TopScore;
	SpriteText UI_RS_TopScore_Icon;
	SpriteText UI_RS_ScoreIcon;

	SpriteText UI_RS_GameProp;

	Component[] children;
	#endregion
	AudioSource faster_as;

	bool GameUIInitFlag = false;


	bool hidegameprop = false;

	public static RopeSkipManager instance
	{
		get
		{
			if(sInstance == null)
			{		
				GameObject RopeSkip_GameObject = GameObject.Find("object_toy_rope");
				if(RopeSkip_GameObject != null)
				{
					sInstance = RopeSkip_GameObject.GetComponent<RopeSkipManager>();
				}
			}
			return sInstance;
		}
	}
	void Start () {
	
		if(sInstance == null)
		{
			sInstance = gameObject.GetComponent<RopeSkipManager>();
		}

		Platform = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ? true : false;

		original_fov = Camera.main.fieldOfView;
		Camera.main.fieldOfView = DogsGameDefines.RS_ROPE_CAMERA_FOV;
		Self_GO = gameObject;
		Self_Transform = transform;


		cur_anim = Self_GO.animation;
		anim_state = cur_anim["rope"];
		RS_AS = Self_GO.audio;

		ChangeRopeSkipState(ROPE_SKIP_STATE.Ready_State);

		petManager = newGameMain.instance.selectDogManager;

		cur_jump_finish_time = 0.0f;


		game_mode_pro = 0;

		GameUIInit();

		StartSetOldTopScore();

	}
	
	void Update () {

		switch(rs_state)
		{
			case ROPE_SKIP_STATE.Ready_State:
				ChangeRopeSkipState(ROPE_SKIP_STATE.CountDown_State);
				break;
			case ROPE_SKIP_STATE.CountDown_State:
				CountDownStateUpdate();
				break;
			case ROPE_SKIP_STATE.GameRun_State:
				GameRunStateUpdate();
				break;
			case ROPE_SKIP_STATE.GameOver_State:
				GameOverStateUpdate();
				break;
		}

	}

	void CountDownStateUpdate()
	{
		if(cd_flag == true)
		{
			if(cd_count < 0)
			{
				Destroy(start_as);
				Destroy(number_as);
				ChangeRopeSkipState(ROPE_SKIP_STATE.GameRun_State);
				return;
			}
			cd_flag = false;
			if(cd_count == 0)
			{
				ShowRSProp(DogsGameDefines.RS_WORD_GAMESTART);
				start_as.Play();

			}
			else
			{
				ShowRSProp(cd_count.ToString());
				number_as.Play();
			}
			StartCoroutine(WaiteCountDown());

		}
	}
	IEnumerator WaiteCountDown()
	{
		yield return new WaitForSeconds(1.0f);

		cd_flag = true;
		cd_count--;
	}

	void GameRunStateUpdate()
	{

		int temp_progress = (int)anim_state.normalizedTime;
		part_dogasprogress = dogasprogress;
		dogasprogress = (int)(petManager.GetRopeShipASTime() * 100.0f);
		if(cur_progress != temp_progress)
		{
			show_rope_as = true;
			Debuger.Log(temp_progress);
			cur_progress = temp_progress;
			SetCurScore(cur_progress);
			CheckForNewRecord(cur_progress);
			if(HadShowNewRecord)
			{
				SetTopScore(cur_progress);
			}
			GameModesCheck();
			GameModesUpdate();
		}

		if(part_dogasprogress > 0 && dogasprogress == 0)
		{
			dog_jump_index++;
		}

		int tp_progress2 = (int)((anim_state.normalizedTime - cur_progress) * 100.0f);
		if(show_rope_as == true && tp_progress2 >= DogsGameDefines.RS_ROPE_AUDIO_TIME)
		{
			show_rope_as = false;
			RS_AS.Play();
		}


		if(tp_progress2 > 50 && tp_progress2 < 60) //Check for finish
		{
			if(dogasprogress == 0 || dogasprogress > 85)
			{
				ChangeRopeSkipState(ROPE_SKIP_STATE.GameOver_State);
				return;
			}
		}

		if(GetInputDown()) //If click down
		{
			just_click_time = 0.0f;
			if(dogasprogress == 0) //Dog is on the ground
			{
				rem_click = false;
				cur_dog_jump_index = dog_jump_index;
				anim_play_speed = 140.0f;
				petManager.RopeSkipPlay(anim_play_speed / 100.0f);

				HideGameProp();
			}
			else // Dog is jumping
			{
				rem_click = true;
				just_click_time = Time.realtimeSinceStartup;
			}
		}
		else if(GetInput() && cur_dog_jump_index == dog_jump_index && dogasprogress <= 50) //Press before highest point
		{
			anim_play_speed = 140.0f - dogasprogress * 1.5f;
			petManager.SetRopeSkipSpeed(anim_play_speed / 100.0f);
		}
		else if(cur_dog_jump_index == dog_jump_index && dogasprogress > 50) //After highest point
		{
			float tp_p = 140.0f - (100 - dogasprogress) * 1.5f;
			if(tp_p > anim_play_speed)
			{
				petManager.SetRopeSkipSpeed(tp_p / 100.0f);
			}
		}
		else if(rem_click == true && dogasprogress == 0 && (Time.realtimeSinceStartup - just_click_time) < DogsGameDefines.RS_REMEMBER_CLICK_TIME_RANGE) //Remember click
		{
			Debuger.Log(Time.realtimeSinceStartup - just_click_time);
			petManager.RopeSkipPlay(1.25f);
			cur_dog_jump_index = dog_jump_index;
			just_click_time = 0.0f;
			rem_click = false;
		}

	}
	void GameOverStateUpdate()
	{

	}

	void ChangeRopeSkipState(ROPE_SKIP_STATE state)
	{
		switch (state) {
			case ROPE_SKIP_STATE.Ready_State:
				break;
			case ROPE_SKIP_STATE.CountDown_State:

				cd_flag = true;
				cd_count = 3;
				number_as = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/number").audio;
				start_as = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/start").audio;
				break;
			case ROPE_SKIP_STATE.GameRun_State:
				GameModesChange((GAME_MODE_STATE)DogsGameDefines.ROPE_SKIP_START_SCENARIOS);

				cur_anim.Play();

				game_speed = DogsGameDefines.RS_SPEEDUP_START_SPEED;
				anim_state.speed = game_speed;

				faster_as = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/faster").audio;

				show_rope_as = true;
				cur_sc_frame = 0;

				dog_jump_index = 0;
				cur_dog_jump_index = 0;

				break;
			case ROPE_SKIP_STATE.GameOver_State:
				cur_anim.Stop("rope");
				NetControl.instance.netbase.PlayJumpRopeGame(newGameMain.instance.selectDogManager.dog_id, GameData.instance.GameToy_ID, cur_progress);
				break;
		}
		rs_state = state;
	}
	public void ReplayTheGame()
	{
		if(HadShowNewRecord)
		{
			OldTopScore = cur_progress;
			UI_RS_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
		}

		cur_progress = 0;
		SetCurScore(cur_progress);
		HadShowNewRecord = false;

		anim_state.time = 0.0f;
		anim_state.enabled = true;
		cur_anim.Sample();
		anim_state.enabled = false;

		ChangeRopeSkipState(ROPE_SKIP_STATE.Ready_State);
	}

	public void OverTheGame()
	{
		Camera.main.fieldOfView = original_fov;


		DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);

		DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.Normal_State);

		PracticeManager.instance.Call_Dog_State = CallDogState.Start;

		UIHouse.instance.ChangeOpenTheDoorFlag(true);
		MouseBehaviourManager.instance.PutOnOffMouseBehaviour(true);

		petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);


		Destroy(faster_as);
		Destroy(RopeSkipUI);
		Destroy(Self_GO);
	}

	void GameModesUpdate()
	{
		switch(cur_game_mode)
		{
			case GAME_MODE_STATE.SpeedUp_State:
				break;
			case GAME_MODE_STATE.VaryingSpeed_State:
				VaryingSpeedStateUpdate();
				break;
			case GAME_MODE_STATE.ReverseSpeed_State:
				break;
		}
	}
	void VaryingSpeedStateUpdate()
	{
		game_speed = GetANewTargetSpeed();
		anim_state.speed = game_speed;
	}
	float GetANewTargetSpeed()
	{
		return VaryingSpeedMin + (VaryingSpeedMax - VaryingSpeedMin) * Random.Range(0,1001)/1000.0f;
	}
	void ReverseSpeedStateUpdate()
	{

	}


	void GameModesCheck()
	{
		if(cur_progress % DogsGameDefines.ROPE_SKIP_SC_NUM == 0)
		{
			game_mode_pro++;

			int cur_sc_id = (int)cur_game_mode;
			if(DogsGameDefines.ROPE_SKIP_SCENARIOS[cur_sc_id, 1] <= game_mode_pro)
			{
				cur_sc_id++;
				GameModesChange((GAME_MODE_STATE)cur_sc_id);
				game_mode_pro = 0;
			}
			else
			{
				switch(cur_game_mode)
				{
					case GAME_MODE_STATE.SpeedUp_State:
						game_speed += DogsGameDefines.RS_SPEEDUP_ACC_GRADED;
						anim_state.speed = game_speed;

						ShowRSProp(DogsGameDefines.RS_WORD_FASTER);
						faster_as.Play();
						break;
					case GAME_MODE_STATE.VaryingSpeed_State:
						ShowRSProp(DogsGameDefines.RS_WORD_ACC_FASTER);
						faster_as.Play();

						VaryingSpeedMin -= DogsGameDefines.RS_SPEEDVARYING_RANGE;
						VaryingSpeedMax += DogsGameDefines.RS_SPEEDVARYING_RANGE;
						if(VaryingSpeedMin < DogsGameDefines.RS_ROPE_SPEED_MIN)
						{
							VaryingSpeedMin = DogsGameDefines.RS_ROPE_SPEED_MIN;
						}
						if(VaryingSpeedMax > DogsGameDefines.RS_ROPE_SPEED_MAX)
						{
							VaryingSpeedMax = DogsGameDefines.RS_ROPE_SPEED_MAX;
						}
						break;
					case GAME_MODE_STATE.ReverseSpeed_State:
						break;
				}
			}
		}

	}
	public void ResetGameMode()
	{
		game_mode_pro = 0;

	}
	void GameModesChange(GAME_MODE_STATE state)
	{
		switch (state) {
			case GAME_MODE_STATE.SpeedUp_State:
				break;
			case GAME_MODE_STATE.VaryingSpeed_State:
				ShowRSProp(DogsGameDefines.RS_WORD_VARYINGSPEED_MODE);

				VaryingSpeedMax = DogsGameDefines.RS_ROPE_SPEED_MAX - DogsGameDefines.RS_ROPE_VARYINGSPEED_RANGE;
				VaryingSpeedMin = DogsGameDefines.RS_ROPE_SPEED_MIN + DogsGameDefines.RS_ROPE_VARYINGSPEED_RANGE;
				break;
			case GAME_MODE_STATE.ReverseSpeed_State:
				break;
		}
		cur_game_mode = state;
	}
	void CheckForNewRecord(int score)
	{
		if(HadShowNewRecord == false && GetOldTopScoreFlag && OldTopScore < score)
		{
			ShowRSProp(DogsGameDefines.GAME_WORD_NEW_RECORD);
			UI_RS_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
			HadShowNewRecord = true;
		}
	}

	void GameUIInit()
	{
		RopeSkipUI = HelperTool.NewGameObject("New Prefab/MainHouseUI/RopeSkip Window");


		children = RopeSkipUI.GetComponentsInChildren(typeof(Transform),true);

		UI_RS_Prop = FindGameObject("RS_Prop").GetComponent<SpriteText>();
		UI_RS_PropPanel = FindGameObject("RS_PropPanel").GetComponent<UIPanel>();
		UI_RS_Score = FindGameObject("RS_Score").GetComponent<SpriteText>();
		UI_RS_TopScore = FindGameObject("RS_TopScore").GetComponent<SpriteText>();
		UI_RS_TopScore_Icon = FindGameObject("RS_TopScoreIcon").GetComponent<SpriteText>();
		if(GameUIInitFlag == false)
		{
			UI_RS_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
		}
		UI_RS_ScoreIcon = FindGameObject("RS_ScoreIcon").GetComponent<SpriteText>();

		UI_RS_GameProp = FindGameObject("RS_GameProp").GetComponent<SpriteText>();
		UI_RS_GameProp.Text = DogsGameDefines.RS_WORD_GAME_PROP;

		RopeSkipUI.transform.parent = UIHouse.instance.EZGUI_Camera.transform.Find("UI Container");
		RopeSkipUI.transform.localPosition = Vector3.zero;

		UI_RS_ScoreIcon.Text = DogsGameDefines.GAME_WORD_SCORE_ICON;
	}
	GameObject FindGameObject(string name)
	{
		foreach(Component co in children)
		{
			if(co.name == name)
			{
				return co.gameObject;
			}
		}
		return null;
	}
	void SetCurScore(int score)
	{
		UI_RS_Score.Text = score.ToString();
	}
	void SetTopScore(int score)
	{
		UI_RS_TopScore.Text = score.ToString();
	}
	void ShowRSProp(string str)
	{
		UI_RS_Prop.Text = str;
		UI_RS_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
		StartCoroutine(WaiteForRemoveRSProp());
	}
	IEnumerator WaiteForRemoveRSProp()
	{
		yield return new WaitForSeconds(0.8f);
		UI_RS_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
	}
	void StartSetOldTopScore()
	{
		if(GameUIInitFlag == false)
		{
			if(GameData.instance.Game_ID != -1)
			{
				GetOldTopScoreFlag = true;
				OldTopScore = GameData.instance.Game_TopScore;
				if(OldTopScore != 0)
				{
					UI_RS_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
					UI_RS_TopScore.Text = OldTopScore.ToString();
				}
				else
				{
					UI_RS_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
					HadShowNewRecord = true;
				}
				GameUIInitFlag = true;
			}
		}
	}
	public void GetOldTopScore(int score)
	{
		if(GameUIInitFlag == true)
			return;
		GameUIInitFlag = true;
		GetOldTopScoreFlag = true;
		OldTopScore = score;
		if(OldTopScore != 0)
		{
			UI_RS_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
			UI_RS_TopScore.Text = OldTopScore.ToString();
		}
		else
		{
			UI_RS_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
			HadShowNewRecord = true;
		}
	}
	void HideGameProp()
	{
		if(hidegameprop == true)
			return;
		hidegameprop = true;
		UI_RS_GameProp.transform.localScale = Vector3.zero;
	}




	private bool GetInputUp()
	{
		if(Platform)
		{
			return Input.touchCount > 0 && (Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled) ? true : false;
		}
		else
		{
			return Input.GetMouseButtonUp(0);
		}
	}
	private bool GetInput()
	{
		
		if(Platform)
		{
			return Input.touchCount > 0 && (Input.touches[0].phase == TouchPhase.Began || Input.touches[0].phase == TouchPhase.Moved || Input.touches[0].phase == TouchPhase.Stationary) ? true : false;
		}
		else
		{
			return Input.GetMouseButton(0);
		}
	}
	private bool GetInputDown()
	{
		if(Platform)
		{
			return Input.touchCount > 0 && (Input.touches[0].phase == TouchPhase.Began)  ? true : false;
		}
		else
		{
			return Input.GetMouseButtonDown(0);
		}
	}

}
