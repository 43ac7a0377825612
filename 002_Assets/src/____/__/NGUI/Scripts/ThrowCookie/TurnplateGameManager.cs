/*
 * Runs a twelve-sector prize wheel whose sectors are filled from TurnplateConfig for the current
 * group. The start button asks the parent to send a server request and starts the spin, which
 * accelerates at 360°/s² to 720°/s over 2 s. The wheel keeps spinning until outside code sets
 * WaitForServer (and TurnplateGameID) and more than 3 s have passed. It then plans a 4 s
 * deceleration that lands inside sector TurnplateGameID, spawns a particle there, and queues a
 * reward note whose confirmation asks the parent to exit.
 */
using UnityEngine;
using System.Collections.Generic;

public class TurnplateGameManager : MonoBehaviour {
		
		///////////////////////////////////////////////
//
// 转盘玩法变量
//
	//
	///////////////////////////////////////////////

	private static TurnplateGameManager sInstance;

	public static TurnplateGameManager instance { 
		
		// Lazily finds any TurnplateGameManager in the scene.
		get{  
			
			if (sInstance == null)
				sInstance = FindObjectOfType(typeof(TurnplateGameManager)) as TurnplateGameManager; 
				
			return sInstance; 
		}
	}

	/////////////////基础变量/////////////////
	
	enum TPG_STATE {
		
		Ready_State=0,
		CheckInput_State, 
		RotaWaite_State,
		RotaStop_State,
		RotaOver_State
		
	}
	
	TPG_STATE game_state;
	
	////////////////ui变量///////////
	
	Transform TS_Turnplate;
	
	Camera EZGUI_Camera;
	
	GameObject TurnplateUI ;
	
	List<Transform> TS_TurnplateList;
	
	List<SpriteText> TS_TurnplateTextList;
	
	UIButton TS_StartBtn;
	
	SpriteText TS_Prop;
	
	////////////////转盘角度变量//////////////////////////////
	
	float ts_angle;
	
	Vector3 ts_v3_angle = new Vector3(0f,180f,0f);
	
	float angle_add_acc = 360f;
	
	float angle_drop_acc = 180f;
	
	float angle_max_speed = 720f;
	
	float ts_time = 0f;
	
	float acc_time ;

	float level_start_angle;
	
	float level_time ;

	float drop_time ;
	
	float drop_start_angle ;
	
	float drop_start_time ;
	
	float drop_stop_time ;

	float stop_angle ;
	
	////////////////转盘控制变量////////////////////////////////
	
	public bool WaitForServer;
	
	bool rotamax = false;
	
	bool rotatodrop = false;

	public int TurnplateGameID;
	
	void Start () {
		
		GameUIInit();

		ChangeTPGState(TPG_STATE.Ready_State);
	
	}
	
	void Update () {
	
		switch(game_state){		
			
			case TPG_STATE.Ready_State:
				
				ReadyStateUpdate();
			
			break;
			
			case TPG_STATE.CheckInput_State:
			
				CheckInputStateUpdate();
			
			break;
			
			case TPG_STATE.RotaWaite_State:
				
				RotaWaiteStateUpdate();
			
			break;
			
			case TPG_STATE.RotaStop_State:
				
				RotaStopStateUpdate();
			
			break;
			
			case TPG_STATE.RotaOver_State:
			
			break;
		
		}
	
	}
	
	/// <summary>
	/// Ready lasts one frame and clears WaitForServer on entry.
	/// </summary>
	void ReadyStateUpdate(){

		ChangeTPGState(TPG_STATE.CheckInput_State);
		
	}
	
	/// <summary>
	/// Intentionally idle; input arrives through the button callback TS_StartBtnFurnction.
	/// </summary>
	void CheckInputStateUpdate(){
		
	}
	
	/// <summary>
	/// Before acc_time the angle is a*t²/2. After that it is level_start_angle plus constant-speed
	/// travel. The angle grows without bound, and only its value modulo 360 matters visually.
	/// </summary>
	void RotaWaiteStateUpdate(){
		
			ts_time += Time.deltaTime;
			
			if(rotamax){
				
					level_time = ts_time - acc_time;
					
					ts_angle = level_start_angle + level_time*angle_max_speed;
				
			}else{
			
				if(ts_time >= acc_time){				
					
						rotamax = true;
						
						level_time = ts_time - acc_time;
					
						ts_angle = level_start_angle + level_time*angle_max_speed;
					
				}else {

						ts_angle = angle_add_acc*ts_time*ts_time/2;

				}
			
			}

			ts_v3_angle.z = ts_angle;
			
			TS_Turnplate.localEulerAngles = ts_v3_angle;
			
			//特殊处理 等待服务器返回信息 不能超过一定时间
			if(WaitForServer && ts_time > 3f){
				
				ChangeTPGState(TPG_STATE.RotaStop_State);
				
			}
		
	}
	
	/// <summary>
	/// Continues at constant speed until drop_start_time, then follows start + v*t - a*t²/2.
	/// Clamping ts_time to drop_stop_time makes the last frame land exactly at drop_start_angle +
	/// 1440, which equals stop_angle modulo 360.
	/// </summary>
	void RotaStopStateUpdate(){
		
				ts_time += Time.deltaTime;
			   
				if(rotatodrop){
				
							if(drop_stop_time < ts_time){
								
								ts_time = drop_stop_time;
								
							}
						
							drop_time = ts_time - drop_start_time;
							
							ts_angle = drop_start_angle + drop_time*angle_max_speed - drop_time*drop_time*angle_drop_acc/2;
				
				}else{
				
						if(ts_time >= drop_start_time){	
							
									rotatodrop = true;
									
									drop_time = ts_time - drop_start_time;
									
									ts_angle = drop_start_angle + drop_time*angle_max_speed - drop_time*drop_time*angle_drop_acc/2;
									
						}else {
							
									level_time = ts_time - acc_time;
										
									ts_angle = level_start_angle + level_time*angle_max_speed;								
								
						}

				}
				
				ts_v3_angle.z = ts_angle;
				
				TS_Turnplate.localEulerAngles = ts_v3_angle;
				
				if(  drop_stop_time <= ts_time){
						
								ChangeTPGState(TPG_STATE.RotaOver_State);

				}
				
	}
	
	/// <summary>
	/// Reduces an angle into [0, 360): 725 becomes 5, -30 becomes 330, -400 becomes 320, and -360
	/// becomes 0.
	/// </summary>
	float GetAngleRem(float angle){
		
		if(angle >= 0){
			
				int factor = (int)(angle/360f);
				
				if(factor > 0){
					
					angle -= factor * 360;
					
				}
			
		}else{
			
				int factor = (int)(angle/360f);
				
				if(factor < 0){
					
					angle -= factor * 360 ;
					
				}
				
				if(angle != 0){

					angle += 360f;
					
				}
			
		}

		return angle;
		
	}
	
	void ChangeTPGState(TPG_STATE state){
		
		switch (state){
			
			case TPG_STATE.Ready_State:
				
				WaitForServer = false;
				
				break;

			case TPG_STATE.CheckInput_State:
				
				break;
			
			case TPG_STATE.RotaWaite_State:
				
				// acc_time = 720/360 = 2 s; the distance covered while accelerating is 720²/360/2
				// = 720, which reduces to 0.
				acc_time = angle_max_speed/angle_add_acc;
				
				level_start_angle =  angle_max_speed * angle_max_speed/angle_add_acc/2;

				level_start_angle = GetAngleRem(level_start_angle);
								
				//速度未达最大速度
				rotamax = false;
				
				ts_time = 0f;

				break;
				
			case TPG_STATE.RotaStop_State:
				
				stop_angle = GetDestinalAngle(TurnplateGameID);
				
				// Deceleration covers 720²/180/2 = 1440°, exactly four turns, so starting it at
				// stop_angle - 1440 ends on stop_angle.
				drop_start_angle = stop_angle - angle_max_speed * angle_max_speed/angle_drop_acc/2;

				drop_start_angle = GetAngleRem(drop_start_angle);
				
				// Computes how far the wheel must still turn at full speed to reach the
				// deceleration start, measured forward within one turn; dividing by 720 gives the
				// waiting time.
				float remin_angle = GetAngleRem(drop_start_angle - GetAngleRem(ts_angle));
				
				float angle_time = remin_angle / angle_max_speed;
				  
				drop_start_time = ts_time + angle_time;
				
				// Deceleration lasts 720/180 = 4 s.
				drop_stop_time = drop_start_time + angle_max_speed/angle_drop_acc;
				
				rotatodrop = false;
				
				break;
			case TPG_STATE.RotaOver_State:
		
				GameObject roll_item = HelperTool.NewGameObject("01_Particles/UI/Turnplate_Roll");
				
				// TurnplateGameID is 1-based, so the particle attaches to list index ID-1.
				roll_item.transform.parent = TS_TurnplateList[TurnplateGameID-1];
					
				roll_item.transform.localPosition = new Vector3(-46f,170f,-5f);
				
				ShowReward();
				
				break;
			
		}
		
		game_state = state;
		
	}
	
	int GetDestinalAngle(int id){
		
		// Each id owns a 30° slice ending at (13-id)*30. Subtracting a random 2..28 keeps the
		// pointer inside that slice, away from its edges; id 1 lands at 332..358 and id 12 at
		// 2..28.
		int item_angle_max = (13 - id)*30;
		
		int offset_angle = Random.Range(2,29);

		
		return (item_angle_max - offset_angle);		
		

	}
	
	void GameUIInit(){
		
		EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
		
		TurnplateUI = gameObject;
		
		TS_Prop = TurnplateUI.transform.Find("TS_Prop").GetComponent<SpriteText>();
		
		TS_Prop.Text = DogsGameDefines.TP_WORD_GAME_PROP;
		
		TS_Turnplate = TurnplateUI.transform.Find ("TS_TrunPlate");
		
		TS_StartBtn = TurnplateUI.transform.Find("TS_BG").GetComponent<UIButton>();
		
		// Registers the button callback by method name, so renaming TS_StartBtnFurnction breaks
		// the button.
		TS_StartBtn.scriptWithMethodToInvoke = this;
		
		TS_StartBtn.methodToInvoke = "TS_StartBtnFurnction";
		
		TS_TurnplateList = new List<Transform>(12);
		
		TS_TurnplateTextList = new List<SpriteText>(12);
		
		Component[] children = TS_Turnplate.GetComponentsInChildren(typeof(Transform),true);
		
		// The outer loop over i keeps both lists in sector order. Each "i" and "i_text" child must
		// exist exactly once, or later indices shift.
		for(int i = 0 ; i < 12; i++){		
			
			foreach(Component child in children){
				
				if(child.name == i.ToString()){
					
					TS_TurnplateList.Add(child.transform);			
					
				}else if(child.name == i.ToString()+"_text"){
					
					TS_TurnplateTextList.Add(child.GetComponent<SpriteText>());
					
				}

			}		

		}

		//加载转盘物品图标 
		TextureManager.instance.LoadTexture("Icon_Goods Material");
		
		TextureManager.instance.LoadTexture("Icon_Clothes Material");
		
		TextureManager.instance.LoadTexture("Icon_Furniture Material");
		
		TextureManager.instance.LoadTexture("Icon_CollectGoods Material");

		for(int i = 0 ; i <= 11 ; i++){
			
			// Sector i takes config entry i for the current group, so each group needs twelve
			// entries.
			TURNPLATE_INFO t_info = TurnplateConfig.TurnplateList[GameData.instance.TurnplateGroupID][i];
			
			GameObject item = GetTurnplateItemByID(t_info.DrawItemID);
						
			item.transform.parent = TS_TurnplateList[i];
			
			item.transform.localPosition = new Vector3(-46f,168f,-10f);
			
			item.transform.localEulerAngles = new Vector3(0f,0f,15f);
			
			TS_TurnplateTextList[i].Text = t_info.GiveNum.ToString();

		}
		
	}
	
	GameObject GetTurnplateItemByID(int id){
		
		// Ids 1 and 2 use fixed diamond and gold prefabs. Other ids are looked up as goods, then
		// furniture, then clothes, and anything else falls through to the collectables table.
		switch(id){

			case 1:
				
				return HelperTool.NewGameObject("New Prefab/property Task/diamond");
				
			case 2:
				
				return HelperTool.NewGameObject("New Prefab/property Task/gold");

		}
		
		GameObject go;
		
		if(GoodsManager.instance.Good_IsExistDictInfo(id)){
			go = HelperTool.NewGameObject("New Prefab/Goods/"+ GoodsManager.instance.Good_GetDictInfo(id).Icon);
		}else if(GoodsManager.instance.Furni_IsExistDictInfo(id)){
			go = HelperTool.NewGameObject("New Prefab/furniture/"+ GoodsManager.instance.Furni_GetDictInfo(id).Icon);
		}else if(GoodsManager.instance.Cloth_IsExistDictInfo(id)){
			go = HelperTool.NewGameObject("New Prefab/clothes/"+ GoodsManager.instance.Cloth_GetDictInfo(id).Icon);
		}else {
			go = HelperTool.NewGameObject("New Prefab/Collect/"+ GoodsManager.instance.Collect_GetDictInfo(id).Icon);
		}
		
		if(go != null){
			go.transform.localScale = new Vector3(0.6f,0.6f,1f);
			return go;
		}

		return null;
		
	}

	/// <summary>
	/// Queues a note showing the won item and count; confirming it calls TS_ReturnFurnction while
	/// the state is RotaOver, which requests the exit.
	/// </summary>
	void ShowReward(){

		UINoteWindow NoteWindow = new UINoteWindow();

		TURNPLATE_INFO tplate = TurnplateConfig.TurnplateList[GameData.instance.TurnplateGroupID][TurnplateGameID-1];
		
		NoteWindow.AddAnItemToNoteList (tplate.DrawItemID, tplate.GiveNum);
		
		NoteWindow.UINoteWindowShowingDele += UINoteWindow.instance.StarEffectInCostDiamontWindowShow ;

		NoteWindow.UINoteWindowComFirmDele += TS_ReturnFurnction ;
		
		UINoteWindow.instance.AddOneShowToNoteList (NoteWindow);
		
	}
	
	public void TS_StartBtnFurnction(UIButton btn){
		
		// Accepted only while waiting for input, so presses during a spin are ignored; the hint is
		// hidden by zero scale.
		if(game_state == TPG_STATE.CheckInput_State){
			
			//发送服务器请求获取转盘结果
			SendMessageUpwards("ApplyTurnplateToServer");

			ChangeTPGState(TPG_STATE.RotaWaite_State);
			
			TS_Prop.transform.localScale = new Vector3(0f,0f,0f);

		}
		
	}
	
	public void TS_ReturnFurnction(){
		
		// Exit is allowed only before a spin starts or after it has finished.
		if(game_state == TPG_STATE.CheckInput_State || game_state == TPG_STATE.RotaOver_State){
			
			SendMessageUpwards("ExitSceneForStreet");

		}

	}
	
}
