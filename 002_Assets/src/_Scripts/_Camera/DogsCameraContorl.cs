/*
 * Keeps the main camera orbiting a moving pivot that follows the selected pet. The component sits
 * on the object named "Camera_Target", which is that pivot. Each frame, Update first eases the
 * pivot toward a look-at point on the pet, using separate horizontal and vertical accelerate, cap
 * and brake profiles. It then places Camera.main around the pivot for the current CAMERA_STATE: a
 * mouse-driven orbit clamped to a per-scene rectangle, a street trail, or a timed glide.
 * CAMERA_MOVE_STATE picks the motion limits and which object the pivot chases. The orbit lives in
 * ea_x, ea_y and distance, which the reset methods re-derive from the camera's actual pose.
 */
using UnityEngine;
using System;

/// <summary>
/// Update does nothing until Start has set UpdateFlag, and the object survives scene loads, so one
/// instance serves every scene until DestroyCameraControl is called.
/// </summary>
public class DogsCameraContorl : MonoBehaviour {
    #region Param Define
    /// <summary>
    /// Chooses the parameter set in ChangeCameraMoveState. Normal, Move and ChangeDog also make
    /// TargetMove2 use a fixed pivot height, while every other value adds camera_target_offset.y to
    /// the look-at point.
    /// </summary>
    public enum CAMERA_MOVE_STATE
    {
        Normal_State,
        Move_State,
        ChangeDog_State,
        Street_State,
        Practice_State,
        Stick_State,
        AfterStick_State,
        GameRopeSkip_State,
        PushBall_State,             //推球界面
        TestFurni_State,
    }
    /// <summary>
    /// Read by DogsCameraFollow each frame. Normal and Practice go through CameraFollow, Steet and
    /// Call have their own placement, and AfterStick and GameRopeSkip have no case there, so
    /// nothing repositions the camera per frame in those states.
    /// </summary>
    public enum CAMERA_STATE
    {
        Normal_State,
        Steet_State,
        Practice_State,
        Call_State,
        AfterStick_State,
        GameRopeSkip_State,
    }
    #endregion

    #region Getter
    private static DogsCameraContorl sInstance;
    /// <summary>
    /// The first access after sInstance is empty searches the scene for "Camera_Target" and caches
    /// its component. It returns null when that object or component is absent, so callers get null
    /// rather than an error before the object exists.
    /// </summary>
    public static DogsCameraContorl instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject CameraTarget = GameObject.Find("Camera_Target");
                if (CameraTarget != null)
                {
                    sInstance = CameraTarget.GetComponent<DogsCameraContorl>();
                }
            }
            return sInstance;
        }
    }
    /// <summary>
    /// Cached in Start. This is the pivot that TargetMove2 moves and that the camera looks at and
    /// orbits.
    /// </summary>
    private Transform SelfTransform;
    /// <summary>
    /// Read live on every access, so a pet switch in newGameMain is seen at once. The cached
    /// lookat_bone, however, keeps pointing at the old pet's object until it is reassigned.
    /// </summary>
    private GameObject Cur_Dog { get { return newGameMain.instance.selectPetControl; } }
    private GameObject cur_dog;
    private GameObject lookat_bone;
    /// <summary>
    /// The object whose world position TargetMove2 chases. ChangeCameraMoveState points it at
    /// LookAt_Bone or at a furniture target, and the Stick states reparent it.
    /// </summary>
    private GameObject LookAt_Target;
    /// <summary>
    /// When false, Update stops entirely, and CameraInfoReset places the pivot at
    /// camera_target_offset itself instead of at the pet.
    /// </summary>
    private bool CameraOnOff;
    /// <summary>
    /// The getter finds the child named CAMERA_TARGET_BONE_NAME under the current pet, then
    /// "Source_Target" under that bone, creating an empty "Source_Target" under the bone when it is
    /// missing. It returns null when no pet is selected and needs the bone child to exist. The
    /// result stays cached even across pet switches.
    /// </summary>
    public GameObject LookAt_Bone
    {
        get
        {
            if (lookat_bone == null)
            {
                if (newGameMain.instance.selectPetControl == null)
                    return null;
                GameObject TargetBone = HelperTool.FindChildGameObject(Cur_Dog, DogsGameDefines.CAMERA_TARGET_BONE_NAME);
                lookat_bone = HelperTool.FindChildGameObject(TargetBone, "Source_Target");
                if (lookat_bone == null)
                {
                    lookat_bone = new GameObject();
                    lookat_bone.name = "Source_Target";
                    lookat_bone.transform.parent = TargetBone.transform;
                }
            }
            return lookat_bone;
        }
        // Searches under the given pet rather than the current one and also makes the result the
        // active LookAt_Target. Assigning here after a pet switch therefore rebinds both the cache
        // and the chased object.
        set
        {
            GameObject TargetBone = HelperTool.FindChildGameObject(value, DogsGameDefines.CAMERA_TARGET_BONE_NAME);
            lookat_bone = HelperTool.FindChildGameObject(TargetBone, "Source_Target");
            if (lookat_bone == null)
            {
                lookat_bone = new GameObject();
                lookat_bone.name = "Source_Target";
                lookat_bone.transform.parent = TargetBone.transform;
            }
            LookAt_Target = lookat_bone;
        }
    }
    #endregion

    /// <summary>
    /// Order matters here. SelfTransform must be set before the camera aims at it, and
    /// ChangeCameraMoveState(Normal) is what first fills LookAt_Target from LookAt_Bone. UpdateFlag
    /// is raised last, so Update never runs on a half-initialised state.
    /// </summary>
    void Start()
    {
        if (sInstance == null)
            sInstance = gameObject.GetComponent<DogsCameraContorl>();
        SelfTransform = transform;
        // These are the full distances, v²/(2a), for speeding up from rest to
        // PRACTICE_CAMERA_MOVE_MAX_SPEED and for braking back to rest. For example, a max speed of
        // 10 and an add acceleration of 5 give 100/5/2 = 10 units. GetVelocityCurve uses their sum
        // to decide whether a glide has a cruise phase.
        all_p_a_a_dis = DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED * DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED / DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC / 2.0f;
        all_p_d_a_dis = DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED * DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED / DogsGameDefines.PRACTICE_CAMERA_MOVE_DROP_ACC / 2.0f;
        // Keeps the pivot, and with it sInstance, valid across level loads.
        DontDestroyOnLoad(gameObject);

        #region 相机起始位置
        Main_Camera.transform.LookAt(SelfTransform);
        #endregion

        camera_state = CAMERA_STATE.Normal_State;
        ea_x = Main_Camera.transform.eulerAngles.x;
        ea_y = Main_Camera.transform.eulerAngles.y;
        rota_speed_x = 0.0f;
        rota_speed_y = 0.0f;
        scroll_speed = 0.0f;
        level_speed = 0.0f;
        hight_speed = 0.0f;
        CameraOnOff = true;
        MouseUpFlag = false;
        level_buffer_start = false;
        hight_buffer_start = false;
        // The x and z parts become the local position of LookAt_Target under its parent. The y
        // part is only added to the pivot height in states outside Normal, Move and ChangeDog.
        camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
        ChangeCameraMoveState(CAMERA_MOVE_STATE.Normal_State);
        UpdateFlag = true;
    }
    /// <summary>
    /// Public so other code can freeze the whole controller. Start sets it to true once
    /// initialisation is done.
    /// </summary>
    public bool UpdateFlag = false;
    /// <summary>
    /// The guards run in order: UpdateFlag, level loading, contest scene, then CameraOnOff. After
    /// them, the pivot moves first and the camera is then placed around its new position, so the
    /// camera never lags the pivot by a frame. Move-state transitions are decided last and take
    /// effect on the next frame.
    /// </summary>
    void Update()
    {
        if ( ! UpdateFlag )
            return;
        if ( Application.loadedLevelName == "LoadingLevel" || Application.isLoadingLevel )
            return;
        if ( newGameMain.instance.curScene == newGameMain.GameScene._GAMECONTEST )
            return;
        if (!CameraOnOff)
            return;
        TargetMove2();
        // On the "GameStart" level only the pivot moves, and the camera is left where it is.
        if (Application.loadedLevelName != "GameStart")
            DogsCameraFollow(camera_state);
        switch (camera_move_state)
        {
            case CAMERA_MOVE_STATE.Normal_State:
                // Without a selected pet the method leaves early. The pivot has already moved, so
                // only the state check is skipped.
                if (Cur_Dog == null)
                    return;
                // Switching between Normal and Move follows the pet's M_IS_MOVE flag, and each
                // switch loads that state's limits without resetting the current speeds.
                if (newGameMain.instance.ProcessSelectPet().M_IS_MOVE)
                    ChangeCameraMoveState(CAMERA_MOVE_STATE.Move_State);
                break;
            case CAMERA_MOVE_STATE.Move_State:
                if (Cur_Dog == null)
                    return;
                if (!newGameMain.instance.ProcessSelectPet().M_IS_MOVE)
                    ChangeCameraMoveState(CAMERA_MOVE_STATE.Normal_State);
                break;
            // TargetMove2 sets level_buffer_start once the pivot has reached the new pet
            // horizontally. That arrival is what ends the pet-change glide.
            case CAMERA_MOVE_STATE.ChangeDog_State:
                if (level_buffer_start)
                    ChangeCameraMoveState(CAMERA_MOVE_STATE.Normal_State);
                break;
            // The camera transition is driven from here each frame, after DogsCameraFollow, so its
            // position write comes last in the frame.
            case CAMERA_MOVE_STATE.AfterStick_State:
                CameraMoveForAfterStick();
                break;
        }
    }

    /// <summary>
    /// Re-enables the per-frame update that CameraPutOff stopped. No position is recomputed here.
    /// </summary>
    public void CameraPutOn()
    {
        CameraOnOff = true;
    }
    public void CameraPutOff()
    {
        CameraOnOff = false;
    }

    #region Move
    /// <summary>
    /// Written only at the end of ChangeCameraMoveState, after all limits for that state are
    /// loaded.
    /// </summary>
    private CAMERA_MOVE_STATE camera_move_state;
    private CAMERA_MOVE_STATE _camera_move_state;
    private float level_speed;                              //相机移动水平方向速率
    private float hight_speed;                              //相机移动高度速率
    private float level_distance;                           //相机移动水平方向距离
    private float hight_distance;                           //相机移动高度距离
    private float level_speed_cut;                          //水平方向刹车距离
    private float hight_speed_cut;                          //高度刹车距离
    private bool level_buffer_start;                        //水平方向缓冲开始标识
    private bool _level_buffer_start;                       //水平方向缓冲开始标识副本
    private bool hight_buffer_start;
    /// <summary>
    /// These pivot and target fields are refilled at the start of every TargetMove2. Only the
    /// speeds and buffer flags carry over between frames.
    /// </summary>
    private Vector3 Target_Posi;
    private Vector2 Target_Posi_Level;
    private float Target_Posi_Hight;
    private Vector2 Self_Posi_Level;
    private float Self_Posi_Hight;
    private Vector2 Next_Posi_Level;
    private float Next_Posi_Hight;
    private float speed_add;
    private float camera_level_add_acc;
    private float camera_level_drop_acc;
    private float camera_hight_acc;
    private float camera_level_speed_max;
    private float camera_hight_speed_max;
    private float camera_level_buffer_dis;
    private float cmarea_hight_buffer_dis;
    /// <summary>
    /// Replaced by each scene reset and by the Stick and AfterStick states.
    /// </summary>
    private Vector3 camera_target_offset;
    /// <summary>
    /// Together these form the xz rectangle the camera must stay inside, set per scene by
    /// CameraInfoReset. The street scene sets no rectangle and keeps whatever was set before.
    /// </summary>
    private Vector3 camera_move_area_leftbottom;
    private Vector3 camera_move_area_righttop;
    /// <summary>
    /// Copies one set of accelerations, speed caps and buffer distances into the fields that
    /// TargetMove2 reads. Most states also repoint LookAt_Target. Speeds and buffer flags are left
    /// untouched, so a change alters the limits mid-motion rather than restarting it.
    /// </summary>
    public void ChangeCameraMoveState(CAMERA_MOVE_STATE state)
    {
        switch (state)
        {
            case CAMERA_MOVE_STATE.Normal_State:
                camera_level_add_acc = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.NORMAL_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.NORMAL_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.NORMAL_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                LookAt_Target = LookAt_Bone;
                break;
            case CAMERA_MOVE_STATE.Move_State:
                camera_level_add_acc = DogsGameDefines.MOVE_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.MOVE_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.MOVE_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.MOVE_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.MOVE_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.MOVE_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.MOVE_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                LookAt_Target = LookAt_Bone;
                break;
            case CAMERA_MOVE_STATE.ChangeDog_State:
                camera_level_add_acc = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                LookAt_Target = LookAt_Bone;
                break;
            case CAMERA_MOVE_STATE.Street_State:
                camera_level_add_acc = DogsGameDefines.STREET_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.STREET_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.STREET_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.STREET_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.STREET_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.STREET_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.STREET_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                LookAt_Target = LookAt_Bone;
                break;
            case CAMERA_MOVE_STATE.Practice_State:
                camera_level_add_acc = DogsGameDefines.PRACTICE_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.PRACTICE_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.PRACTICE_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.PRACTICE_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.PRACTICE_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.PRACTICE_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.PRACTICE_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                // Practice keeps the current LookAt_Target as it is.
                break;
            case CAMERA_MOVE_STATE.Stick_State:
                camera_level_add_acc = DogsGameDefines.STICK_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.STICK_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.STICK_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.STICK_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.STICK_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.STICK_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.STICK_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                // Needs both a pet and an existing LookAt_Target. Assigning transform.parent keeps
                // the world position, and the next TargetMove2 then snaps the local position to
                // camera_target_offset under the pet's root.
                LookAt_Target.transform.parent = Cur_Dog.transform;
                // Because Stick is not a fixed-height state, this 2.5 is added on top of the
                // target's world height in TargetMove2.
                camera_target_offset = new Vector3(0.0f, 2.5f, 0.0f);
                break;
            case CAMERA_MOVE_STATE.AfterStick_State:
                camera_level_add_acc = DogsGameDefines.AFTERSTICK_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.AFTERSTICK_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.AFTERSTICK_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.AFTERSTICK_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.AFTERSTICK_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.AFTERSTICK_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.AFTERSTICK_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                // Moves the same target object back under the pet's camera bone, which must exist,
                // and restores the normal offset.
                LookAt_Target.transform.parent = HelperTool.FindChildGameObject(Cur_Dog, DogsGameDefines.CAMERA_TARGET_BONE_NAME).transform;
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case CAMERA_MOVE_STATE.GameRopeSkip_State:      //游戏：绳子跳，也可以作为其他无需移动情况的使用
                camera_level_add_acc = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.NORMAL_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.NORMAL_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.NORMAL_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                LookAt_Target = LookAt_Bone;
                break;
            // Horizontal acceleration and braking here are a literal 10, while the remaining
            // limits come from the Move set.
            case CAMERA_MOVE_STATE.PushBall_State:
                camera_level_add_acc = 10.0f;
                camera_level_drop_acc = 10.0f;
                camera_hight_acc = DogsGameDefines.MOVE_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.MOVE_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.MOVE_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.MOVE_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.MOVE_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                LookAt_Target = LookAt_Bone;
                break;
            case CAMERA_MOVE_STATE.TestFurni_State:
                camera_level_add_acc = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_ADD_ACC;
                camera_level_drop_acc = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_DROP_ACC;
                camera_hight_acc = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_HIGHT_ACC;
                camera_level_speed_max = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_SPEED_MAX;
                camera_hight_speed_max = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_HIGHT_SPEED_MAX;
                camera_level_buffer_dis = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE;
                cmarea_hight_buffer_dis = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE;
                // If the furniture manager returns null, TargetMove2 returns early and the pivot
                // stays where it is.
                LookAt_Target = FurniControlManager.instance.CameraFollowTarget;
                break;
        }
        camera_move_state = state;
    }
    /// <summary>
    /// 相机目标移动向下个点的移动 2013-11-05 修改相机移动
    /// </summary>
    private void TargetMove2()
    {
        // The pivot is moved horizontally (xz) and vertically in two independent passes. Each pass
        // speeds up, caps, then brakes within the braking distance. Once a step would reach the
        // goal it snaps there, stops and sets its buffer flag. With no LookAt_Target nothing
        // moves.
        if (LookAt_Target == null)
            return;
        //计算出目标点相对狗的位置偏移量
        LookAt_Target.transform.localPosition = new Vector3(camera_target_offset.x, 0.0f, camera_target_offset.z);
        //移动
        float last_speed, acc_add, acc_drop;
        Vector3 pos;
        // In these states the pivot height is the constant CAMEAR_TARGET_HIGHT_NORMAL, so the
        // bone's vertical motion does not reach the camera.
        if (camera_move_state == CAMERA_MOVE_STATE.Normal_State || camera_move_state == CAMERA_MOVE_STATE.Move_State || camera_move_state == CAMERA_MOVE_STATE.ChangeDog_State)
        {
            Target_Posi = new Vector3(LookAt_Target.transform.position.x, DogsGameDefines.CAMEAR_TARGET_HIGHT_NORMAL, LookAt_Target.transform.position.z);
        }
        else
        {
            Target_Posi = LookAt_Target.transform.position + new Vector3(0.0f, camera_target_offset.y, 0.0f);
        }
        Target_Posi_Level = new Vector2(Target_Posi.x, Target_Posi.z);
        Target_Posi_Hight = Target_Posi.y;
        // The next position starts at the current one and is then advanced by at most one frame's
        // step.
        Self_Posi_Level = Next_Posi_Level = new Vector2(SelfTransform.position.x, SelfTransform.position.z);
        Next_Posi_Hight = Self_Posi_Hight = SelfTransform.position.y;
        level_distance = Vector2.Distance(Target_Posi_Level, Self_Posi_Level);
        hight_distance = Mathf.Abs(Target_Posi_Hight - Self_Posi_Hight);
        // This gives hysteresis. After arriving, the pivot stays still until the target is farther
        // than camera_level_buffer_dis, then restarts from speed 0. For example, with a buffer of
        // 0.5, a drift of 0.3 is ignored while 0.6 resumes the motion.
        if (level_buffer_start && level_distance > camera_level_buffer_dis)
            level_buffer_start = false;
        if (!level_buffer_start)
        {
            last_speed = level_speed;
            // The braking distance is v²/(2a), using the add acceleration. For example, speed 4
            // and acceleration 8 give a cut of 0.5·16/8 = 1. Beyond 1 unit the speed grows by
            // acc·dt up to the cap, within 1 unit it shrinks by acc·dt down to 0, and at the cap
            // it stays unchanged.
            level_speed_cut = 0.5f * level_speed * level_speed / camera_level_add_acc;
            acc_add = camera_level_add_acc * Time.deltaTime;
            if (level_distance > level_speed_cut && level_speed < camera_level_speed_max)
                level_speed = Mathf.Min(level_speed + acc_add, camera_level_speed_max);
            else if (level_distance <= level_speed_cut)
                level_speed = Mathf.Max(level_speed - acc_add, 0.0f);
            // The step uses the average of the old and new speeds. For example, speeds 4 and 4.1
            // with dt 0.02 give a step of 0.081. A remaining distance of 0.05 is then covered, so
            // the pivot snaps, stops and enters the buffer. A zero distance always snaps here.
            if ((last_speed + level_speed) / 2.0f * Time.deltaTime >= level_distance)
            {
                Next_Posi_Level = Target_Posi_Level;
                level_speed = 0.0f;
                level_buffer_start = true;
            }
            else
            {
                // This branch only runs when the distance exceeds a non-negative step, so the
                // direction being normalised is never zero.
                Next_Posi_Level = Next_Posi_Level + (Target_Posi_Level - Self_Posi_Level).normalized * (last_speed + level_speed) / 2.0f * Time.deltaTime;
            }
            // Only x and z are written here, and the vertical pass below sets y.
            SelfTransform.position = new Vector3(Next_Posi_Level.x, SelfTransform.position.y, Next_Posi_Level.y);
        }
        if (hight_buffer_start && hight_distance > cmarea_hight_buffer_dis)
            hight_buffer_start = false;
        if (!hight_buffer_start)
        {
            // The vertical pass uses the same acceleration for speeding up and braking, and its
            // buffer flag follows the same hysteresis with cmarea_hight_buffer_dis.
            hight_speed_cut = 0.5f * hight_speed * hight_speed / camera_hight_acc;
            acc_drop = camera_hight_acc * Time.deltaTime;
            if (hight_distance > hight_speed_cut && hight_speed < camera_hight_speed_max)
                hight_speed = Mathf.Min(hight_speed + acc_drop, camera_hight_speed_max);
            else if (hight_distance <= hight_speed_cut)
                hight_speed = Mathf.Max(hight_speed - acc_drop, 0.0f);
            // Unlike the horizontal pass, the step uses only the new speed. For example, speed 2
            // with dt 0.02 covers 0.04, so any gap up to 0.04 snaps.
            if (hight_speed * Time.deltaTime >= hight_distance)
            {
                Next_Posi_Hight = Target_Posi_Hight;
                hight_speed = 0.0f;
                hight_buffer_start = true;
            }
            else
            {
                // The sign follows whether the target is above or below. Equal heights never reach
                // this branch because a zero gap snaps above.
                Next_Posi_Hight = Next_Posi_Hight + (Target_Posi_Hight > Self_Posi_Hight ? 1 : -1) * hight_speed * Time.deltaTime;
            }
            pos = SelfTransform.position;
            pos.y = Next_Posi_Hight;
            SelfTransform.position = pos;
        }
    }
    #endregion
    #region Camera
    private CAMERA_STATE camera_state;
    /// <summary>
    /// ea_x is the yaw and ea_y the pitch, in degrees, fed to Quaternion.Euler(ea_y, ea_x, 0). The
    /// pitch is kept in the signed range so it can be compared with CAMERA_LOW_ANGLE and
    /// CAMERA_HIGH_ANGLE.
    /// </summary>
    private float ea_x;
    private float ea_y;
    /// <summary>
    /// These hold the last drag speeds, which keep turning the camera with decaying inertia after
    /// the mouse is released.
    /// </summary>
    private float rota_speed_x;
    private float rota_speed_y;
    private float rota_acc_x;
    private float rota_acc_y;
    /// <summary>
    /// scroll_speed is a signed zoom speed. scroll_nearorfar records whether the latest wheel input
    /// was positive, which decides the direction of decay.
    /// </summary>
    private float scroll_speed;
    private bool scroll_nearorfar;
    private float scroll_acc;
    /// <summary>
    /// The orbit radius. Wheel zoom keeps it within CAMERA_NEAR_DIS to CAMERA_FAR_DIS, and the
    /// resets and bounds correction recompute it from the real pose.
    /// </summary>
    private float distance;
    private GameObject main_camera;
    /// <summary>
    /// Resolves Camera.main on first use and again whenever the cached object has been destroyed.
    /// At those moments a camera tagged as main must exist.
    /// </summary>
    private GameObject Main_Camera
    {
        get
        {
            if (main_camera == null)
                main_camera = Camera.main.gameObject;
            return main_camera;
        }
    }

    /// <summary>
    /// While true, CameraFollow applies decaying inertia from the last drag speeds.
    /// </summary>
    private bool MouseUpFlag = false;           //相机摄入标识
    
    /// <summary>
    /// 相机位置信息初始化
    /// </summary>
    public void CameraInfoReset()
    {
        // Fully re-seats the camera for the current scene and needs a selected pet. It chooses the
        // offset, the start offset and the allowed rectangle, snaps the pivot onto the look-at
        // point without easing, and places the camera at the start offset. Distance and angles are
        // then derived from that pose and every speed and buffer flag is cleared, so the next
        // frame continues from rest.
        Vector3 camerastartoffsetpos = Vector3.zero;
        // A scene without a case here, including _GAMECONTEST, keeps the previous offset and
        // rectangle and leaves camerastartoffsetpos at zero.
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                camerastartoffsetpos = DogsGameDefines.CAMERA_START_OFFSET_HOUSE;
                camera_move_area_leftbottom = DogsGameDefines.HOUSE_CAMERA_MOVE_AREA_LEFTBOTTOM;
                camera_move_area_righttop = DogsGameDefines.HOUSE_CAMERA_MOVE_AREA_RIGHTTOP;
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                camerastartoffsetpos = DogsGameDefines.CAMERA_START_OFFSET_RRIENDHOUSE;
                camera_move_area_leftbottom = DogsGameDefines.HOUSE_CAMERA_MOVE_AREA_LEFTBOTTOM;
                camera_move_area_righttop = DogsGameDefines.HOUSE_CAMERA_MOVE_AREA_RIGHTTOP;
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
            case newGameMain.GameScene._FRIENDSBACKYARD:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                camerastartoffsetpos = DogsGameDefines.CAMERA_START_OFFSET_BACKYARD;
                camera_move_area_leftbottom = DogsGameDefines.BACKYARD_CAMERA_MOVE_AREA_LEFTBOTTOM;
                camera_move_area_righttop = DogsGameDefines.BACKYARD_CAMERA_MOVE_AREA_RIGHTTOP;
                break;
            case newGameMain.GameScene._GAMEKENNEL:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                camerastartoffsetpos = DogsGameDefines.CAMERA_START_OFFSET_KENNEL;
                camera_move_area_leftbottom = DogsGameDefines.KENNEL_CAMERA_MOVE_AREA_LEFTBOTTOM;
                camera_move_area_righttop = DogsGameDefines.KENNEL_CAMERA_MOVE_AREA_RIGHTTOP;
                break;
            case newGameMain.GameScene._GAMEPARK:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                camerastartoffsetpos = DogsGameDefines.CAMERA_START_OFFSET_PARK;
                camera_move_area_leftbottom = DogsGameDefines.PARK_CAMERA_MOVE_AREA_LEFTBOTTOM;
                camera_move_area_righttop = DogsGameDefines.PARK_CAMERA_MOVE_AREA_RIGHTTOP;
                break;
            case newGameMain.GameScene._GAMESTREET:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_STREET;
                camerastartoffsetpos = DogsGameDefines.CAMERA_START_OFFSET_STREET;
                break;
            case newGameMain.GameScene._GAMEBATHROOM:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_BATHROOM;
                camerastartoffsetpos = DogsGameDefines.CAMERA_START_OFFSET_BATHROOM;
                camera_move_area_leftbottom = DogsGameDefines.BATHROOM_CAMERA_MOVE_AREA_LEFTBOTTOM;
                camera_move_area_righttop = DogsGameDefines.BATHROOM_CAMERA_MOVE_AREA_RIGHTTOP;
                break;
            case newGameMain.GameScene._GAMECONTEST:
                break;
        }
        if (LookAt_Target != null)
        {
            LookAt_Target.transform.localPosition = new Vector3(camera_target_offset.x, 0.0f, camera_target_offset.z);
            // With the camera switched off, the offset vector itself is used as the pivot's world
            // position.
            if (CameraOnOff)
            {
                if (camera_move_state == CAMERA_MOVE_STATE.Normal_State || camera_move_state == CAMERA_MOVE_STATE.Move_State || camera_move_state == CAMERA_MOVE_STATE.ChangeDog_State)
                {
                    SelfTransform.position = new Vector3(LookAt_Target.transform.position.x, DogsGameDefines.CAMEAR_TARGET_HIGHT_NORMAL, LookAt_Target.transform.position.z);
                }
                else
                {
                    SelfTransform.position = LookAt_Target.transform.position + new Vector3(0.0f, camera_target_offset.y, 0.0f);
                }
            }
            else
            {
                SelfTransform.position = camera_target_offset;
            }
        }
        Vector3 pos = new Vector3(camerastartoffsetpos.x, 0.0f, camerastartoffsetpos.z);
        // Only the horizontal part of the start offset is rotated by the pet's rotation, and the
        // height is added unrotated afterwards. For example, an offset of (0,3,-5) with the pet
        // yawed 90° puts the camera at pivot + (-5,3,0).
        Main_Camera.transform.position = SelfTransform.position + Cur_Dog.transform.rotation * pos;
        Main_Camera.transform.position += new Vector3(0.0f, camerastartoffsetpos.y, 0.0f);
        Main_Camera.transform.LookAt(SelfTransform);
        distance = Vector3.Distance(Main_Camera.transform.position, SelfTransform.position);
        // Unity reports angles in [0,360), so a pitch of 350 becomes -10 here, matching the signed
        // range that CameraFollow clamps.
        ea_x = Main_Camera.transform.eulerAngles.y;
        ea_y = Main_Camera.transform.eulerAngles.x;
        if (ea_y > 180.0f)
            ea_y -= 360.0f;
        rota_speed_x = 0.0f;
        rota_speed_y = 0.0f;
        scroll_speed = 0.0f;
        level_speed = 0.0f;
        hight_speed = 0.0f;
        MouseUpFlag = false;
        level_buffer_start = false;
        hight_buffer_start = false;
    }
    /// <summary>
    /// A lighter reset for the current scene. It only picks the offset (_FRIENDSBACKYARD has no
    /// case and keeps the previous one), moves neither camera nor pivot, re-aims, and re-derives
    /// distance and angles from where the camera already is. CameraMoveForAfterStick relies on this
    /// so the orbit resumes from the position it arrived at.
    /// </summary>
    public void ResetCameraInfo()
    {
		switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMEKENNEL:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMEPARK:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMESTREET:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_STREET;
                break;
            case newGameMain.GameScene._GAMEBATHROOM:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_BATHROOM;
                break;
        }

        // The camera must face the pivot first so that the angles read below describe an orbit
        // around it.
        Main_Camera.transform.LookAt(SelfTransform);
        distance = Vector3.Distance(Main_Camera.transform.position, SelfTransform.position);
        ea_x = Main_Camera.transform.eulerAngles.y;
        ea_y = Main_Camera.transform.eulerAngles.x;
        if (ea_y > 180.0f)
            ea_y -= 360.0f;
        rota_speed_x = 0.0f;
        rota_speed_y = 0.0f;
        scroll_speed = 0.0f;
        level_speed = 0.0f;
        hight_speed = 0.0f;
        MouseUpFlag = false;
        level_buffer_start = false;
        hight_buffer_start = false;
    }
    //被挂了角度的子物体要重新获取
    public void ReSetCameraGO()
    {
        //被附加了角度 相机的位置重新获取 可能存在问题 这里让他参差归位
        switch (newGameMain.instance.curScene)
        {
            // The per-scene offset choice matches ResetCameraInfo but also covers
            // _FRIENDSBACKYARD.
            case newGameMain.GameScene._GAMEHOUSE:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
            case newGameMain.GameScene._FRIENDSBACKYARD:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMEKENNEL:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMEPARK:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_NORMAL;
                break;
            case newGameMain.GameScene._GAMESTREET:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_STREET;
                break;
            case newGameMain.GameScene._GAMEBATHROOM:
                camera_target_offset = DogsGameDefines.CAMERA_TARGET_OFFSET_BATHROOM;
                break;
            case newGameMain.GameScene._GAMECONTEST:
                break;
        }
        // Only the pivot is snapped to the pet. The camera, angles and speeds stay untouched, so
        // the next orbiting frame carries the camera along with the re-seated pivot.
        if (LookAt_Target != null)
        {
            LookAt_Target.transform.localPosition = new Vector3(camera_target_offset.x, 0.0f, camera_target_offset.z);
            // With the camera off, this method uses the bone position plus offset height, whereas
            // CameraInfoReset uses the raw offset.
            if (CameraOnOff && (camera_move_state == CAMERA_MOVE_STATE.Normal_State || camera_move_state == CAMERA_MOVE_STATE.Move_State || camera_move_state == CAMERA_MOVE_STATE.ChangeDog_State))
            {
                SelfTransform.position = new Vector3(LookAt_Target.transform.position.x, DogsGameDefines.CAMEAR_TARGET_HIGHT_NORMAL, LookAt_Target.transform.position.z);
            }
            else
            {
                SelfTransform.position = LookAt_Target.transform.position + new Vector3(0.0f, camera_target_offset.y, 0.0f);
            }
        }
    }
    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="state"></param>
    public void SetCameraState(CAMERA_STATE state)
    {
        // Call plans a timed glide. It picks the destination, gives the pet the same point at the
        // pet's own height, builds the phase timings, and records the start. GameRopeSkip places
        // the camera once at a fixed offset turned by the pet's facing, and since DogsCameraFollow
        // has no case for it, the camera stays there.
        switch (state)
        {
            case CAMERA_STATE.Call_State:
                CameraTargetPosiForCall = GetCameraTargetPosiForCall();
                Practice_Dog_Move_Target = CameraTargetPosiForCall;
                practice_camera_speed = 0.0f;
                // Must run after CameraTargetPosiForCall is set, because it measures the trip from
                // the camera's current position to that point.
                GetVelocityCurve();
                CameraMoveStartPosi = Main_Camera.transform.position;
                // The actual acceleration and braking distances for this trip, a·t²/2. They depend
                // on the times GetVelocityCurve has just computed.
                p_a_a_dis = DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC * add_acc_time * add_acc_time / 2.0f;
                p_d_a_dis = DogsGameDefines.PRACTICE_CAMERA_MOVE_DROP_ACC * drop_acc_time * drop_acc_time / 2.0f;
                break;
            case CAMERA_STATE.GameRopeSkip_State:       //游戏：绳子跳--->相机视角
                Main_Camera.transform.position = SelfTransform.position + newGameMain.instance.selectPetControl.transform.rotation * DogsGameDefines.ROPE_SKIP_CAMERA_POSI;
                Main_Camera.transform.LookAt(SelfTransform.position + DogsGameDefines.ROPE_SKIP_CAMERA_LOOKAT_OFFSET);
                break;
        }
        camera_state = state;
    }

    /// <summary>
    /// 常规狗移动 绕目标点
    /// </summary>
    private void DogsCameraFollow(CAMERA_STATE state)
    {
        // Normal enables drag rotation, wheel zoom and bounds correction. Practice runs
        // CameraFollow with all three off, so the camera keeps its angles and radius around the
        // moving pivot each frame with no rectangle check.
        bool camerarota = false;
        bool cameratensile = false;
        bool cameraadj = false;
        switch (state)
        {
            case CAMERA_STATE.Normal_State:
                camerarota = cameratensile = cameraadj = true;
                CameraFollow(camerarota, cameratensile, cameraadj);
                break;
            case CAMERA_STATE.Steet_State:
                CameraFollowForStreet();
                break;
            case CAMERA_STATE.Practice_State:
                camerarota = cameratensile = cameraadj = false;
                CameraFollow(camerarota, cameratensile, cameraadj);
                break;
            case CAMERA_STATE.Call_State:
                CameraFollowForCall();
                break;
        }
    }
    public bool UpdateFlag_Unused_Guard { get { return UpdateFlag; } }
    /// <summary>
    /// SmoothDamp's running velocity, cleared at the start of each transition.
    /// </summary>
    private Vector3 velocity;
    private Vector3 camera_practice_posi;
    /// <summary>
    /// True only while the AfterStick transition is in progress.
    /// </summary>
    private bool camera_camera_move = false;
    /// <summary>
    /// Set by SetCameraState(Call). CameraMoveForAfterStickStart builds its destination from this
    /// value, so Call must have run first.
    /// </summary>
    public Vector3 CameraTargetPosiForCall;
    private Vector3 CameraMoveStartPosi;
    /// <summary>
    /// The destination is the Call point pushed further along the horizontal direction from the pet
    /// to that point by PRACTICE_CAMERA_TARGET_OFFSET.x, and raised by its y. For example, a Call
    /// point at x 10, the pet at x 0 and an offset x of 2 give x 12. If the two points share x and
    /// z, no horizontal push is added.
    /// </summary>
    public void CameraMoveForAfterStickStart()
    {
        velocity = Vector3.zero;
        camera_camera_move = true;
        Vector2 start = new Vector2(CameraTargetPosiForCall.x, CameraTargetPosiForCall.z);
        Vector2 end = new Vector2(Cur_Dog.transform.position.x, Cur_Dog.transform.position.z);
        Vector2 offset = (start - end).normalized * DogsGameDefines.PRACTICE_CAMERA_TARGET_OFFSET.x;
        camera_practice_posi = CameraTargetPosiForCall + new Vector3(offset.x, DogsGameDefines.PRACTICE_CAMERA_TARGET_OFFSET.y, offset.y);
        ChangeCameraMoveState(CAMERA_MOVE_STATE.AfterStick_State);
    }
    /// <summary>
    /// 镜头过渡
    /// </summary>
    public bool CameraMoveForAfterStick()
    {
        // Returns true when no transition is running and false on every running frame, including
        // the one that finishes. The end is reached within 0.01 units using a 1-second smooth
        // time. ResetCameraInfo then derives the orbit from the arrived pose before Practice mode
        // takes over.
        if (!camera_camera_move)
            return true;
        Main_Camera.transform.position = Vector3.SmoothDamp(Main_Camera.transform.position, camera_practice_posi, ref velocity, 1.0f);
        if (Vector3.Distance(Main_Camera.transform.position, camera_practice_posi) < 0.01f)
        {
            camera_camera_move = false;
            ResetCameraInfo();
            ChangeCameraMoveState(CAMERA_MOVE_STATE.Practice_State);
            SetCameraState(CAMERA_STATE.Practice_State);
            UIHouse.instance.PracticeMode();
        }
        return false;
    }
    /// <summary>
    /// Builds the orbit from input. Releasing the button starts inertia, dragging outside UI turns
    /// yaw and pitch, and the wheel changes the radius. The camera then sits distance units behind
    /// the pivot along the rotation, and the bounds check runs only when requested.
    /// </summary>
    private void CameraFollow(bool camerarota, bool cameratensile, bool cameraadjust)
    {
        if (Application.isLoadingLevel)
            return;
        // Because dragging is an else branch, the release frame itself applies no drag input.
        if (GameInput.GetMouseButtonUp(0))
        {
            MouseUpFlag = true;
        }
        else if (camerarota && GameInput.GetMouseButton(0) && !UIManager.instance.DidAnyPointerHitUI())
        {
            // Mouse X is limited to ±11 per frame. For example, an input of 0.5 with deltaTime
            // 0.02 turns the yaw by 0.5 × X_SPEED × 7.2 degrees.
            float hspeed_input = Mathf.Clamp(GameInput.GetAxis("Mouse X"), -11.0f, 11.0f);
            if (Mathf.Abs(hspeed_input) > 0.01f)
            {
                rota_speed_x = hspeed_input * DogsGameDefines.X_SPEED;
                ea_x += rota_speed_x * 360.0f * Time.deltaTime;
            }
            if (Mathf.Abs(GameInput.GetAxis("Mouse Y")) > 0.01f)
            {
                rota_speed_y = GameInput.GetAxis("Mouse Y") * DogsGameDefines.Y_SPEED;
                // Pitch changes at 120 degrees per unit per second against 360 for yaw, and is
                // subtracted, so upward mouse motion lowers ea_y.
                ea_y -= rota_speed_y * 120.0f * Time.deltaTime;
            }
            MouseUpFlag = false;
        }
        if (MouseUpFlag)
        {
            // Subtracting |speed|·factor toward zero multiplies the speed by (1 − factor) every
            // frame. With a factor of 0.1, a speed of 1 becomes 0.9, then 0.81, and so on. Inertia
            // ends once yaw speed is at most 0.005 and pitch speed at most 0.01.
            rota_acc_x = Mathf.Abs(rota_speed_x * DogsGameDefines.CAMERA_X_FACTOR);
            rota_acc_y = Mathf.Abs(rota_speed_y * DogsGameDefines.CAMERA_Y_FACTOR);
            if (Mathf.Abs(rota_speed_x) > 0.005f)
            {
                rota_speed_x -= rota_acc_x * (rota_speed_x > 0.0f ? 1 : -1);
                ea_x += rota_speed_x * 360.0f * Time.deltaTime;
			}
            if (Mathf.Abs(rota_speed_y) > 0.01f)
            {
                rota_speed_y -= rota_acc_y * (rota_speed_y > 0.0f ? 1 : -1);
                ea_y -= rota_speed_y * 120.0f * Time.deltaTime;
			}
            if (Mathf.Abs(rota_speed_x) <= 0.005f && Mathf.Abs(rota_speed_y) <= 0.01f)
            {
                MouseUpFlag = false;
            }
        }
        float scrollwheelvalue = GameInput.GetAxis("Mouse ScrollWheel");
        // Wheel values below 0.1 in magnitude are ignored. Accepted values add value ×
        // CAMERA_SCROLL_PRE to scroll_speed, so repeated input accumulates.
        if (cameratensile && ( Mathf.Abs(scrollwheelvalue) >= 0.1) && !UIManager.instance.DidAnyPointerHitUI())
        {
            scroll_speed += scrollwheelvalue * DogsGameDefines.CAMERA_SCROLL_PRE;
            scroll_nearorfar = scrollwheelvalue > 0.0f ? true : false;
        }
        // Zoom only acts while |scroll_speed| exceeds 2. A positive speed shortens the radius. The
        // speed decays by CAMERA_SCROLL_ACC per second and is zeroed once it crosses 2 on its own
        // side.
        if (cameratensile && ( Mathf.Abs(scroll_speed) > 2.0f ))
        {
            distance -= scroll_speed * Time.deltaTime;
            distance = Mathf.Clamp(distance, DogsGameDefines.CAMERA_NEAR_DIS, DogsGameDefines.CAMERA_FAR_DIS);
            if (scroll_nearorfar)
                scroll_speed -= Time.deltaTime * DogsGameDefines.CAMERA_SCROLL_ACC;
            else
                scroll_speed += Time.deltaTime * DogsGameDefines.CAMERA_SCROLL_ACC;
            if (scroll_nearorfar && scroll_speed < 2.0f )
            {
                scroll_speed = 0.0f;
            }
            else if (!scroll_nearorfar && scroll_speed > -2.0f )
            {
                scroll_speed = 0.0f;
            }
        }
        // ClampNum wraps the pitch back by one turn when it is beyond ±360, then the pitch is held
        // between CAMERA_LOW_ANGLE and CAMERA_HIGH_ANGLE.
        ea_y = Mathf.Clamp(ClampNum(ea_y), DogsGameDefines.CAMERA_LOW_ANGLE, DogsGameDefines.CAMERA_HIGH_ANGLE);
        Quaternion camera_rotation = Quaternion.Euler(ea_y, ea_x, 0.0f);
        Vector3 camera_position = camera_rotation * new Vector3(0.0f, 0.0f, -distance) + SelfTransform.position;
        // CheckAndResetCamera may rewrite ea_x, ea_y and distance, so the next frame's orbit
        // starts from the corrected pose.
        if (cameraadjust)
            CheckAndResetCamera(camera_rotation, camera_position);
        else
        {
            Main_Camera.transform.position = camera_position;
            Main_Camera.transform.rotation = camera_rotation;
        }
    }
    /// <summary>
    /// Keeps the camera inside the scene's xz rectangle; the street scene passes the pose straight
    /// through. side records the wall that was hit: 0 for top z, 1 for right x, 2 for bottom z, 3
    /// for left x, and -1 for none.
    /// </summary>
    private void CheckAndResetCamera(Quaternion ca_rota, Vector3 ca_posi)
    {
		//街头不修正相机坐标
        if ( newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET )
        {
            Main_Camera.transform.position = ca_posi;
            Main_Camera.transform.rotation = ca_rota;
            return;
        }
        float bound = 0;
        int side = -1;
        Vector3 before_ca_posi = ca_posi;
        if (ca_posi.x < camera_move_area_leftbottom.x || ca_posi.x > camera_move_area_righttop.x)
        {
            if (ca_posi.x < camera_move_area_leftbottom.x)
            {
                bound = camera_move_area_leftbottom.x;
                side = 3;
            }
            else
            {
                bound = camera_move_area_righttop.x;
                side = 1;
            }
            if (ca_posi.x < SelfTransform.position.x || ca_posi.x > SelfTransform.position.x)//和中心点在同侧
            {
                // The coordinate is pinned to the crossed wall and the camera re-aims at the
                // pivot. Angles and distance are then re-derived, so later frames orbit from the
                // pinned pose instead of pushing back out.
                ca_posi.x = bound;
                Main_Camera.transform.position = ca_posi;
                Main_Camera.transform.LookAt(SelfTransform);
                ca_rota = Main_Camera.transform.rotation;
                ea_x = Main_Camera.transform.eulerAngles.y;
                ea_y = Main_Camera.transform.eulerAngles.x;
                distance = Vector3.Distance(ca_posi, SelfTransform.position);
            }
            else//和中心点在异侧
            {
                ca_posi = GetPointOfLineToPlane(ca_posi, SelfTransform.position, new Vector3(bound, 0.0f, 0.0f));
            }
        }
        if (ca_posi.z < camera_move_area_leftbottom.z || ca_posi.z > camera_move_area_righttop.z)
        {
            if (ca_posi.z < camera_move_area_leftbottom.z)
            {
                bound = camera_move_area_leftbottom.z;
                side = 2;
            }
            else
            {
                bound = camera_move_area_righttop.z;
                side = 0;
            }
            if (ca_posi.z < SelfTransform.position.z || ca_posi.z > SelfTransform.position.z)
            {
                ca_posi.z = bound;
                Main_Camera.transform.position = ca_posi;
                Main_Camera.transform.LookAt(SelfTransform);
                ca_rota = Main_Camera.transform.rotation;
                ea_x = Main_Camera.transform.eulerAngles.y;
                ea_y = Main_Camera.transform.eulerAngles.x;
                distance = Vector3.Distance(ca_posi, SelfTransform.position);
            }
            else
            {
                ca_posi = GetPointOfLineToPlane(ca_posi, SelfTransform.position, new Vector3(0.0f, 0.0f, bound));
            }
        }
        // If a corner is still outside after both passes, the pass restarts from the original
        // position and each axis is clamped directly. When both axes are clamped, side ends as the
        // z wall.
        if (ca_posi.x < camera_move_area_leftbottom.x || ca_posi.x > camera_move_area_righttop.x || ca_posi.z < camera_move_area_leftbottom.z || ca_posi.z > camera_move_area_righttop.z)
        {//在两个方向出现修正，则以狗所在的位置的角为圆心旋转
            ca_posi = before_ca_posi;
            if (ca_posi.x < camera_move_area_leftbottom.x)
            {
                ca_posi.x = camera_move_area_leftbottom.x;
                side = 3;
            }
            else if (ca_posi.x > camera_move_area_righttop.x)
            {
                ca_posi.x = camera_move_area_righttop.x;
                side = 1;
            }
            if (ca_posi.z < camera_move_area_leftbottom.z)
            {
                ca_posi.z = camera_move_area_leftbottom.z;
                side = 2;
            }
            if (ca_posi.z > camera_move_area_righttop.z)
            {
                ca_posi.z = camera_move_area_righttop.z;
                side = 0;
            }
        }
        // A pose within the near and far distances, allowing a tiny tolerance, is accepted as is.
        // Otherwise, if a wall was hit, the camera slides along that wall to the nearest allowed
        // distance. With no wall hit, an out-of-range pose is kept.
        float dis = Vector3.Distance(ca_posi, SelfTransform.position);
        if (dis >= DogsGameDefines.CAMERA_NEAR_DIS - 0.00001f && dis <= DogsGameDefines.CAMERA_FAR_DIS + 0.00001f)
        {
            Main_Camera.transform.position = ca_posi;
            Main_Camera.transform.rotation = ca_rota;
        }
        else if ( side != -1)
        {
            if (dis < DogsGameDefines.CAMERA_NEAR_DIS)
            {
                Main_Camera.transform.position = GetPointOfFixDis(DogsGameDefines.CAMERA_NEAR_DIS, side, ca_posi, camera_move_area_leftbottom, camera_move_area_righttop);
                distance = DogsGameDefines.CAMERA_NEAR_DIS;
            }
            else
            {
                Vector3 temp = GetPointOfFixDis(DogsGameDefines.CAMERA_FAR_DIS, side, ca_posi, camera_move_area_leftbottom, camera_move_area_righttop);
                Main_Camera.transform.position = temp;
                distance = DogsGameDefines.CAMERA_FAR_DIS;
            }
            Main_Camera.transform.LookAt(SelfTransform);
            ea_y = Main_Camera.transform.eulerAngles.x;
            ea_x = Main_Camera.transform.eulerAngles.y;
            distance = Vector3.Distance(Main_Camera.transform.position, SelfTransform.position);
        }
        else
        {
            Main_Camera.transform.position = ca_posi;
            Main_Camera.transform.rotation = ca_rota;
        }
    }
    /// <summary>
    /// Intersects the line through p1 and p2 with the axis-aligned plane given by the one non-zero
    /// coordinate of plane. For example, p1 (10,4,0), p2 (0,0,0) and plane x = 5 give k 0.5 and the
    /// point (5,2,0). The two points must differ on that axis, and a plane at coordinate 0 cannot
    /// be expressed.
    /// </summary>
    private Vector3 GetPointOfLineToPlane(Vector3 p1, Vector3 p2, Vector3 plane)
    {
        if (plane.x != 0.0f)
        {
            float k = (plane.x - p1.x) / (p2.x - p1.x);
            plane.y = (p2.y - p1.y) * k + p1.y;
            plane.z = (p2.z - p1.z) * k + p1.z;
            return plane;
        }
        else if (plane.y != 0.0f)
        {
            float k = (plane.y - p1.y) / (p2.y - p1.y);
            plane.x = (p2.x - p1.x) * k + p1.x;
            plane.z = (p2.z - p1.z) * k + p1.z;
            return plane;
        }
        else if (plane.z != 0.0f)
        {
            float k = (plane.z - p1.z) / (p2.z - p1.z);
            plane.y = (p2.y - p1.y) * k + p1.y;
            plane.x = (p2.x - p1.x) * k + p1.x;
            return plane;
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Finds the point on a wall at exactly dis from the pivot. The remaining radius within the
    /// wall is √(dis² − gap²), taken toward posi. For example, a wall gap of 3 and dis 5 give a
    /// radius of 4, so posi at (y 2, z 0) around a pivot at (0,0) yields (3,4,0). dis must be at
    /// least the gap.
    /// </summary>
    private Vector3 GetPointOfFixDis(float dis, int side, Vector3 posi, Vector3 leftbottom, Vector3 righttop)
    {
        Vector3 ret;
        if (side == 1 || side == 3)
        {
            float x = side == 1 ? righttop.x : leftbottom.x;

            float a = dis * dis - (SelfTransform.position.x - x) * (SelfTransform.position.x - x);
            a = Mathf.Sqrt(a);
            Vector2 result = GetPointOfCircle(new Vector2(SelfTransform.position.y, SelfTransform.position.z), new Vector2(posi.y, posi.z), a);
            ret = new Vector3(x, result.x, result.y);
        }
        else if (side == 0 || side == 2)
        {
            float z = side == 0 ? righttop.z : leftbottom.z;

            float a = dis * dis - (SelfTransform.position.z - z) * (SelfTransform.position.z - z);
            a = Mathf.Sqrt(a);
            Vector2 result = GetPointOfCircle(new Vector2(SelfTransform.position.x, SelfTransform.position.y), new Vector2(posi.x, posi.y), a);
            ret = new Vector3(result.x, result.y, z);
        }
        else
        {
            ret = Vector3.zero;
        }
        return ret;
    }
    /// <summary>
    /// Returns the point r units from cc in the direction of p. When p equals cc the direction is
    /// zero and cc itself is returned.
    /// </summary>
    private Vector2 GetPointOfCircle(Vector2 cc, Vector2 p, float r)
    {
        return (p - cc).normalized * r + cc;
    }

    #region 相机移动过渡参数
    /// <summary>
    /// The setter swaps in the current pet's y, so the stored point always lies at the pet's
    /// height. This requires a selected pet.
    /// </summary>
    public Vector3 Practice_Dog_Move_Target
    {
        set
        {
            practice_fog_move_Target = value;
            practice_fog_move_Target.y = Cur_Dog.transform.position.y;
        }
        get
        {
            return practice_fog_move_Target;
        }
    }
    private Vector3 practice_fog_move_Target;
    /// <summary>
    /// The full-speed acceleration and braking distances from Start, as opposed to the per-trip
    /// p_a_a_dis and p_d_a_dis.
    /// </summary>
    private float all_p_a_a_dis;
    private float all_p_d_a_dis;
    private float p_a_a_dis;
    private float p_d_a_dis;
    private float practice_camera_speed;
    /// <summary>
    /// The phase durations of the current glide. cur_time is the time elapsed since it started and
    /// is reset by GetVelocityCurve.
    /// </summary>
    private float add_acc_time;
    private float drop_acc_time;
    private float uniform_speed_time;
    private float cur_time;
    #endregion
    /// <summary>
    /// Moves the camera by the distance the profile covers in this frame, along the fixed
    /// start-to-destination direction, then re-aims. Steps are differences of cumulative distance,
    /// so they sum to the full trip and become zero once every phase is over.
    /// </summary>
    private void CameraFollowForCall()
    {
        float n_dis = GetMoveDisForTime(cur_time + Time.deltaTime);
        float o_dis = GetMoveDisForTime(cur_time);
        float speed = n_dis - o_dis;
        cur_time += Time.deltaTime;
        Main_Camera.transform.position += (CameraTargetPosiForCall - CameraMoveStartPosi).normalized * speed;
        Main_Camera.transform.LookAt(SelfTransform);
    }
    /// <summary>
    /// Gives the cumulative distance after time_a: a·t²/2 while accelerating, plus cruise at max
    /// speed, plus braking as p_d_a_dis minus a·r²/2 for the remaining time r. For example, acc 2
    /// for 2 s, 1 s cruise at 4, and brake acc 4 for 1 s at t 3.5 give 4 + 4 + 1.5 = 9.5.
    /// </summary>
    private float GetMoveDisForTime(float time_a)
    {
        float ret = 0;
        if (time_a > add_acc_time)
        {
            ret = DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC * add_acc_time * add_acc_time / 2.0f;
            if (time_a > add_acc_time + uniform_speed_time)
            {
                ret += uniform_speed_time * DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED;
                if (time_a > add_acc_time + uniform_speed_time + drop_acc_time)
                {
                    ret += p_d_a_dis;
                }
                else
                {
                    float temp = drop_acc_time - (time_a - add_acc_time - uniform_speed_time);
                    ret += p_d_a_dis - temp * temp * DogsGameDefines.PRACTICE_CAMERA_MOVE_DROP_ACC / 2.0f;
                }
            }
            else
            {
                ret += (time_a - add_acc_time) * DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED;
            }
        }
        else
        {
            ret = DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC * time_a * time_a / 2.0f;
        }
        return ret;
    }
    /// <summary>
    /// A long trip cruises for the leftover distance at max speed. For example, max 4, acc 2 and
    /// brake 4 need 4 + 2 = 6 units, so 10 units cruise for 1 s. A shorter trip peaks at
    /// √(2·a1·a2·d/(a1+a2)), so 6 units give a peak of 4, with 2 s up and 1 s down.
    /// </summary>
    private void GetVelocityCurve()
    {
        float f_dis = Vector3.Distance(CameraTargetPosiForCall, Main_Camera.transform.position);
        float c_dis = all_p_a_a_dis + all_p_d_a_dis;
        if (f_dis > c_dis)
        {
            uniform_speed_time = (f_dis - c_dis) / DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED;
            add_acc_time = DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED / DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC;
            drop_acc_time = DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_SPEED / DogsGameDefines.PRACTICE_CAMERA_MOVE_DROP_ACC;
        }
        else
        {
            uniform_speed_time = 0;
            float max_speed = Mathf.Sqrt(2 * DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC * DogsGameDefines.PRACTICE_CAMERA_MOVE_DROP_ACC * f_dis / (DogsGameDefines.PRACTICE_CAMERA_MOVE_DROP_ACC + DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC));
            add_acc_time = max_speed / DogsGameDefines.PRACTICE_CAMERA_MOVE_ADD_ACC;
            drop_acc_time = max_speed / DogsGameDefines.PRACTICE_CAMERA_MOVE_DROP_ACC;
        }
        cur_time = 0.0f;
    }
    /// <summary>
    /// Continues the horizontal line from the pet through the camera by
    /// PRACTICE_CAMERA_MOVE_MAX_DIS, at height PRACTICE_CAMREA_MOVE_HIGTH. For example, the pet at
    /// (0,0), the camera at (3,4) and 10 give (9,12). Any axis leaving the rectangle is clamped and
    /// the other is recomputed on the same line.
    /// </summary>
    private Vector3 GetCameraTargetPosiForCall()
    {
        Vector3 ret = new Vector3(0, DogsGameDefines.PRACTICE_CAMREA_MOVE_HIGTH, 0);
        Vector3 dogpos = Cur_Dog.transform.position;
        Vector3 camerapos = Main_Camera.transform.position;
        float dist = Vector2.Distance(new Vector2(dogpos.x, dogpos.z), new Vector2(camerapos.x, camerapos.z));
        ret.x = camerapos.x - (dogpos.x - camerapos.x) / dist * DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_DIS;
        if (ret.x < camera_move_area_leftbottom.x || ret.x > camera_move_area_righttop.x)
        {
            ret.x = ret.x < camera_move_area_leftbottom.x ? camera_move_area_leftbottom.x : camera_move_area_righttop.x;
            ret.z = dogpos.z - (dogpos.x - ret.x) * (dogpos.z - camerapos.z) / (dogpos.x - camerapos.x);
        }
        else
        {
            ret.z = camerapos.z - (dogpos.z - camerapos.z) / dist * DogsGameDefines.PRACTICE_CAMERA_MOVE_MAX_DIS;
        }
        if (ret.z < camera_move_area_leftbottom.z || ret.z > camera_move_area_righttop.z)
        {
            ret.z = ret.z < camera_move_area_leftbottom.z ? camera_move_area_leftbottom.z : camera_move_area_righttop.z;
            ret.x = dogpos.x - (dogpos.z - ret.z) * (dogpos.x - camerapos.x) / (dogpos.z - camerapos.z);
        }
        return ret;
    }

    //街头相机锁后方
    private void CameraFollowForStreet()
    {
        // Only x follows the pivot. Height and depth stay as they were, and the camera re-aims
        // each frame.
        Vector3 pos = Main_Camera.transform.position;
        pos.x = SelfTransform.position.x;
        Main_Camera.transform.position = pos;
        Main_Camera.transform.LookAt(SelfTransform);
    }

    /// <summary>
    /// One call turns the yaw instantly by BTNCONTROL_CAMERA_SPEED × 360 degrees, keeping pitch and
    /// radius. No bounds correction runs here; in Normal, the next CameraFollow applies it.
    /// </summary>
    public void BtnControlCameraRota(bool isleft)
    {
        if (isleft)
            ea_x += DogsGameDefines.BTNCONTROL_CAMERA_SPEED * 360.0f;
        else
            ea_x -= DogsGameDefines.BTNCONTROL_CAMERA_SPEED * 360.0f;
        Main_Camera.transform.rotation = Quaternion.Euler(ea_y, ea_x, 0.0f);
        Main_Camera.transform.position = Main_Camera.transform.rotation * new Vector3(0.0f, 0.0f, -distance) + SelfTransform.position;
    }
    #endregion
    #region Math
    private float part_x;
    private float part_y;
    /// <summary>
    /// Wraps by one turn at most, so 370 becomes 10 and -400 becomes -40, but 725 only becomes 365.
    /// </summary>
    private float ClampNum(float num)
    {
        num = num > 360.0f ? num - 360.0f : num;
        num = num < -360.0f ? num + 360.0f : num;
        return num;
    }
    #endregion

    /// <summary>
    /// Because the object was kept across loads, this is how it goes away. sInstance then compares
    /// equal to null, so the next instance access searches for "Camera_Target" again.
    /// </summary>
    public void DestroyCameraControl()
    {
        DestroyImmediate(gameObject);
    }
}
