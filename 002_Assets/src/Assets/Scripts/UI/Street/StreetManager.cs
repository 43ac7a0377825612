/*
 * Keeps a sliding window of house-and-yard plots around the player's dog on a side-scrolling
 * street, built from small pools of yard, default-house and resident-window objects. Update
 * compares the dog's x with trigger points around the current plot. Crossing one shifts
 * Cur_House_NO, drops the far plot, adds the next one, recomputes trigger and border points, and
 * may ask the server for more lodger and event data near the loaded edges. Plots sit 180 units
 * apart, with an extra 60 for each road gap. Mouse clicks go through CheckStreetBehaviour, which
 * raycasts for street dogs, house doors and event objects. Clicked dogs wait in HiDogList until a
 * delay has passed and they resume running. Start must run Init before Update can use MyDog and
 * street_scene.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class StreetManager : MonoBehaviour
{
    #region PropertyName
    /// <summary>
    /// Yard pool indexed [Yard_Style_ID][Yard_Num_ID]; Init creates 15 style lists but fills only
    /// style 0 with three yard objects.
    /// </summary>
    private List<List<GameObject>> yardstyle_list = null;
    /// <summary>
    /// Pool of four resident info windows created in Init, indexed by HOUSE_TAG.Resi_Info_ID.
    /// </summary>
    private List<RESI_INFO> residentinfo_list = null;
    /// <summary>
    /// In-use flags for houseSourceList; the array has five slots but GetHouseStyleByHouseID checks
    /// only the first three.
    /// </summary>
    private bool[] housemodel_used;
    /// <summary>
    /// In-use flags mirroring yardstyle_list, [style, index].
    /// </summary>
    private bool[,] yardmodel_used;
    /// <summary>
    /// In-use flags for residentinfo_list; five slots, of which GetResidentWindow checks the first
    /// four.
    /// </summary>
    private bool[] residentinfo_used;
    /// <summary>
    /// Plots currently built, kept in left-to-right house-number order: right-side additions append
    /// and left-side additions insert at index 0.
    /// </summary>
    private List<HOUSE_TAG> street_scene;
    /// <summary>
    /// Default house instances for lodger-less houses (house ID 0); Init fills three of the five
    /// slots.
    /// </summary>
    private GameObject[] houseSourceList;
    private GameObject Model_Yard;
    private GameObject Model_House;
    private GameObject StreetScene;
    private GameObject MyDog;
    private GameObject Model_Road;
    private GameObject ResidentWindowContainer;
    private Texture2D Default_Boy_Image;
    private Texture2D Default_Girl_Iamge;
    /// <summary>
    /// Holds only the most recently created roadblock, so each new roadblock replaces the reference
    /// to the previous one.
    /// </summary>
    private GameObject Model_Roadblock;
    /// <summary>
    /// Resident window of the plot at Cur_House_NO, or null when that plot has none.
    /// </summary>
    private GameObject Cur_Resident_Window = null;
    private Transform Main_Camera;
    private Camera maincamera;
    /// <summary>
    /// Counter used by Update to throttle how often resident windows are turned toward the camera.
    /// </summary>
    private int count = 0;

    /// <summary>
    /// House number of the local player's own house; its plot never gets a resident window.
    /// </summary>
    private int MyHouseNO;
    /// <summary>
    /// House number placed at x = 0; all plot positions are measured from it.
    /// </summary>
    private int StartHouseNO;
    public int Cur_House_NO;
    /// <summary>
    /// Left and right dog x values that move the current house by one when crossed; set by
    /// ResetTriggerPoint.
    /// </summary>
    private float trigger_left_point;
    private float trigger_right_point;
    /// <summary>
    /// Walkable limits, exposed through Border_Left_Point and Border_Right_Point and set by
    /// ResetBorderPoint.
    /// </summary>
    private float border_left_point;
    private float border_right_point;
    #endregion

    private static StreetManager sInstance = null;

    /// <summary>
    /// Lazily finds the object named "Street Manager" and caches its component; returns null if no
    /// such object exists yet.
    /// </summary>
    public static StreetManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("Street Manager");

                if (go != null)
                {
                    sInstance = go.GetComponent<StreetManager>();
                }
            }
            return sInstance;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Sets the singleton only when the instance getter has not already cached it.
        if (sInstance == null)
        {
            sInstance = gameObject.GetComponent<StreetManager>();
        }
        StreetLoadConfig();
        Init();
    }

    // Update is called once per frame
    void Update()
    {
        // Dog world x is compared with trigger points taken from yard local x.
        float newPosx = MyDog.transform.position.x;
        // Example: the current yard is at 900 with no road, so the triggers are 810 and 990; at x
        // = 991 the dog moves on to the next house.
        if (newPosx > trigger_right_point)
        {
            Cur_House_NO++;
            // Only three yards and three default houses exist, so the leftmost plot must be freed
            // before the next one is added; otherwise the pools would return null.
            if (street_scene.Count == 3)
            {
                RemoveHouse_Yard(street_scene[0]);
            }
            // The right neighbour is added only while Cur_House_NO is within street_end, so house
            // street_end + 1 is the farthest plot built and carries a roadblock.
            if (Cur_House_NO <= GameData.instance.street_end)
            {
                AddHouse_Yard_StreetInScene(Cur_House_NO + 1, true);
            }
            // These resets scan street_scene, so they must run after the plot list has been
            // updated.
            ResetTriggerPoint();
            ResetBorderPoint();
            RequestForStreetInfo(true);
            RequestForStreetEvent(true);
            ResetCurResidentWindow();
        }
        else if (newPosx < trigger_left_point)
        {
            // Mirror of the rightward move: drop the rightmost plot and add the left neighbour at
            // the front.
            Cur_House_NO--;
            if (street_scene.Count == 3)
            {
                RemoveHouse_Yard(street_scene[2]);
            }
            if (Cur_House_NO >= GameData.instance.street_start)
            {
                AddHouse_Yard_StreetInScene(Cur_House_NO - 1, false);
            }
            ResetTriggerPoint();
            ResetBorderPoint();
            RequestForStreetInfo(false);
            RequestForStreetEvent(false);
            ResetCurResidentWindow();
        }
        if (count++ < 3)
        {
            count = 0;
            // Resident windows within 70 units of the dog on x are turned to face the camera.
            foreach (HOUSE_TAG htag in street_scene)
            {
                if (htag.Resi_Info_ID == -1)
                {
                    continue;
                }
                Transform tf = residentinfo_list[htag.Resi_Info_ID].ResidentInfoWindow.transform;
                float pos_x = tf.position.x;
                if (Mathf.Abs(pos_x - newPosx) < 70f)
                {
                    tf.LookAt(Main_Camera);
                }
            }
        }

        CheckStreetBehaviour();
        // HiDogList entries are appended with a release time of now + 2 s, so it stays in time
        // order and only its head needs checking; at most one dog is released per frame.
        if (HiDogList.Count != 0 && HiDogList[0].time <= Time.realtimeSinceStartup)
        {
            HiDogList[0].petManager.ChangePetState(AllPetManager._PET_STATE.PET_STREETOTHERRUN);
            HiDogList.RemoveAt(0);
        }
    }

    public float Border_Left_Point
    {
        get
        {
            return border_left_point;
        }
    }

    public float Border_Right_Point
    {
        get
        {
            return border_right_point;
        }
    }

    private void StreetLoadConfig()
    {
        // Street event definitions are loaded here, before Init builds the first plots.
        StreetEventConfig.StreetEventInfo_LoadFromXml("DogConfigs/PtStreetEventInfo");
    }

    void Init()
    {
        MyHouseNO = GameData.instance.RoleInfo.HouseNo;
        // The street is rebuilt around StreetStartHouseNO, which StartChallengeStreetDog stores
        // before leaving the scene.
        StartHouseNO = Cur_House_NO = GameData.instance.StreetStartHouseNO;
        Debuger.Log("Cur_House_NO = " + Cur_House_NO);
        Model_Yard = GameObject.Find("Model_Yard");
        Model_House = GameObject.Find("Model_House");
        StreetScene = GameObject.Find("Scene");
        Model_Road = GameObject.Find("street_road");
        MyDog = newGameMain.instance.selectPetControl;
        maincamera = Camera.main;
        Main_Camera = maincamera.transform;
        isHitStreetDog = false;

        street_scene = new List<HOUSE_TAG>();
        yardstyle_list = new List<List<GameObject>>();
        residentinfo_list = new List<RESI_INFO>();
        houseSourceList = new GameObject[5];
        // Only yardstyle_list[0] receives objects; the other style lists stay empty.
        for (int i = 0; i < 15; ++i)
        {
            yardstyle_list.Add(new List<GameObject>());
        }
        string str = string.Empty;
        for (int i = 0; i < 3; ++i)
        {
            str = "street_yard_" + 0 + "_" + i;
            yardstyle_list[0].Add(HelperTool.FindChildTransform(Model_Yard, str).gameObject);
        }
        for (int i = 0; i < 3; ++i)
        {
            // Three default houses are instantiated, matching the three plots that can exist at
            // once.
            houseSourceList[i] = HelperTool.NewGameObject("01_GameObject/Scene/house/scene_backyard_house00");
            houseSourceList[i].transform.parent = Model_House.transform;
            houseSourceList[i].transform.localPosition = new Vector3(0f, 0f, 0f);
        }
        Default_Boy_Image = (Texture2D)Resources.Load("Image/Player/player_boy");
        Default_Girl_Iamge = (Texture2D)Resources.Load("Image/Player/player_girl");
        // Unused resident windows are parked under this container, far from the playable area at
        // 5000 on every axis.
        ResidentWindowContainer = new GameObject();
        ResidentWindowContainer.transform.position = new Vector3(5000f,5000f,5000f);
        ResidentWindowContainer.name = "ResidentWindowContainer";
        Object man = Resources.Load("New Prefab/MainHouseUI/StreetResidentInfoWindow");
        // Four windows are created because up to three plots and one clicked street dog can each
        // hold one through GetResidentWindow.
        for (int i = 0; i < 4; ++i)
        {
            var go = (GameObject)GameObject.Instantiate(man);
            residentinfo_list.Add(new RESI_INFO(go));
            go.transform.parent = ResidentWindowContainer.transform;
            go.transform.localPosition = new Vector3(0, 0, 0);
        }
        housemodel_used = new bool[5];
        yardmodel_used = new bool[15, 3];
        residentinfo_used = new bool[5];
        for (int i = 0; i < 15; ++i)
            for (int j = 0; j < 3; ++j)
                yardmodel_used[i, j] = false;
        for (int i = 0; i < 5; ++i)
        {
            residentinfo_used[i] = false;
            housemodel_used[i] = false;
        }

        // Runs last because it needs the pools, camera and dog set up above.
        LoadingStartHouse();
    }

    /// <summary>
    /// Builds the starting plots for Cur_House_NO - 1, Cur_House_NO and Cur_House_NO + 1, all
    /// appended in increasing order. A neighbour just outside street_start or street_end is still
    /// built and gets a roadblock.
    /// </summary>
    void LoadingStartHouse()
    {
        if (GameData.instance.street_start <= Cur_House_NO)
        {
            AddHouse_Yard_StreetInScene(Cur_House_NO - 1, true);
        }
        AddHouse_Yard_StreetInScene(Cur_House_NO, true);
        if (GameData.instance.street_end >= Cur_House_NO)
        {
            AddHouse_Yard_StreetInScene(Cur_House_NO + 1, true);
        }

        ResetTriggerPoint();
        ResetBorderPoint();
        ResetCurResidentWindow();
    }

    /// <summary>
    /// Builds one plot: picks a house model from the lodger's HouseID (0 when no lodger is known),
    /// places the yard by house number, and records it in street_scene at the end when right_left
    /// is true or at the front otherwise. It then places the shared road, attaches a resident
    /// window for other players, spawns the meet-event chest and adds a roadblock outside the
    /// street range.
    /// </summary>
    private void AddHouse_Yard_StreetInScene(int house_no, bool right_left)
    {
        HOUSE_TAG ht;
        int playerhouse_id;
        bool isexitplayer = false;
        PtCntStreetLodgerInfo plody_info;
        // StreetPlayer is keyed by house number; plody_info is read later only when isexitplayer
        // is true.
        if (GameData.instance.StreetPlayer.TryGetValue(house_no, out plody_info))
        {
            playerhouse_id = plody_info.HouseID;
            isexitplayer = true;
        }
        else
        {
            playerhouse_id = 0;
            isexitplayer = false;
        }

        GameObject back_yard = GetHouseAndYardInScene(playerhouse_id, out ht);

        SetHouseAndYardInScene(back_yard, house_no);

        ht.Player_House_NO = house_no;
        if (right_left)
            street_scene.Add(ht);
        else
            street_scene.Insert(0, ht);
        //______________Set Road Street ------------------------------
        if (house_no % DogsGameDefines.HOUSE_NUM_BETWEEN_STREET == 0)
        {
            // The road sits 120 units right of a yard whose number is a multiple of
            // HOUSE_NUM_BETWEEN_STREET. The yard spans ±90, so 120 is the middle of the 60-unit
            // gap from 90 to 150. Model_Road is one object, so each such call moves it.
            Vector3 road_pos = new Vector3(0, 0, 0);
            road_pos.x = back_yard.transform.localPosition.x + 120f;
            SetStreetInScene(Model_Road, road_pos);
        }
        //______________Set Resident Info ------------------------------
        if (isexitplayer && house_no != MyHouseNO)
        {
            // Resi_Info_ID receives the pooled window index; it keeps its earlier value if all
            // four windows are taken and ri is null.
            RESI_INFO ri = GetResidentWindow(ref ht.Resi_Info_ID);
            SetResidentInfoInScene(ri, plody_info, back_yard);
        }
        // The chest comes from StreetBehaviourManager for this house number and yard x;
        // RemoveHouse_Yard destroys it when it is not null.
        ht.Chest = StreetBehaviourManager.instance.StreetMeetEvent(house_no, back_yard.transform.position.x);
        CheckAndSetRoadblock(house_no, back_yard);
    }

    private void SetStreetInScene(GameObject street, Vector3 street_posi)
    {
        street.transform.localPosition = street_posi;
    }

    private void SetHouseAndYardInScene(GameObject house_yard, int house_no)
    {
        // x = (house_no - StartHouseNO) * 180, then shifted away from zero by 60 for each road
        // between the two houses. Example: if HOUSE_NUM_BETWEEN_STREET were 5, with StartHouseNO 3
        // and house_no 12, GetStreetNum gives 2, so x = 9 * 180 + 120 = 1740.
        float house_yard_posi_x = (house_no - StartHouseNO) * 180;
        int street_count = (house_no >= StartHouseNO)
            ? GetStreetNum(StartHouseNO, house_no, DogsGameDefines.HOUSE_NUM_BETWEEN_STREET)
            : GetStreetNum(house_no, StartHouseNO, DogsGameDefines.HOUSE_NUM_BETWEEN_STREET);
        if (house_yard_posi_x >= 0)
            house_yard_posi_x += 60 * street_count;
        else
            house_yard_posi_x -= 60 * street_count;
        house_yard.transform.localPosition = new Vector3(house_yard_posi_x, 0f, 0f);
    }
    private void SetResidentInfoInScene(RESI_INFO ri, PtCntStreetLodgerInfo lodgerinfo, GameObject backyard)
    {
        // Fills the pooled window from the lodger record; the button Data values carry the user ID
        // that the click handlers read back.
        ri.UserAge.Text = lodgerinfo.UserID.ToString();
        ri.UserName.Text = lodgerinfo.RoleName;
        ri.Location.Text = string.Empty;
        ri.UserLevel.Text = lodgerinfo.Level.ToString();
        ri.AddFriendBtn.Text = DogsGameDefines.Add_Btn_Show_Text;
        ri.AddFriendBtn.methodToInvoke = "StreetAddFriend";
        ri.AddFriendBtn.Data = lodgerinfo.UserID;
        ri.VisitBtn.Data = lodgerinfo.UserID;
        ri.ImageInfoBtn.Data = lodgerinfo.UserID;
        // Gender 2 selects state 1 of BoyOrGirl; any other value selects state 0.
        if (lodgerinfo.Gender == 2)
            ri.BoyOrGirl.SetState(1);
        else
            ri.BoyOrGirl.SetState(0);
        ri.NeedEnergySign.SetActiveRecursively(false);
        // The photo request ID is stored so that RemoveResidentWindow can stop that load when the
        // plot is recycled.
        ri.Photo_Apply_Id = LoadPhotoManager.instance.GetApplyEnumeratorID();
        LoadPhotoManager.instance.ApplyPhoto(ri.Photo_Apply_Id, lodgerinfo.Icon, ri.UserImage, 90, 90, lodgerinfo.Gender);
        // Parenting the window to the yard makes it move with the plot.
        ri.ResidentInfoWindow.transform.parent = backyard.transform;
        ri.ResidentInfoWindow.transform.localPosition = DogsGameDefines.STREET_HOUSE_UI_POSI;
    }

    GameObject GetHouseAndYardInScene(int house_id, out HOUSE_TAG house_tag)
    {
        // Combines a house and a yard into one plot, with the house as a child of the yard. The
        // returned yard is the object that gets positioned.
        house_tag = new HOUSE_TAG();
        house_tag.House_ID = house_id;
        house_tag.House = GetHouseStyleByHouseID(house_id, ref house_tag.House_Num_ID);

        // Every plot uses yard style 0, the only style filled in Init.
        house_tag.Yard_Style_ID = 0;
        GameObject back_yard = GetYardStyleByHouseID(0, ref house_tag.Yard_Num_ID);
        house_tag.House.transform.parent = back_yard.transform;
        house_tag.House.transform.localEulerAngles = new Vector3(0, 0, 0);
        house_tag.House.transform.localPosition = DogsGameDefines.STREET_HOUSE_DEVIANT;
        back_yard.transform.parent = StreetScene.transform;

        return back_yard;
    }

    /// <summary>
    /// House ID 0 takes the first free pooled default house and records its index in num_id; it
    /// returns null when all three are in use. Any other ID instantiates the furniture model named
    /// by GoodsManager, and RemoveHouseStyle destroys it later.
    /// </summary>
    GameObject GetHouseStyleByHouseID(int house_id, ref int num_id)
    {
        if (house_id == 0)
        {
            for (int i = 0; i < 3; ++i)
            {
                if (housemodel_used[i])
                    continue;
                num_id = i;
                housemodel_used[i] = true;
                return houseSourceList[i];
            }
            return null;
        }
        else
        {
            GoodsManager.FurniItem itemInfo = GoodsManager.instance.Furni_GetDictInfo(house_id);
            return HelperTool.NewGameObject("01_GameObject/Scene/house/" + itemInfo.GoodsName);
        }
    }

    /// <summary>
    /// Despite its name, it takes a yard style index. It returns the first free yard of that style
    /// and records its index, or null with num_id unchanged when all three are in use.
    /// </summary>
    GameObject GetYardStyleByHouseID(int yard_id, ref int num_id)
    {
        for (int i = 0; i < 3; ++i)
        {
            if (yardmodel_used[yard_id, i])
                continue;
            num_id = i;
            yardmodel_used[yard_id, i] = true;
            return yardstyle_list[yard_id][i];
        }
        return null;
    }

    /// <summary>
    /// Returns the first free window of the four and marks it used, or null with num_id unchanged
    /// when all are taken.
    /// </summary>
    RESI_INFO GetResidentWindow(ref int num_id)
    {
        for (int i = 0; i < 4; ++i)
        {
            if (residentinfo_used[i])
                continue;
            residentinfo_used[i] = true;
            num_id = i;
            return residentinfo_list[i];
        }
        return null;
    }

    /// <summary>
    /// Only plots outside [street_start, street_end] get a roadblock. Left-side blocks sit at x
    /// -120 or -80 depending on whether the house number is a multiple of STREET_YARD_STYLE_NUM;
    /// right-side blocks sit at 80. All are at z 120 in yard space.
    /// </summary>
    private void CheckAndSetRoadblock(int house_no, GameObject back_yard)
    {
        if (house_no < GameData.instance.street_start || house_no > GameData.instance.street_end)
        {
            Model_Roadblock = HelperTool.NewGameObject("01_GameObject/Scene/common/scene_common_roadblock");
            Model_Roadblock.transform.parent = back_yard.transform;
            if (house_no < GameData.instance.street_start)
            {
                int roadblock_posi_x = house_no % DogsGameDefines.STREET_YARD_STYLE_NUM == 0 ? -120 : -80;
                Model_Roadblock.transform.localPosition = new Vector3(roadblock_posi_x, 0.0f, 120.0f);
            }
            else
            {
                Model_Roadblock.transform.localPosition = new Vector3(80, 0.0f, 120.0f);
            }
        }
    }

    void RemoveHouse_Yard(HOUSE_TAG house_tag)
    {
        // Only the roadblock referenced by Model_Roadblock is destroyed here.
        if (house_tag.Player_House_NO < GameData.instance.street_start || house_tag.Player_House_NO > GameData.instance.street_end)
            GameObject.DestroyImmediate(Model_Roadblock);
        // Pooled parts go back to their pools and flags before the tag leaves street_scene.
        RemoveHouseStyle(house_tag);
        RemoveYardStyle(house_tag.Yard_Style_ID, house_tag.Yard_Num_ID);
        if (house_tag.Resi_Info_ID != -1)
            RemoveResidentWindow(house_tag.Resi_Info_ID);

        StreetBehaviourManager.instance.Street_Event_Now.Remove(house_tag.House_ID);

        street_scene.Remove(house_tag);

        if(house_tag.Chest != null)
        Destroy(house_tag.Chest);

    }

    /// <summary>
    /// Default houses return to Model_House at the origin and free their slot; furniture houses are
    /// destroyed.
    /// </summary>
    void RemoveHouseStyle(HOUSE_TAG house_tag)
    {
        if (house_tag.House_ID == 0)
        {
            house_tag.House.transform.parent = Model_House.transform;
            house_tag.House.transform.localPosition = new Vector3(0, 0, 0);
            housemodel_used[house_tag.House_Num_ID] = false;
        }
        else
        {
            GameObject.DestroyImmediate(house_tag.House);
        }
    }

    /// <summary>
    /// Returns the yard to Model_Yard at the origin and clears its flag so it can be reused.
    /// </summary>
    void RemoveYardStyle(int yard_id, int num_id)
    {
        GameObject back_yard = yardstyle_list[yard_id][num_id];
        back_yard.transform.parent = Model_Yard.transform;
        back_yard.transform.localPosition = new Vector3(0, 0, 0);
        yardmodel_used[yard_id, num_id] = false;
    }

    void RemoveResidentWindow(int resi_id)
    {
        RESI_INFO ri = residentinfo_list[resi_id];
        // Stops any pending photo load for this window before the window is reused.
        LoadPhotoManager.instance.OverTheEnumerator(ri.Photo_Apply_Id);
        ri.ResidentInfoWindow.transform.parent = ResidentWindowContainer.transform;
        ri.ResidentInfoWindow.transform.localPosition = new Vector3(0, 0, 0);
        // Restores the 0.07 scale because SetStreetInfo shrinks street-dog windows to 0.04.
        ri.ResidentInfoWindow.transform.localScale = new Vector3(0.07f,0.07f,1f);
        residentinfo_used[resi_id] = false;
    }

    /// <summary>
    /// Sets the triggers to ±90 around the current plot's yard x. If no plot matches Cur_House_NO,
    /// the old values remain.
    /// </summary>
    void ResetTriggerPoint()
    {
        foreach (HOUSE_TAG htag in street_scene)
        {
            if (htag.Player_House_NO == Cur_House_NO)
            {
                // Adding 0.5 before the int cast rounds positive x: 1739.6 becomes 1740.
                int back_yard_posx = (int)(yardstyle_list[htag.Yard_Style_ID][htag.Yard_Num_ID].transform.localPosition.x + 0.5);
                trigger_left_point = back_yard_posx - 90;
                trigger_right_point = back_yard_posx + 90;
                // A road follows this house, so the right trigger moves 60 further and the switch
                // happens only after the dog crosses the road. Example: a yard at 900 gives
                // triggers 810 and 1050.
                if (htag.Player_House_NO % DogsGameDefines.HOUSE_NUM_BETWEEN_STREET == 0)
                    trigger_right_point += 60.0f;
                break;
            }
        }
    }
    /// <summary>
    /// Points Cur_Resident_Window at the current plot's window, or clears it when that plot has
    /// none.
    /// </summary>
    void ResetCurResidentWindow()
    {
        foreach (HOUSE_TAG htag in street_scene)
        {
            if (htag.Player_House_NO != Cur_House_NO)
                continue;
            if (htag.Resi_Info_ID == -1)
            {
                Cur_Resident_Window = null;
                return;
            }
            Cur_Resident_Window = residentinfo_list[htag.Resi_Info_ID].ResidentInfoWindow;
        }
    }
    /// <summary>
    /// Needs at least two plots in street_scene. The end plots are skipped when they lie outside
    /// the street range, since those are roadblock plots.
    /// </summary>
    void ResetBorderPoint()
    {
        // Example: with street_start 1 and plots 0, 1 and 2, plot 0 is out of range, so the left
        // border is plot 1's x minus 90.
        HOUSE_TAG htag = (street_scene[0].Player_House_NO >= GameData.instance.street_start) ?
            street_scene[0] : street_scene[1];
        border_left_point = yardstyle_list[htag.Yard_Style_ID][htag.Yard_Num_ID].transform.localPosition.x - 90;

        htag = (street_scene[street_scene.Count - 1].Player_House_NO <= GameData.instance.street_end) ?
            street_scene[street_scene.Count - 1] : street_scene[street_scene.Count - 2];
        border_right_point = yardstyle_list[htag.Yard_Style_ID][htag.Yard_Num_ID].transform.localPosition.x + 90;
        // Same road allowance as the right trigger, so the dog can walk across a road after the
        // last in-range house.
        if(htag.Player_House_NO % DogsGameDefines.HOUSE_NUM_BETWEEN_STREET == 0)
            border_right_point += 60.0f;
    }

    /// <summary>
    /// Counts the multiples of house_num in [house_no_a, house_no_b - 1], which is the number of
    /// roads between the two houses. Example: a = 3, b = 12, house_num 5: a rounds up to 5, b
    /// becomes 11 and rounds down to 10, giving (10 - 5) / 5 + 1 = 2.
    /// </summary>
    private int GetStreetNum(int house_no_a, int house_no_b, int house_num)
    {
        for (; house_no_a % house_num != 0; house_no_a++) ;
        house_no_b--;
        for (; house_no_b % house_num != 0; house_no_b--) ;

        // No multiple lies in the range, for example when a equals b.
        if (house_no_b < house_no_a)
        {
            return 0;
        }
        else
        {
            return ((house_no_b - house_no_a) / house_num) + 1;
        }

    }

    /// <summary>
    /// Returns the first plot whose yard is within 90 of the dog's local x, or -1 when the dog is
    /// over no plot.
    /// </summary>
    private int GetMyDogInFrontOfWhoseHouse()
    {
        float pos_x = MyDog.transform.localPosition.x;
        float back_yard_posx;
        foreach (HOUSE_TAG htag in street_scene)
        {
            back_yard_posx = yardstyle_list[htag.Yard_Style_ID][htag.Yard_Num_ID].transform.localPosition.x;
            if (Mathf.Abs(back_yard_posx - pos_x) <= 90)
            {
                return htag.Player_House_NO;
            }
        }
        return -1;
    }
    #region request for street info
    /// <summary>
    /// When the current house comes within two of the loaded edge, requests lodgers just past it,
    /// passing 1 going right and 2 going left. Example: street_end 20 with Cur_House_NO 18 requests
    /// from 21.
    /// </summary>
    private void RequestForStreetInfo(bool isright)
    {
        if (isright)
        {
            if (GameData.instance.street_end - Cur_House_NO <= 2)
            {
                NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.street_end + 1, 1);
            }
        }
        else
        {
            // The street_start > 1 guard keeps the leftward request from going below house 1.
            if (GameData.instance.street_start > 1 && (Cur_House_NO - GameData.instance.street_start <= 2))
            {
                NetControl.instance.netbase.GetStreetLodgerList(GameData.instance.street_start - 1, 2);
            }
        }
    }

    /// <summary>
    /// Extends the event range when the dog comes within two houses of its edge.
    /// </summary>
    private void RequestForStreetEvent(bool isright)
    {
        if (isright)
        {
            if (GameData.instance.event_end - Cur_House_NO <= 2)
            {
                // Requests the 10 houses after event_end.
                NetControl.instance.netbase.RefreshStreetEvent(GameData.instance.event_end + 1,
                    GameData.instance.event_end + 10);
            }
        }
        else
        {
            if (GameData.instance.event_start > 1 && (Cur_House_NO - GameData.instance.event_start <= 2))
            {
                // Requests up to 11 houses before event_start, clamped at 1. Example: event_start
                // 15 requests 4 to 14.
                NetControl.instance.netbase.RefreshStreetEvent(Mathf.Max(1, GameData.instance.event_start - 11),
                    GameData.instance.event_start - 1);
            }
        }
    }
    #endregion
    #region Button Method
    /// <summary>
    /// Reached through methodToInvoke; btn.Data holds the user ID stored when the window was
    /// filled.
    /// </summary>
    public void StreetAddFriend(UIButton btn)
    {
        int user_id = (int)btn.Data;
        Debuger.Log("click StreetAddFriend");
        NetControl.instance.netbase.ApplyFriend(user_id);
    }

    public void StreetVisit(UIButton btn)
    {
        int user_id = (int)btn.Data;
        Debuger.Log("click StreetVisit");
        // Visit_Behaviour is set before VisitFriendUser, choosing between the friend and
        // non-friend house visit.
        if (GameData.instance.FriendList.ContainsKey(user_id))
        {
            GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
        }
        else
        {
            GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
        }
        NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id,
            user_id, 0, 0);
    }

    /// <summary>
    /// Challenges the street dog last filled in by SetStreetInfo. The player's selected dog needs
    /// at least one motion and at least STREET_PROSTREET_NEED_BONES bones.
    /// </summary>
    public void ChallengeWithDog(UIButton btn)
    {
        PtCntUserDogInfo ptUserDog = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        if (ptUserDog.MotionList == null || ptUserDog.MotionList.Count <= 0)
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.MyDogNoAction, true);
            return;
        }
        if (ptUserDog.Bones >= DogsGameDefines.STREET_PROSTREET_NEED_BONES)
        {
            UIHouse.instance.OPCloseConectingWaiting(true, true);
            NetControl.instance.netbase.AskStreetFight(ChallengeDogInfo.UserID);
        }
        else
        {
            UIHouse.instance.ExceptionWindowShow(DogsGameDefines.INTERACT_NOT_Encough, true);
        }
    }

    public void StartChallengeStreetDog()
    {
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMECONTEST);
        // Storing the current house lets Init rebuild the street at this spot when the scene is
        // loaded again.
        GameData.instance.StreetStartHouseNO = Cur_House_NO;
        GameData.instance.DogContestType = 2;
    }
    #endregion

    private bool isHitStreetDog = false;
    private RaycastHit hit;
    private AllPetManager Hit_Dog = null;
    private string str = null;
    /// <summary>
    /// Click timers count up while below 2 and reset to 0 on each click. An action fires only when
    /// the previous click on the same kind of object came less than CLICK_INTERVAL earlier.
    /// </summary>
    private float door_hit_timer = 2f;
    private float event_hit_timer = 2f;
    /// <summary>
    /// Window index held by the currently selected street dog.
    /// </summary>
    private int resi_id = 0;
    /// <summary>
    /// Frame number of the last run, so repeated calls in one frame do nothing.
    /// </summary>
    private int StreetCheckCount = 0;
    /// <summary>
    /// True when this frame's click hit a street dog, a door or an event object.
    /// </summary>
    public bool StreetCheckFlag = false;
    private PtCntStreetDogInfo ChallengeDogInfo;
    /// <summary>
    /// Handles street clicks once per frame: it advances the click timers, releases any selected
    /// dog on a new click, then raycasts and acts on street dogs, doors and event objects. Clicks
    /// blocked by UI are ignored.
    /// </summary>
    public void CheckStreetBehaviour()
    {
        if (StreetCheckCount == Time.frameCount)
            return;
        StreetCheckCount = Time.frameCount;
        StreetCheckFlag = false;
        if (door_hit_timer < 2f)
        {
            door_hit_timer += Time.deltaTime;
        }
        if (event_hit_timer < 2f)
        {
            event_hit_timer += Time.deltaTime;
        }
        if (GameInput.GetMouseButtonDown(0))
        {
            // Any new click that is not on UI ends the current dog selection: its window goes back
            // to the pool and the dog is queued to resume running 2 seconds later in real time.
            if (isHitStreetDog && !(UIManager.instance.blockInput || UIManager.instance.DidAnyPointerHitUI()))
            {
                RemoveResidentWindow(resi_id);
                for (int i = 0; i < HiDogList.Count; i++)
                {
                    if (HiDogList[i].petManager.user_id == Hit_Dog.user_id && HiDogList[i].petManager.dog_id == Hit_Dog.dog_id)
                    {
                        HiDogList.RemoveAt(i);
                    }
                }
                HiStreetDog hsd = new HiStreetDog();
                hsd.petManager = Hit_Dog;
                hsd.time = Time.realtimeSinceStartup + 2f;
                HiDogList.Add(hsd);

                isHitStreetDog = false;
            }
            // Nothing below runs when the ray hits nothing or the pointer is over UI.
            HelperTool.GetHitObjectByRaycast(out hit);
            if (hit.collider == null || UIManager.instance.blockInput || UIManager.instance.DidAnyPointerHitUI())
                return;
            str = hit.collider.name;
            // The collider name must start with "StreetPet" and be at least 13 characters long.
            if (str.Length >= 13 && str.Substring(0, 9) == "StreetPet")
            {
                StreetCheckFlag = true;
                // The clicked dog stops and idles, and a free window is filled with its owner's
                // details.
                Hit_Dog = hit.transform.gameObject.GetComponentInChildren<AllPetManager>();
                Hit_Dog.ChangePetState(AllPetManager._PET_STATE.PET_STREET_IDLE);
                resi_id = -1;
                RESI_INFO ri = GetResidentWindow(ref resi_id);
                SetStreetInfo(Hit_Dog, ri);
                isHitStreetDog = true;
                // The selected dog is removed from the release queue so it does not start running
                // while it is selected.
                for (int i = 0; i < HiDogList.Count; i++)
                {
                    if (HiDogList[i].petManager.user_id == Hit_Dog.user_id && HiDogList[i].petManager.dog_id == Hit_Dog.dog_id)
                    {
                        HiDogList.RemoveAt(i);
                    }
                }
            }
            else if (str.Length > 7 && str.Substring(0, 7) == "Door_To")
            {
                // The part of the name after "Door_To", lower-cased, selects the house or backyard
                // door.
                StreetCheckFlag = true;
                if (door_hit_timer < DogsGameDefines.CLICK_INTERVAL)
                {
                    GameData.instance.Open_Door.Play();
                    switch (str.Substring(7).ToLower())
                    {
                        case "house":
                            // At the player's own house, the door goes home; elsewhere it visits
                            // the lodger with the friend or non-friend behaviour. Nothing happens
                            // when no lodger is known for the current house.
                            if (Cur_House_NO == MyHouseNO)
                            {
                                LoadingLevelControl.instance.StartToLoading();
                                NetControl.instance.netbase.GoHome();
                                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
                            }
                            else
                            {
                                if (GameData.instance.StreetPlayer.ContainsKey(Cur_House_NO))
                                {
                                    PtCntStreetLodgerInfo slipInfo = GameData.instance.StreetPlayer[Cur_House_NO];
                                    if (GameData.instance.FriendList.ContainsKey(slipInfo.UserID))
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
                                    }
                                    else
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
                                    }
                                    NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id,
                                        slipInfo.UserID, 0, 0);
                                }
                            }
                            break;
                        case "backyard":
                            // Same branching as the house door, using the backyard scene and
                            // backyard visit behaviours.
                            if (Cur_House_NO == MyHouseNO)
                            {
                                LoadingLevelControl.instance.StartToLoading();
                                newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEBACKYARD);
                            }
                            else
                            {
                                if (GameData.instance.StreetPlayer.ContainsKey(Cur_House_NO))
                                {
                                    PtCntStreetLodgerInfo slipInfo = GameData.instance.StreetPlayer[Cur_House_NO];
                                    if (GameData.instance.FriendList.ContainsKey(slipInfo.UserID))
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_BackYard;
                                    }
                                    else
                                    {
                                        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_BackYard;
                                    }
                                    NetControl.instance.VisitFriendUser(newGameMain.instance.selectDogManager.dog_id,
                                        slipInfo.UserID, 0, 0);
                                }
                            }
                            break;
                    }
                }
                door_hit_timer = 0f;
            }
            else if (str == "StreetEvent")
            {
                // The event needs an entry for Cur_House_NO in Street_Event_Now and a matching
                // config entry; otherwise the timer is reset and nothing else happens.
                StreetCheckFlag = true;
                if (event_hit_timer < DogsGameDefines.CLICK_INTERVAL)
                {
                    // Creates a sound object for the click feedback each time an event is clicked.
                    GameObject tempSoundObj = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/select_furni");
                    tempSoundObj.audio.Play();

                    PtCntStreetEventInfo ptEvent;
                    if (!StreetBehaviourManager.instance.Street_Event_Now.TryGetValue(Cur_House_NO, out ptEvent))
                    {
                        event_hit_timer = 0.0f;
                        return;
                    }
                    StreetEventConfig.StreetEventInfo eventItemInfo;
                    if (!StreetEventConfig.StreetEventInfoList.TryGetValue(ptEvent.EventID, out eventItemInfo))
                    {
                        event_hit_timer = 0.0f;
                        return;
                    }
                    // The dog's target keeps the event object's x and y, takes z from config, and
                    // is pulled back toward the dog by the configured distance.
                    Vector3 targetposi = hit.transform.position;   // change z posi.
                    targetposi.z = eventItemInfo.positionz2;
                    targetposi = GetEventPosiForPickMoney(targetposi, newGameMain.instance.selectPetControl.transform.position, eventItemInfo.distance);
                    StreetBehaviourManager.instance.DogGoToEvent(targetposi);
                    StreetBehaviourManager.instance.EventObj = hit.collider.gameObject;

                }
                event_hit_timer = 0.0f;
            }
        }
    }

    /// <summary>
    /// Finds the street dog by owner and dog ID and fills the window. The button is switched to a
    /// challenge, and the window is placed 8 units above the dog's parent at scale 0.04, facing the
    /// camera.
    /// </summary>
    void SetStreetInfo(AllPetManager petManger, RESI_INFO ri)
    {
        foreach (PtCntStreetDogInfo sdi in StreetBehaviourManager.instance.streetdoginfolist)
        {
            if (sdi.UserID == petManger.user_id && sdi.UserDogID == petManger.dog_id)
            {
                ChallengeDogInfo = sdi;
                ri.UserAge.Text = sdi.UserID.ToString();
                ri.UserName.Text = sdi.RoleName;
                ri.Location.Text = string.Empty;
                ri.DogsBreed.Text = DogsShowInfo.GetDogsBreed(sdi.DogItemID);
                ri.UserLevel.Text = sdi.Level.ToString();
                ri.AddFriendBtn.Text = DogsGameDefines.Chanllage_Btn_Show_Text;
                ri.AddFriendBtn.methodToInvoke = "ChallengeWithDog";
                ri.ImageInfoBtn.Data = sdi.UserID;
                ri.NeedEnergySign.SetActiveRecursively(true);
                ri.VisitBtn.Data = sdi.UserID;

                if (sdi.Gender == 2)
                    ri.BoyOrGirl.SetState(1);
                else
                    ri.BoyOrGirl.SetState(0);
                ri.Photo_Apply_Id = LoadPhotoManager.instance.GetApplyEnumeratorID();
                LoadPhotoManager.instance.ApplyPhoto(ri.Photo_Apply_Id, sdi.Icon, ri.UserImage, 90, 90, sdi.Gender);
                ri.ResidentInfoWindow.transform.position = petManger.gameObject.transform.parent.position + new Vector3(0,8f,0);
                ri.ResidentInfoWindow.transform.localScale = new Vector3(0.04f,0.04f,1f);
                ri.ResidentInfoWindow.transform.LookAt(Main_Camera);
            }
        }
    }

    #region Function for DoubleEventTask(DET)
    /// <summary>
    /// True while the marker created by DisposeEventTask exists, which prevents duplicate markers.
    /// </summary>
    public bool DET_Flag = false;
    public Transform DET_TF;

    /// <summary>
    /// Spawns one particle marker above the chest of the current plot, offset by DCT_DEVIANT. It
    /// does nothing if a marker already exists or the current plot has no chest.
    /// </summary>
    public void DisposeEventTask()
    {
        if (!DET_Flag)
        {
            for (int i = 0; i < street_scene.Count; i++)
            {
                if (street_scene[i].Player_House_NO == Cur_House_NO && street_scene[i].Chest != null)
                {
                    DET_Flag = true;
                    DET_TF = HelperTool.NewGameObject("01_Particles/Object/Tool/DET").transform;
                    DET_TF.position = street_scene[i].Chest.transform.position + DogsGameDefines.DCT_DEVIANT;
                }
            }
        }
    }

    /// <summary>
    /// Destroys the marker and clears the flag, so DisposeEventTask can create a new one.
    /// </summary>
    public void DelectDET()
    {
        if (DET_Flag)
        {
            DET_Flag = false;
            Destroy(DET_TF.gameObject);
        }
    }

    #endregion

    #region Method for Pick Money
    /// <summary>
    /// Returns a point on the line from sourceposi toward targetposi.
    /// </summary>
    public Vector3 GetEventPosiForPickMoney(Vector3 targetposi, Vector3 sourceposi, float r)
    {
        float distance;
        distance = Vector3.Distance(targetposi, sourceposi);
        // Example: with distance 10 and r 3 the point is 7 along, stopping r short of the target.
        // With distance 2 and r 3 it is 3 along, past the target. If the two points coincide, the
        // zero direction makes the result sourceposi.
        distance = (distance > r) ? distance - r : r;
        return sourceposi + (targetposi - sourceposi).normalized * distance;
    }
    #endregion

    #region HiStreetDog
    /// <summary>
    /// Dogs waiting to return to running, each with a release time in realtimeSinceStartup seconds.
    /// </summary>
    private List<HiStreetDog> HiDogList = new List<HiStreetDog>();
    private class HiStreetDog
    {
        public AllPetManager petManager;
        public float time = 0;
    }
    #endregion
}
