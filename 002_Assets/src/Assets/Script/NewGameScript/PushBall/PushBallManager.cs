/*
 * Runs a ball-pushing minigame in which the ball sits in front of the selected dog and is carried
 * as the dog walks. In the AI state, each frame the dog turns toward a target point at a limited
 * rate and moves forward, while the ball keeps rolling. The target is either a random wander
 * point, replaced on arrival, or a ground point picked by a quick second click, which also starts
 * a faster animation for a while. Coins appear at random spots; each pickup raises the score,
 * updates the record display and can add barriers, which move every 20 seconds. Hitting a barrier
 * or pressing exit reports the score, restores the house state and destroys every object the game
 * created.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;



public class PushBallManager : MonoBehaviour
{

    private static PushBallManager sInstance;
    /// <summary>
    /// Resolved lazily by looking up the object named "object_toy_pushball", the name Start gives
    /// the ball, so this returns null until a ball exists.
    /// </summary>
    public static PushBallManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("object_toy_pushball");
                if (go != null)
                    sInstance = go.GetComponent<PushBallManager>();
            }
            return sInstance;
        }
    }


    private GameObject Anim_GO;
    private GameObject Dog_GO;
    private Transform Dog_TF;
    private GameObject Ball_Shadow;

    /// <summary>
    /// Stop covers the intro animation, AI is live play and GameOver follows exit; only AI does
    /// per-frame work.
    /// </summary>
    private enum PUSHBALL_STATE
    {
        Stop_State = 0,
        AI_State,
        GameOver_State,
    }
    private PUSHBALL_STATE pb_state;


    private AllPetManager petManager;
    private GameObject Ball_GO;
    private Transform Ball_TF;
    private Transform TargetArrow;
    private ParticleSystem Arrow_Particle;

    private string pushball_name;
    private string pushball02_name;
    private AnimationState pushball_as;
    private AnimationState pushball02_as;

    private Transform EventTF;

    



    /// <summary>
    /// Point the dog steers toward; arrival is judged on x and z only.
    /// </summary>
    private Vector3 TargetPosi;
    /// <summary>
    /// RotaSpeed caps turning in degrees per second; MoveSpeed is the live forward speed, switched
    /// between MoveSpeed1 for normal play and MoveSpeed2 for the fast phase after a click.
    /// </summary>
    public int RotaSpeed = 60;
    private float MoveSpeed = 4.0f;
    private float MoveSpeed1 = 4.0f;
    private float MoveSpeed2 = 6.0f;

    /// <summary>
    /// Per-frame outputs of GetTargetAngle_CCW, consumed by Move.
    /// </summary>
    private Vector3 CurAngle;
    private float TargetAngle;
    private float DT_Angle;
    private bool CurCCW;

    /// <summary>
    /// BallSpeed is degrees per second of roll; ea_y feeds the ball's x Euler angle and ea_x its y
    /// Euler angle, both accumulated every frame.
    /// </summary>
    private float BallSpeed = 150f;
    private float ea_y;
    private float ea_x;

    /// <summary>
    /// Marker object moved to each new wander target.
    /// </summary>
    public GameObject go;



    //************event
    private List<Barrier> BarrierList;
    /// <summary>
    /// With BarrierAddTime 1 every coin adds a barrier until there are 15. event_timer starts above
    /// the 3-second gap, so the first coin is placed on the first AI frame.
    /// </summary>
    private int BarrierAddTime = 1;
    private int BarrierCountMax = 15;
    private float event_timer = 5f;
    /// <summary>
    /// Seconds since the last click, counted up to 1; a click only sets a target when it comes
    /// within CLICK_INTERVAL of the previous one.
    /// </summary>
    private float inputtime = 1f;

    //**************game ui
    public int GameScore;
    /// <summary>
    /// TopGameScore is the stored best; GetOldTopScoreFlag marks it as known, which CheckNewRecord
    /// requires; HadShowNewRecord makes the top-score label follow the live score.
    /// </summary>
    private int TopGameScore;
    private bool GetOldTopScoreFlag;
    private bool HadShowNewRecord;

    /// <summary>
    /// jumpflag is true during the fast pushball02 phase; event_show tells whether a coin is
    /// placed; hitpoint is the last accepted ground hit; pointout records that the last accepted
    /// hit was clamped.
    /// </summary>
    private bool jumpflag;
    private bool event_show;
    private Vector3 hitpoint;
    private bool pointout;



    //---------UI
    private bool hgp_flag = true;

    private bool isshow;

    /// <summary>
    /// Lets only the first barrier collision end the game.
    /// </summary>
    private bool CE_flag = true;
    private GameObject GameUI;
    private UIButton GameExitBtn;

    private SpriteText UI_PB_GameProp;
    private SpriteText UI_PB_Prop;
    private UIPanel UI_PB_PropPanel;
    private SpriteText UI_PB_Score;
    private SpriteText UI_PB_TopScore;
    private SpriteText UI_PB_TopScore_Icon;
    private SpriteText UI_PB_ScoreIcon;
    //----------UI


    void Start()
    {
        if(sInstance==null)
            sInstance = gameObject.GetComponent<PushBallManager>();

        Ball_GO = this.gameObject;
        Ball_TF = this.transform;

        // Needed so the instance lookup by name finds this object.
        Ball_GO.name="object_toy_pushball";
        go = new GameObject();
        go.transform.position = new Vector3(0f, 0f, 0f);


        // The component's object carries the animations, and its parent is the dog root that Move
        // turns and translates.
        petManager = newGameMain.instance.selectDogManager;
        Anim_GO = petManager.gameObject;
        Dog_TF = Anim_GO.transform.parent;
        Dog_GO = Dog_TF.gameObject;

        // Kinematic so physics does not push the dog while Move sets its position directly.
        Dog_GO.rigidbody.isKinematic = true;
        // As a child of the dog, the ball stays 3 units ahead and 1.5 up; the shadow uses the same
        // offset at ground height.
        Ball_TF.parent = Dog_TF;
        Ball_TF.localPosition = new Vector3(0f, 1.5f, 3f);
        Ball_TF.localEulerAngles = new Vector3(0f, 0f, 0f);
        

        Ball_Shadow = HelperTool.NewGameObject(GameDefines.PATH_BALLOON_OBJECT+"/shadow");
        Ball_Shadow.transform.parent = Dog_TF;
        Ball_Shadow.transform.localPosition = new Vector3(0f, 0.02f, 3f);
        Ball_Shadow.transform.localScale = new Vector3(1.2f, 1f, 1.2f);

        TargetArrow = HelperTool.NewGameObject("01_GameObject/Object/Tool/object_tool_arrow").transform;
        // Parking at height 3000 hides an object while keeping it alive; the coin and arrow are
        // hidden the same way later.
        TargetArrow.position = new Vector3(0f, 3000f, 0f);

        Arrow_Particle = HelperTool.FindChildTransform(TargetArrow.gameObject, "Shockwave").GetComponent<ParticleSystem>();
        Arrow_Particle.Stop();

        EventTF = HelperTool.NewGameObject("01_GameObject/Object/Tool/pushBalll_event").transform;
        EventTF.position = new Vector3(0f, 3000f, 0f);

        Anim_GO.animation.Stop();
        pushball_name = "golden_play_pushball";
        pushball_as = Anim_GO.animation[pushball_name];
        pushball_as.wrapMode = WrapMode.Loop;
        pushball02_name = "golden_play_pushball02";
        pushball02_as = Anim_GO.animation[pushball02_name];
        pushball_as.wrapMode = WrapMode.Loop;
        Anim_GO.animation.Play("golden_stand_pushball_p");


        // Seeds the accumulated roll angles from the ball's world rotation after parenting.
        ea_y = Ball_TF.eulerAngles.x;
        ea_x = Ball_TF.eulerAngles.y;

        BarrierList = new List<Barrier>();

        GameUIInit();
        StartSetOldTopScore();

        // Play stays in Stop until the intro clip is about to end, then the coroutine switches to
        // AI.
        ChangePushBallState(PUSHBALL_STATE.Stop_State);
        StartCoroutine(stand_pushball(Anim_GO.animation["golden_stand_pushball_p"].length - 0.001f));
 
    }

    IEnumerator stand_pushball(float time)
    {
        yield return new WaitForSeconds(time);
        ChangePushBallState(PUSHBALL_STATE.AI_State);
    }

    /// <summary>
    /// External way to set the target; the arrival check in PushBallStateUpdate replaces it once
    /// the dog gets there.
    /// </summary>
    public void MOVE_TO(Vector3 targetposi)
    {
        TargetPosi = targetposi;
    }

    void Update()
    {
        PushBallStateUpdate();
    }

    /// <summary>
    /// create_time uses realtimeSinceStartup and is reset on each move, giving the 20-second
    /// relocation cycle.
    /// </summary>
    private class Barrier
    {
        public GameObject barrier;
        public float create_time;
    }

    private void PushBallStateUpdate()
    {

        switch (pb_state)
        {
            case PUSHBALL_STATE.Stop_State:
                break;

            case PUSHBALL_STATE.AI_State:

                Vector3 cp = Dog_TF.position;
                // Squared horizontal distance under 0.2, about 0.45 units: dog at (1,0,0) and
                // target (1.3,0,0.3) give 0.09+0.09=0.18, so a new target is drawn.
                if ((cp.x - TargetPosi.x) * (cp.x - TargetPosi.x)
                    + (cp.z - TargetPosi.z) * (cp.z - TargetPosi.z) < 0.2f)
                {
                    RemoveTargetArrow();
                    TargetPosi = GetNewTarget(TargetPosi);
                    go.transform.position = TargetPosi;
                }
                // Input runs before Move so a clicked target steers the dog on the same frame.
                PlayerCommandUpate();
                Move();
                PBEventUpdate();
                break;

            case PUSHBALL_STATE.GameOver_State:
                break;

        }
    }

    /// <summary>
    /// Side effects run before pb_state is assigned; the GameOver branch submits the score, and
    /// GameExit's guard keeps that to one submission.
    /// </summary>
    private void ChangePushBallState(PUSHBALL_STATE state)
    {
        switch (state)
        {
            case PUSHBALL_STATE.Stop_State:
                
                break;

            case PUSHBALL_STATE.AI_State:
                Anim_GO.animation.Play("golden_play_pushball");
                break;

            case PUSHBALL_STATE.GameOver_State:
                NetControl.instance.netbase.PlayPushBallGame(petManager.dog_id, GameData.instance.GameToy_ID, GameScore);
                break;
        }
        pb_state = state;
    }

    /// <summary>
    /// Ends the fast phase by returning to the normal clip and speed. It is started by name so
    /// StopCoroutine with a string can cancel it.
    /// </summary>
    IEnumerator WaiteActionChange(float time)
    {
        yield return new WaitForSeconds(time);
        Anim_GO.animation.CrossFade(pushball_name);
        MoveSpeed = MoveSpeed1;

        jumpflag = false;
    }

    /// <summary>
    /// Repeated exits, from the button and a collision, are ignored once GameOver is set.
    /// </summary>
    private void GameExit()
    {
        if (pb_state == PUSHBALL_STATE.GameOver_State)
            return;
        ChangePushBallState(PUSHBALL_STATE.GameOver_State);
        Anim_GO.animation.CrossFade("golden_pushball_stand_p");
        StartCoroutine(pushball_stand(Anim_GO.animation["golden_pushball_stand_p"].length));
    }

    /// <summary>
    /// After the outro clip, hands the dog back to pet AI, resets the camera, call state, door flag
    /// and mouse behaviour, then destroys the barriers, shadow, coin, arrow, UI and finally the
    /// ball holding this component.
    /// </summary>
    IEnumerator pushball_stand(float time)
    {
        yield return new WaitForSeconds(time);
        petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
        DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.Normal_State);
        PracticeManager.instance.Call_Dog_State = CallDogState.Start;
        UIHouse.instance.ChangeOpenTheDoorFlag(true);
        MouseBehaviourManager.instance.PutOnOffMouseBehaviour(true);
        for (int i = 0; i < BarrierList.Count; i++)
        {
            Destroy(BarrierList[i].barrier);
        }
        Destroy(Ball_Shadow);
        Destroy(EventTF.gameObject);
        Destroy(TargetArrow.gameObject);
        Destroy(GameUI);
        Destroy(Ball_GO);
    }

    /// <summary>
    /// Turns at most RotaSpeed*deltaTime degrees per frame and snaps when the remaining angle is
    /// smaller. With RotaSpeed 60 and deltaTime 0.02 the step is 1.2; if DT_Angle is 0.5 the yaw
    /// snaps to TargetAngle and the step becomes 0.5 or -0.5.
    /// </summary>
    private void Move()
    {
        GetTargetAngle_CCW(TargetPosi, out TargetAngle, out CurCCW, out DT_Angle);

        float frameusetime = Time.deltaTime * RotaSpeed;//每帧可旋转的角度
        CurAngle = Dog_TF.eulerAngles;
        if (frameusetime >= DT_Angle)
        {
            frameusetime = DT_Angle;
            // Negative steps turn toward decreasing yaw.
            if (!CurCCW)
            {
                frameusetime = -frameusetime;
            }
            CurAngle.y = TargetAngle;
        }
        else
        {
            if (!CurCCW)
            {
                frameusetime = -frameusetime;
            }
            CurAngle.y += frameusetime;
        }

        Dog_TF.eulerAngles = CurAngle;
        // Moves along the new heading after the turn.
        Dog_TF.position += Dog_TF.rotation * Vector3.forward * MoveSpeed * Time.deltaTime;
                
        ea_y += BallSpeed * Time.deltaTime;
        // Adding the signed turn step keeps the ball's yaw in step with the dog while ea_y keeps
        // rolling.
        ea_x += frameusetime;
        Ball_TF.rotation = Quaternion.Euler(ea_y, ea_x, 0f);


    }

    /// <summary>
    /// Gives the target yaw, the direction of the shorter turn and its size. Yaw 350 toward 10
    /// gives difference 20, so ccw is true and dt 20; yaw 10 toward 340 gives 330, so ccw is false
    /// and dt 30.
    /// </summary>
    private void GetTargetAngle_CCW(Vector3 tp, out float ta, out bool ccw, out float dt)
    {
        ta = GetAngleByVector(tp - Dog_TF.position);//目标角度
        Vector3 ang = Vector3.zero;
        ang.y = GetAngleMod(Dog_TF.eulerAngles.y);
        // Writes the normalised yaw back, which also zeroes the dog's x and z rotation.
        Dog_TF.eulerAngles = ang;
        ang.y = GetAngleMod(ta - ang.y);//求两角度之差
        ccw = (ang.y < 180) ? true : false;
        dt = (ccw) ? ang.y : 360f - ang.y;

    }

    /// <summary>
    /// Wraps into [0,360): -30 becomes 330, 725 becomes 5.
    /// </summary>
    private float GetAngleMod(float a)
    {
        while (a >= 360)
        {
            a -= 360;
        }
        while (a < 0)
        {
            a += 360;
        }
        return a;
    }



    /// <summary>
    /// Vector3.Angle gives an unsigned 0 to 180 from +Z, so a negative x mirrors it onto 180 to
    /// 360: (-1,0,0) gives 90, then 270.
    /// </summary>
    private float GetAngleByVector(Vector3 v)
    {
        float a = Vector3.Angle(Vector3.forward, v);
        if (v.x < 0)
        {
            a = 360 - a;
        }
        return a;
    }

    public void PBEventUpdate()
    {

        // Hidden coins reappear after more than 3 seconds; shown coins are withdrawn after 40
        // seconds unless picked up within 2 units.
        event_timer += Time.deltaTime;
        if (event_show)
        {
            if (event_timer > 40f)
            {
                event_timer = 0f;
                if (EventTF != null)
                {
                    EventTF.position = new Vector3(0f, 3000f, 0f);
                }
                event_show = false;
            }

            if (event_show && Dog_TF!=null && EventTF!=null && Vector3.Distance(Dog_TF.position, EventTF.position) < 2f)
            {
                Debuger.Log("you get coin!!!!");
                // Increments first, so the label shows the new score.
                SetCurScore(++GameScore);
                CheckNewRecord(GameScore);
                // Once the record is beaten, the top label tracks the live score.
                if (HadShowNewRecord)
                {
                    SetTopScore(GameScore);
                }
                
                event_show = false;
                event_timer = 0f;
                CollectCoin(EventTF.position);
                EventTF.position = new Vector3(0f, 3000f, 0f);

                // Barriers come only from pickups, capped at BarrierCountMax.
                if (GameScore % BarrierAddTime == 0 &&BarrierList.Count < BarrierCountMax)
                {
                    CreateNewBarrier();
                }
            }
        }
        else if(event_timer>3f)
        {
            event_timer = 0f;
            Vector3 rand = Vector3.zero;
            bool NearDog = false;
            // Redraws until the point is at least 5 units from the dog and 6 from every barrier,
            // within x -35..55 and z -10..35; y stays 0.
            do
            {
                NearDog = false;
                rand.x = UnityEngine.Random.Range(-35f, 55f);
                rand.z = UnityEngine.Random.Range(-10f, 35f);
                if (Dog_TF != null && Vector3.Distance(rand, Dog_TF.position) < 5f)
                {
                    NearDog = true;
                }

                if (!NearDog)
                {
                    for (int i = 0; i < BarrierList.Count; i++)
                    {
                        if (BarrierList[i].barrier != null &&
                            Vector3.Distance(rand, BarrierList[i].barrier.transform.position) < 6f)
                        {
                            NearDog = true;
                            break;
                        }
                    }

                }
            } while (NearDog);
            
            if (EventTF != null)
            {
                EventTF.position = rand;
            }
            event_show = true;
        }

        // Barriers older than 20 seconds are moved, passing their own index so they don't count
        // themselves as too close.
        for (int i = 0; i < BarrierList.Count; i++)
        {
            if (Time.realtimeSinceStartup - BarrierList[i].create_time > 20f)
            {
                SetBarrierPosi(BarrierList[i].barrier, i);
                BarrierList[i].create_time = Time.realtimeSinceStartup;
            }
        }
    }

    /// <summary>
    /// Pickup particle effect, destroyed after 4 seconds; the local go hides the field of the same
    /// name.
    /// </summary>
    private void CollectCoin(Vector3 posi)
    {
        GameObject go = HelperTool.NewGameObject("01_Particles/UI/checkgolden");
        go.transform.position = posi;
        Destroy(go, 4.0f);
    }

    /// <summary>
    /// Fires at most once per run, and only once the old best is known.
    /// </summary>
    public void CheckNewRecord(int score)
    {
        if (!HadShowNewRecord && GetOldTopScoreFlag &&TopGameScore < score)
        {
            UI_PB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
            HadShowNewRecord = true;
            ShowPBProp(DogsGameDefines.GAME_WORD_NEW_RECORD);
        }
    }

    /// <summary>
    /// Placed before being added to the list, so index -1 skips no entry.
    /// </summary>
    private void CreateNewBarrier()
    {
        Barrier barrier = new Barrier();
        barrier.barrier = HelperTool.NewGameObject("01_GameObject/Object/Tool/object_tool_barrier");
        barrier.barrier.name = "object_tool_barrier";
        barrier.create_time = Time.realtimeSinceStartup;
        SetBarrierPosi(barrier.barrier, -1);
        BarrierList.Add(barrier);

    }

    /// <summary>
    /// Redraws until the point is at least 20 from the dog, 15 from the coin and 10 from the other
    /// barriers. While the coin is parked at height 3000, the coin check always passes.
    /// </summary>
    private void SetBarrierPosi(GameObject bar, int index)
    {
        bool NearBarrier = true;
        Vector3 posi = Vector3.zero;
        do
        {
            posi.x = UnityEngine.Random.Range(-35f, 55f);
            posi.z = UnityEngine.Random.Range(-10f, 35f);

            NearBarrier = false;
            if (Vector3.Distance(posi, Dog_TF.position) < 20f)
            {
                NearBarrier = true;
            }

            if (!NearBarrier && Vector3.Distance(posi, EventTF.position) < 15f)
            {
                NearBarrier = true;
            }

            if (!NearBarrier)
            {

                for (int i = 0; i < BarrierList.Count; i++)
                {
                    if (i == index)
                    {
                        continue;
                    }
                    if (Vector3.Distance(posi, BarrierList[i].barrier.transform.position) < 10f)
                    {
                        NearBarrier = true;
                        break;
                    }
                }
            }

        } while (NearBarrier);
        bar.transform.position = posi;
    }

    /// <summary>
    /// Draws from a wider area than coins, at least 15 units from the previous target, keeping its
    /// y.
    /// </summary>
    private Vector3 GetNewTarget(Vector3 cur_target)
    {
        Vector3 posi = cur_target;
        do
        {
            posi.x = UnityEngine.Random.Range(-50f, 70f);
            posi.z = UnityEngine.Random.Range(-30f, 45f); 
        } while (Vector3.Distance(posi, cur_target) < 15f);
        return posi;

    }

    //------------UI,EVENT

    private void PlayerCommandUpate()
    {


        // Capped at 1 by stopping increments there.
        if (inputtime < 1)
        {
            inputtime += Time.deltaTime;
        }
        if (PBGameInput()) 
        {
            if(inputtime<DogsGameDefines.CLICK_INTERVAL && isRayColGround())
            {
                HideGamePrompt();
                TargetPosi = hitpoint;
                ShowTargetArrow(hitpoint);
                // A repeat click during the fast phase cancels the pending end and restarts it at
                // four clip lengths; the first click starts the fast clip and speed.
                if (jumpflag)
                {
                    StopCoroutine("WaiteActionChange");
                }
                else
                {
                    Anim_GO.animation.CrossFade(pushball02_name);
                    MoveSpeed = MoveSpeed2;
                }
                StartCoroutine("WaiteActionChange", Anim_GO.animation[pushball02_name].length*4);
                jumpflag = true;
            }
            // Every click resets the timer, so the next click within CLICK_INTERVAL counts.
            inputtime = 0f;
        }
    }

    /// <summary>
    /// True on a left press that no UI element took.
    /// </summary>
    private bool PBGameInput()
    {
        if (GameInput.GetMouseButtonDown(0) && !UIManager.instance.DidAnyPointerHitUI())
            return true;

        return false;
    }




    /// <summary>
    /// Uses the first hit on "ground_collider". Points inside x -40..60 and z -15..40 pass as they
    /// are. The first outside hit is clamped to the edge, so (80,0,10) becomes (60,0,10). Further
    /// outside hits are rejected until an inside hit clears pointout.
    /// </summary>
    private bool isRayColGround()
    {
        RaycastHit[] raycast = HelperTool.GetHitObjectsByRaycastAll();

        for (int i = 0; i < raycast.Length; i++)
        {
            if (raycast[i].transform.name == "ground_collider")
            {
                hitpoint = raycast[i].point;
                if (hitpoint.x <= 60.0f && hitpoint.x >= -40.0f && hitpoint.z <= 40.0f && hitpoint.z >= -15.0f)
                {
                    pointout = false;
                    return true;
                }
                else
                {
                    if (pointout)
                    {
                        return false;
                    }
                    hitpoint.x = Mathf.Clamp(hitpoint.x,-40.0f, 60.0f);
                    hitpoint.z = Mathf.Clamp(hitpoint.z, -15.0f, 40.0f);
                    pointout = true;
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The arrow is raised 0.01 above the hit point, and its particles restart from empty.
    /// </summary>
    private void ShowTargetArrow(Vector3 posi)
    {

        isshow = true;
        Arrow_Particle.Clear();
        Arrow_Particle.Play();
        TargetArrow.position = posi + Vector3.up * 0.01f;

    }

    /// <summary>
    /// Runs on every arrival but acts only when the arrow is shown.
    /// </summary>
    private void RemoveTargetArrow()
    {
        if (isshow)
        {
            isshow = false;
            if (TargetArrow != null)
            {
                TargetArrow.position = new Vector3(0f, 3000, 0f);
            }
            if (Arrow_Particle != null)
            {
                Arrow_Particle.Stop();
            }
           
        }
    }

    //------------------------UI

    private Component[] children;
    /// <summary>
    /// Caches every child Transform, inactive ones included, for FindGameObject. The exit button is
    /// placed at 3/40 of the screen width and 21/23 of the height: 800x480 gives (60,438) with
    /// integer division.
    /// </summary>
    private void GameUIInit()
    {
        GameUI = HelperTool.NewGameObject("New Prefab/MainHouseUI/PushBall Window");
        children = GameUI.GetComponentsInChildren(typeof(Transform), true);
        GameUI.transform.parent = UIHouse.instance.transform;
        GameUI.transform.localPosition = Vector3.zero;

        GameExitBtn = GameUI.transform.Find("PushBallReturnBtn").GetComponent<UIButton>();
        GameExitBtn.transform.position = UIHouse.instance.EZGUI_Camera.ScreenToWorldPoint(
            new Vector3((Screen.width * 3) / 40, (Screen.height * 21) / 23, 500));
        GameExitBtn.scriptWithMethodToInvoke = this;
        GameExitBtn.methodToInvoke = "GameExitBtnFunc";

        UI_PB_Prop = FindGameObject("PB_Prop").GetComponent<SpriteText>();
        UI_PB_PropPanel =  FindGameObject("PB_PropPanel").GetComponent<UIPanel>();
        UI_PB_Score = FindGameObject("PB_Score").GetComponent<SpriteText>();
        UI_PB_TopScore = FindGameObject("PB_TopScore").GetComponent<SpriteText>();
        UI_PB_TopScore_Icon = FindGameObject("PB_TopScoreIcon").GetComponent<SpriteText>();
        if (!GameUIInitFlag)
        {
            UI_PB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
        }

        UI_PB_ScoreIcon = FindGameObject("PB_ScoreIcon").GetComponent<SpriteText>();
        UI_PB_ScoreIcon.Text = DogsGameDefines.GAME_WORD_SCORE_ICON;

        UI_PB_GameProp = FindGameObject("PB_GameProp").GetComponent<SpriteText>();
        UI_PB_GameProp.Text = DogsGameDefines.PB_WORD_GAME_PROP;
    }

    /// <summary>
    /// Returns the first cached child whose name matches, or null.
    /// </summary>
    private GameObject FindGameObject(string name)
    {
        foreach (Component c in children)
        {
            if (c.gameObject.name == name)
            {
                return c.gameObject;
            }
        }
        return null;
    }

    private void SetCurScore(int score)
    {
        UI_PB_Score.Text = score.ToString();
    }

    private void SetTopScore(int score)
    {
        UI_PB_TopScore.Text = score.ToString();
    }

    /// <summary>
    /// Brings the panel in and sends it back after 0.8 seconds.
    /// </summary>
    private void ShowPBProp(string str)
    {
        UI_PB_Prop.Text = str;
        UI_PB_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        StartCoroutine(WaiteForRemovePBProp());
        
    }

    IEnumerator WaiteForRemovePBProp()
    {
        yield return new WaitForSeconds(0.8f);
        UI_PB_PropPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
    }

    /// <summary>
    /// Whichever of StartSetOldTopScore or GetOldTopScore runs first sets the stored best; the
    /// other then does nothing.
    /// </summary>
    private bool GameUIInitFlag = false;

    /// <summary>
    /// Used only when GameData holds a game id other than -1. A best of 0 counts as no record, so
    /// the live score drives the top label from the start.
    /// </summary>
    private void StartSetOldTopScore()
    {
        if(!GameUIInitFlag && GameData.instance.Game_ID!=-1)
        {
            GetOldTopScoreFlag = true;
            TopGameScore = GameData.instance.Game_TopScore;
            if (TopGameScore != 0)
            {
                UI_PB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
                UI_PB_TopScore.Text = TopGameScore.ToString();
            }
            else
            {
                UI_PB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
                HadShowNewRecord = true;
            }
            GameUIInitFlag = true;
        }
    }

    /// <summary>
    /// Same setup as StartSetOldTopScore, with the best passed in by the caller.
    /// </summary>
    public void GetOldTopScore(int score)
    {
        if (GameUIInitFlag)
        {
            return;
        }

        GameUIInitFlag = true;
        GetOldTopScoreFlag = true;
        TopGameScore = score;
        if (TopGameScore != 0)
        {
            UI_PB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_OLD_RECORD_ICON;
            UI_PB_TopScore.Text = TopGameScore.ToString();
        }
        else
        {
            UI_PB_TopScore_Icon.Text = DogsGameDefines.GAME_WORD_NEW_RECORD_ICON;
            HadShowNewRecord = true;
        }


    }

    /// <summary>
    /// The first accepted click hides the prompt by scaling it to zero.
    /// </summary>
    private void HideGamePrompt()
    {
        if (hgp_flag)
        {
            hgp_flag = false;
            UI_PB_GameProp.transform.localScale = new Vector3(0, 0, 0);
        }
    }

    public void GameExitBtnFunc(UIButton btn)
    {
        GameExit();
    }
    
    /// <summary>
    /// Making the barrier kinematic keeps the collision from knocking it away, and CE_flag lets
    /// only one collision end the game.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        Debuger.Log(collision.gameObject.name);
        if(CE_flag && collision.gameObject.name=="object_tool_barrier")
        {
            
            collision.gameObject.rigidbody.isKinematic = true;
            CE_flag = false;
            GameExit();
        }
        
    }
    

}

//---------------record
public class RecordLog
{
    public static System.IO.StreamWriter smWriter = null;

    public static void Log(string str)
    {
    }
}
