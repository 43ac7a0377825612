/*
 * Moves a 2D drop toward a collection point on screen and, once it arrives, reports it to
 * GetDropManager and destroys it. Start reads the drop's type and value from its GameObject name
 * and picks the target: the IconMaturity object if one exists, else a fixed point seen through the
 * EZGUI_Camera. Each later frame steps it toward that target. Arrival sets Destory_Drop, and the
 * next step credits the drop, shows the effect and removes the object.
 */
using UnityEngine;

public class Drop2DControl : MonoBehaviour {
	
    private GameObject Self_GO;
    private Transform Self_Transform;

    private string Drop_Type;
    private int Drop_Value;
    private Vector3 Drop_Move_Target;
    private bool Destory_Drop;

    private byte frame_count;                  // timer for check

    //-------------------------------------------------------------------
    void Start() {
        Self_GO = gameObject;
        Self_Transform = transform;

        // 掉落物信息
        string df_name = Self_GO.name;
        // The name must look like "type_value", with an integer after the last underscore; with no
        // underscore LastIndexOf gives -1 and Substring throws.
        int last_dot = df_name.LastIndexOf("_");
        Drop_Type = df_name.Substring(0,last_dot);
        Drop_Value = System.Convert.ToInt32(Self_GO.name.Substring(last_dot+1));
        // The value suffix is stripped, so the object is renamed to its bare type, e.g.
        // "drop_exp_5" becomes "drop_exp".
        Self_GO.name = Drop_Type;

        // 掉落物收集目标
        GameObject icon_maturity = GameObject.Find("IconMaturity");
        if(icon_maturity != null){
            Drop_Move_Target = icon_maturity.transform.position;
            Drop_Move_Target.z = 10100.0f;
        } else {
            // default: 左下角为（0，0）的屏幕坐标为（0.4117647f * Screen.height，0.9117647f * Screen.height）
            Drop_Move_Target = GameObject.Find ("EZGUI_Camera").camera.ScreenToWorldPoint(new Vector3(0.4117647f * Screen.height,0.9117647f * Screen.height,100.0f));
        }

        // flag
        Destory_Drop = false;
        frame_count = 0;
    }
	
    // Update is called once per frame
    void Update() {
        // The counter is reset to 0 whenever the test passes, so it never reaches 2 and
        // CollectDrop runs every frame.
        if (frame_count++ < 2) {
            frame_count = 0;
            CollectDrop();
        }
    }

    // 收集掉落
    void CollectDrop() {
        if (Destory_Drop) {
            GetDropManager.instance.AddDrop(Drop_Value,Drop_Type);
            // The screen position is read before DestroyImmediate, because the transform cannot be
            // used after the object is destroyed.
            Vector3 collect_temp = GetDropManager.instance.EZGUI_Camera.WorldToScreenPoint(Self_Transform.position);
            Object.DestroyImmediate(Self_GO);
              
            // 收集提示
            GetDropManager.instance.ShowDropEffect(new Vector2(collect_temp.x,collect_temp.y));

            return;
        }

        // 移动速度
        float distance = DogsGameDefines.DROP_COLLECT_2DSPEED * Time.deltaTime;

        // 到达目标
        if (distance > Vector3.Distance (Drop_Move_Target, Self_Transform.position)) {
            // Once this frame's step is longer than the remaining gap, the drop snaps to the
            // target; the move below then adds nothing, since a zero vector normalizes to zero.
            Self_Transform.position = Drop_Move_Target;
            Destory_Drop = true;
        }

        // 移动物品
        Self_Transform.position += (Drop_Move_Target - Self_Transform.position).normalized * distance;
		
    }
}
