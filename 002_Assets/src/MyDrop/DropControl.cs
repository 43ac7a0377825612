/*
 * Controls a 3D drop that faces the camera, waits to be collected and then flies to a point on
 * screen before it is credited and destroyed. Start reads type and value from the parent's name,
 * "type_value", and renames the parent to the bare type. Collection starts when an object named
 * PetControl… touches it, or in LateUpdate once its own timer passes COLLECT_COIN_DELAY and
 * GetDropManager's shared waite_count passes COLLECT_COIN_AUTO_FRAME_DELAY. StartToCollectDrop
 * freezes the camera distance and picks a target from the type. CollectDrop then moves it each
 * frame and, after arrival, calls AddDrop and destroys the parent.
 */
using UnityEngine;

public class DropControl : MonoBehaviour {
	
    private GameObject Self_GO;
    private Transform Self_Transform;
    private Transform Camera_Transform;
    private Camera Main_Camera;
    private byte frame_count;

    public bool StartToCollect;
    public int Drop_Value;                      // 掉落物的值
    private float CollectTimer;                 // 自动收集真实倒计时

    private Vector3 velocity;
    private float coin_camera_dis;              // 掉落物（金币）到摄像机的距离
    private bool Destory_Drop;

    private Vector2 Screen_Targe;               //  不同掉落物的移动终点
    private string Drop_type;
    private float Drop_Move_Speed;
	//-------------------------------------------------------------------
	void Start () {
        Self_GO = gameObject;
        Self_Transform = transform;
        Main_Camera = Camera.main;
        Camera_Transform = Main_Camera.gameObject.transform;
        frame_count = 0;
        
        // The drop sits under a parent whose name carries "type_value"; a name with no underscore
        // makes Substring throw.
        string df_name = Self_Transform.parent.name;
        int last_dot = df_name.LastIndexOf("_");
        Drop_type = df_name.Substring(0,last_dot);
        Drop_Value = System.Convert.ToInt32(df_name.Substring(last_dot+1));
        Self_Transform.parent.name = Drop_type;
        // The child keeps the full "type_value" name after the parent is renamed to the type
        // alone.
        Self_GO.name = df_name;                     // 记录信息（记录每个掉落物的种类和值）

        StartToCollect = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Post-increment compares the old value: 0 to 4 fail, 5 passes and resets, so LookAt runs
        // every sixth frame.
        if (frame_count++ > 4) {
            frame_count = 0;

            // 掉落物的朝向保持和摄像机一致
            Self_Transform.LookAt(new Vector3(Camera_Transform.position.x,Self_Transform.position.y,Camera_Transform.position.z));
        }
	}

    void LateUpdate() {
        // 基于2D屏幕收集品
        if (StartToCollect)
            CollectDrop();
        else
        {
            CollectTimer += Time.deltaTime;
            if (CollectTimer > DogsGameDefines.COLLECT_COIN_DELAY && GetDropManager.instance.waite_count > DogsGameDefines.COLLECT_COIN_AUTO_FRAME_DELAY)
            {
                // 开始收集
                StartToCollectDrop();

                // Resetting the shared counter means the next drop must wait until waite_count
                // climbs past the threshold again, so drops are not all collected at once.
                GetDropManager.instance.waite_count = 0;
            }
        }
    }

    void OnCollisionEnter(Collision collision) {

        if (StartToCollect)
            return;

        string obj_name = collision.gameObject.name;
        // The name must be longer than the 10-character prefix, so an object named exactly
        // "PetControl" does not start collection.
        if (obj_name.Length > 10 && obj_name.Substring(0, 10) == "PetControl")
        {
            // 开始收集
            StartToCollectDrop();
        }

    }

    // 收集掉落
    public void StartToCollectDrop() {

        Debuger.Log("StarToCollectDrop.....");

        Self_GO.animation.Stop();
        StartToCollect = true;
        Destory_Drop = false;
        velocity = Vector3.zero;
        // This depth is kept for the whole flight, so the screen target is projected to a world
        // point at the same distance from the camera.
        coin_camera_dis = Vector3.Distance(Camera_Transform.position, Self_Transform.position);

        // 获取移动目标的信息（基于屏幕）
        GetDropMoveTargetInfo(Drop_type);

    }

    void CollectDrop() {
        if (Destory_Drop) {
            GetDropManager.instance.AddDrop(Drop_Value,Drop_type);
            Object.DestroyImmediate(Self_Transform.parent.gameObject);
            // Screen_Targe holds fractions of screen height, so multiplying by Screen.height gives
            // pixels.
            GetDropManager.instance.ShowDropEffect(Screen_Targe * Screen.height);

            return;
        }

        // This holds the full screen height; both screen coordinates are scaled by it.
        int half_height = Screen.height;

        float x = Screen_Targe.x * half_height;
        float y = Screen_Targe.y * half_height;

        // The world target is recomputed every frame, so it follows the camera while the drop is
        // moving.
        Vector3 explosion_position = Main_Camera.ScreenToWorldPoint(new Vector3(x, y, coin_camera_dis));

        // 移动速度
        float distance = Drop_Move_Speed * Time.deltaTime;

        // 到达目标
        if (distance > Vector3.Distance (explosion_position, Self_Transform.position)) {
            Self_Transform.position = explosion_position;
            Destory_Drop = true;
        }

        // 移动物品
        Self_Transform.position += (explosion_position - Self_Transform.position).normalized * distance;
    
    }

    private void GetDropMoveTargetInfo(string drop_type)
    {
        switch(drop_type)
        {
            case "drop_coin_normal":
            case "drop_coin_attribute":
            case "drop_exp_normal":
                // The defined bounds are divided by 1000 to get a fraction of screen height; e.g.
                // a roll of 400 gives 0.4, which is 288 px on a 720-pixel-high screen.
                Screen_Targe.x = Random.Range(DogsGameDefines.EXP_MOVE_TARGET_OF_SCREEN_LB.x, DogsGameDefines.EXP_MOVE_TARGET_OF_SCREEN_RT.x) / 1000.0f;
                Screen_Targe.y = Random.Range(DogsGameDefines.EXP_MOVE_TARGET_OF_SCREEN_LB.y, DogsGameDefines.EXP_MOVE_TARGET_OF_SCREEN_RT.y) / 1000.0f;
                Drop_Move_Speed = DogsGameDefines.DROP_COIN_COLLECT_3DSPEED;
                break;
            case "drop_collect_furni":
                // Without UIHouse, and for any type with no case, Screen_Targe and Drop_Move_Speed
                // keep the values they already had.
                if(UIHouse.instance != null)
                {
                    // 收集物品
                    Vector3 tmp = UIHouse.instance.GetCollectMoveTarget(Drop_Value);

                    Screen_Targe.x = tmp.x;
                    Screen_Targe.y = tmp.y;

                    // 显示收集窗口
                    UIHouse.instance.ShowCollectWindow(Drop_Value);
                    Drop_Move_Speed = DogsGameDefines.DROP_GOODS_COLLECT_3DSPEED;
                }
                break;
        }
    }
}
