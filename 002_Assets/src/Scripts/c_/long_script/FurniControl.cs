/*
 * Controls one furniture piece. Its identity comes from the object name, and grid cells convert to
 * world positions centred on the house grid. While moving, a piece is lifted and highlighted until
 * PutDownFurni lowers it to its height level and registers a new piece. For a coin drop,
 * FurniDropByBuffer sends one server request. The public Get fields and WaiteForServerCommit then
 * hold the reply, and Update pops the drop once both wait flags are set. Update also shows a coin
 * marker in the own house once the drop time has passed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 单件家具的控制: 格子移动/旋转/放下, 选中闪烁, 家具产金币(向服务器申请并弹出掉落)
/// 物体名为 "唯一ID_物品ID"
/// </summary>
public class FurniControl : MonoBehaviour
{
	public const float GRID_SIZE = 1.0f;		//一个格子的大小
	public const float MOVE_HEIGHT = 0.5f;		//移动时抬起的高度
	
	public GameObject Self_Go;
	public string furni_unique;
	public int furni_itemid;
	public MAP_CROORD cur_furni_croord = new MAP_CROORD();
	public byte furni_height_level;
	public byte RotateState;					//朝向 0~3, 每次 90 度
	public FURNI_MOVE_STATE move_state = FURNI_MOVE_STATE.Grid_Move;
	public bool NewCreate;						//从背包新拿出来的, 放下时才放进场景列表
	
	//金币掉落(服务器返回后缓存在这里, 狗挖到时弹出)
	public bool ServerConectingFlag;			//已向服务器申请, 等待返回
	public bool WaiteForServerCommit;			//服务器已返回掉落
	public bool WaiteForFurniDrop;				//等待弹出掉落
	public int GetCoinValue;
	public int GetExpValue;
	public int GetMaturityValue;
	public PtCntUserGoodsList GetGoodsList;
	public int hasbeenstolen;
	public int ignoreCoolTime;
	/// <summary>
	/// The default lies far in the future, so the coin marker stays hidden until a real drop time
	/// is set.
	/// </summary>
	public DateTime Furni_Drop_Time = new DateTime(2099, 12, 31);
	
	private GameObject money_left_time_go;
	private GameObject point_money_go;
	private bool note_be_select;
	private bool note_blink_on;
	/// <summary>
	/// Keeps each material's first-seen shader, so that turning the highlight off can restore it.
	/// </summary>
	private Dictionary<Material, Shader> original_shaders = new Dictionary<Material, Shader>();
	
	void Awake()
	{
		Self_Go = gameObject;
	}
	
	void Start()
	{
		InitByName();
	}
	
	//从物体名 "唯一ID_物品ID" 得到家具身份
	public void InitByName()
	{
		// An identity that is already set is kept; parsing runs only while furni_unique is empty.
		if(!string.IsNullOrEmpty(furni_unique))
			return;
		string name = gameObject.name;
		// Splits at the last underscore, so "a_b_12" gives unique "a_b" and item 12. A name with
		// no underscore, or one starting with it, leaves both fields unchanged. A non-numeric tail
		// sets furni_itemid to 0.
		int index = name.LastIndexOf('_');
		if(index <= 0)
			return;
		furni_unique = name.Substring(0, index);
		int.TryParse(name.Substring(index + 1), out furni_itemid);
	}
	
	void Update()
	{
		//服务器已返回, 弹出掉落
		if(WaiteForFurniDrop && WaiteForServerCommit)
		{
			// The flags are cleared first, so each reply pops only once; the cached values are
			// zeroed only after FurniDropPop has received them.
			WaiteForFurniDrop = false;
			WaiteForServerCommit = false;
			ServerConectingFlag = false;
			HidePointMoney();
			GetDropManager.instance.FurniDropPop(furni_unique, GetCoinValue, GetExpValue, GetMaturityValue, GetGoodsList);
			GetCoinValue = 0;
			GetExpValue = 0;
			GetMaturityValue = 0;
			GetGoodsList = null;
		}
		//可以收金币时显示金币图标
		if(point_money_go == null && FurniControlManager.instance != null && FurniControlManager.instance.Furni_State == FURNI_STATE.UnStart
		   && newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE && Furni_Drop_Time <= GameTimeManager.instance.Local_Time)
		{
			// Shown only while no marker exists; returning without a resource leaves
			// point_money_go null, so the check repeats every frame.
			ShowPointMoney();
		}
	}
	
	#region 移动 旋转 放下
	public void PutFurniMove()
	{
		InitByName();
		Vector3 posi = transform.position;
		// Only y changes; the highlight set here stays on until PutDownFurni.
		posi.y = MOVE_HEIGHT;
		transform.position = posi;
		SetFurniShader(true);
	}
	
	public void FurniMove(Vector3 targetPos)
	{
		if(move_state == FURNI_MOVE_STATE.Grid_Move)
		{
			// A targetPos.x of 3.4 rounds to 3 and is offset by half the grid width, the inverse
			// of CroordToPosition, so the piece snaps back to x = 3.
			cur_furni_croord.x = Mathf.RoundToInt(targetPos.x / GRID_SIZE) + DogsGameDefines.HOUSE_CROORD_WIDTH / 2;
			cur_furni_croord.y = Mathf.RoundToInt(targetPos.z / GRID_SIZE) + DogsGameDefines.HOUSE_CROORD_HEIGHT / 2;
			cur_furni_croord.Revise();
			transform.position = CroordToPosition(cur_furni_croord, MOVE_HEIGHT);
		}
		else
		{
			// Free movement does not update cur_furni_croord, so PutDownFurni places the piece at
			// the last grid cell.
			transform.position = new Vector3(targetPos.x, MOVE_HEIGHT, targetPos.z);
		}
	}
	
	public void PutDownFurni()
	{
		// The resting y is the height level times GRID_SIZE; for example, level 2 gives 2.0.
		transform.position = CroordToPosition(cur_furni_croord, furni_height_level * GRID_SIZE);
		SetFurniShader(false);
		if(NewCreate)
		{
			NewCreate = false;
			// NewCreate is cleared first, so a piece taken from the bag joins the scene list only
			// on its first put-down.
			PutInOrPutOutFurni(true);
		}
	}
	
	public void FurniRoate(bool isCW)
	{
		// Adding 3 modulo 4 equals subtracting 1, so counter-clockwise from 0 gives 3, which is
		// 270 degrees.
		RotateState = (byte)((RotateState + (isCW ? 1 : 3)) % 4);
		transform.localEulerAngles = new Vector3(0, RotateState * 90, 0);
	}
	
	//按服务器保存的数据摆放
	public void SetFurniPosition(int posx, int posy, int posz, byte forward)
	{
		cur_furni_croord.x = posx;
		cur_furni_croord.y = posy;
		furni_height_level = (byte)posz;
		// forward is reduced modulo 4, so 5 becomes 1, which is 90 degrees.
		RotateState = (byte)(forward % 4);
		transform.position = CroordToPosition(cur_furni_croord, furni_height_level * GRID_SIZE);
		transform.localEulerAngles = new Vector3(0, RotateState * 90, 0);
	}
	
	public static Vector3 CroordToPosition(MAP_CROORD croord, float height)
	{
		// The cell at half the grid width and half the height maps to world x = 0, z = 0.
		return new Vector3((croord.x - DogsGameDefines.HOUSE_CROORD_WIDTH / 2) * GRID_SIZE, height, 
		                   (croord.y - DogsGameDefines.HOUSE_CROORD_HEIGHT / 2) * GRID_SIZE);
	}
	
	//放进场景(加入家具列表)或收起(移出家具列表)
	public void PutInOrPutOutFurni(bool isPutIn)
	{
		InitByName();
		FurniControlManager manager = FurniControlManager.instance;
		if(isPutIn)
		{
			// The new list entry copies this piece's current drop time.
			DateTime drop_time = Furni_Drop_Time;
			SCENE_FURNI scene_furni = new SCENE_FURNI(EnumGoodsClass.EGC_Furniture, furni_unique, furni_itemid, this);
			scene_furni.furni_drop_time = drop_time;
			manager.furni_list.Add(scene_furni);
		}
		else
		{
			// Removing a piece also destroys its coin marker and its countdown object.
			HidePointMoney();
			HideGetMoneyLeftTimeImmediately();
			manager.RemoveFurniFromList(furni_unique);
		}
		if(UIHouse.instance != null)
		{
			UIHouse.instance.PutInOrPutOutFurni(isPutIn, furni_unique);
		}
	}
	#endregion
	
	#region 选中提示
	public void StartToNoteBeSelect()
	{
		note_be_select = true;
		note_blink_on = false;
	}
	
	public void NoteBeSelectUpdate()
	{
		if(!note_be_select)
			return;
		// Each call flips the highlight, so the blink rate follows how often the caller invokes
		// this.
		note_blink_on = !note_blink_on;
		SetFurniShader(note_blink_on);
	}
	
	public void EndToNoteBeSelect()
	{
		note_be_select = false;
		note_blink_on = false;
		SetFurniShader(false);
	}
	
	public void SetFurniShader(bool isSelect)
	{
		// Without a manager or a select shader, isSelect true falls back to the original shaders,
		// so no highlight shows.
		Shader select_shader = FurniControlManager.instance != null ? FurniControlManager.instance.Select_Shader : null;
		foreach(Renderer render in GetComponentsInChildren<Renderer>())
		{
			foreach(Material mat in render.materials)
			{
				// A material's shader is stored only the first time it is seen; later shader
				// changes on that material are not recorded.
				if(!original_shaders.ContainsKey(mat))
				{
					original_shaders.Add(mat, mat.shader);
				}
				mat.shader = (isSelect && select_shader != null) ? select_shader : original_shaders[mat];
			}
		}
	}
	#endregion
	
	#region 金币掉落
	//狗挖到家具: 向服务器申请掉落, 返回后在 Update 里弹出
	public void FurniDropByBuffer()
	{
		WaiteForFurniDrop = true;
		// The wait flag is set even when a request is already pending, so a repeated dig waits for
		// the same reply instead of sending a second request.
		if(ServerConectingFlag)
			return;
		ServerConectingFlag = true;
		int userdogid = newGameMain.instance.selectDogManager.dog_id;
		// In a friend's house the drop is requested through StealFurnitureDrop with the visited
		// user's ID; otherwise through FurnitureDrop, with ignoreCoolTime cast to a byte.
		if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
		{
			NetControl.instance.netbase.StealFurnitureDrop(GameData.instance.VisitUserRoleInfo.UserID, userdogid, 1, furni_itemid, furni_unique);
		}
		else
		{
			NetControl.instance.netbase.FurnitureDrop(userdogid, 1, furni_itemid, furni_unique, 0, (byte)ignoreCoolTime);
		}
	}
	
	public void ShowGetMoneyLeftTime(DateTime drop_time)
	{
		// Any earlier countdown object is removed first, so this field holds at most one.
		HideGetMoneyLeftTimeImmediately();
		if(FurniControlManager.instance == null || FurniControlManager.instance.GetMoneyLeftTimeResource == null)
			return;
		money_left_time_go = (GameObject)Instantiate(FurniControlManager.instance.GetMoneyLeftTimeResource);
		money_left_time_go.name = "Time_Left_" + furni_unique;
		money_left_time_go.transform.parent = FurniControlManager.instance.FurniPointOutContainer.transform;
		money_left_time_go.transform.position = transform.position + Vector3.up * 2;
		// The remaining time is only logged; the countdown object is destroyed after two seconds.
		TimeSpan left = drop_time - GameTimeManager.instance.Local_Time;
		Debuger.Log("furni " + furni_unique + " drop left time: " + left);
		Destroy(money_left_time_go, 2f);
	}
	
	public void HideGetMoneyLeftTimeImmediately()
	{
		if(money_left_time_go != null)
		{
			Destroy(money_left_time_go);
			money_left_time_go = null;
		}
	}
	
	private void ShowPointMoney()
	{
		// Dereferences FurniControlManager.instance without a null check; Update checks it before
		// calling this.
		if(FurniControlManager.instance.PointMoneyResource == null)
			return;
		point_money_go = (GameObject)Instantiate(FurniControlManager.instance.PointMoneyResource);
		point_money_go.name = "Point_Money_" + furni_unique;
		point_money_go.transform.parent = FurniControlManager.instance.FurniPointOutContainer.transform;
		point_money_go.transform.position = transform.position + Vector3.up * 2;
	}
	
	public void HidePointMoney()
	{
		if(point_money_go != null)
		{
			Destroy(point_money_go);
			point_money_go = null;
		}
	}
	#endregion
}
