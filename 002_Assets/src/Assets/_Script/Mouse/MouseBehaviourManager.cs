/*
 * On each press of the primary button, raycasts the scene. A collider whose name starts with
 * Door_To stores the hit and sets Outdoor_State. In a friend's house, a hit on that friend's dog
 * opens the interaction UI. Turning off either switch suspends the check and resets the state. The
 * instance is found or created when first needed.
 */
using UnityEngine;

/// <summary>
/// 场景中鼠标(触摸)行为管理: 点击门等场景物体时记录点击点和状态
/// </summary>
public class MouseBehaviourManager : MonoBehaviour
{
	public enum MOUSE_STATE
	{
		Normal_State = 0,	//没有点到场景物体
		Outdoor_State,		//点到了门(Door_To...)
	}
	
	private static MouseBehaviourManager sInstance;
	public static MouseBehaviourManager instance
	{
		get
		{
			if(sInstance == null)
			{
				// Reuses an object named MouseBehaviourManager, creating it and adding the
				// component when needed, so the getter returns a component even in a scene that
				// lacks one.
				GameObject go = GameObject.Find("MouseBehaviourManager");
				if(go == null)
				{
					go = new GameObject("MouseBehaviourManager");
				}
				sInstance = go.GetComponent<MouseBehaviourManager>();
				if(sInstance == null)
				{
					sInstance = go.AddComponent<MouseBehaviourManager>();
				}
			}
			return sInstance;
		}
	}
	
	public MOUSE_STATE Cur_Mouse_State = MOUSE_STATE.Normal_State;
	public RaycastHit Hit_Point;
	
	private bool mouse_behaviour_on = true;	//鼠标行为开关
	private bool scene_obj_check_on = true;	//场景物体检测开关
	
	public void PutOnOffMouseBehaviour(bool isOn)
	{
		mouse_behaviour_on = isOn;
		if(!isOn)
		{
			RevertMouseState();
		}
	}
	
	public void PutOnOffSceneObjCheck(bool isOn)
	{
		scene_obj_check_on = isOn;
		if(!isOn)
		{
			RevertMouseState();
		}
	}
	
	public void RevertMouseState()
	{
		Cur_Mouse_State = MOUSE_STATE.Normal_State;
	}
	
	void Update()
	{
		if(!mouse_behaviour_on || !scene_obj_check_on)
			return;
		if(!GameInput.GetMouseButtonDown(0))
			return;
		// The state is reset on every new press, so Outdoor_State lasts only until the next click
		// that misses a door.
		Cur_Mouse_State = MOUSE_STATE.Normal_State;
		RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
		if(hits == null)
			return;
		foreach(RaycastHit hit in hits)
		{
			if(hit.collider == null)
				continue;
			string name = hit.collider.name;
			// Length > 7 excludes a name that is exactly Door_To. The first matching hit wins, in
			// the order the raycast helper returns the hits.
			if(name.Length > 7 && name.Substring(0,7) == "Door_To")
			{
				Hit_Point = hit;
				Cur_Mouse_State = MOUSE_STATE.Outdoor_State;
				return;
			}
			//好友家里点到了好友的狗: 打开和它的互动
			if(newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE && hit.transform.root.name.StartsWith("PetControl_" + GameData.instance.VisitUserRoleInfo.UserID + "_"))
			{
				UIHouse.instance.ShowFriendDogInterUI(hit.transform.root.gameObject);
				return;
			}
		}
	}
}
