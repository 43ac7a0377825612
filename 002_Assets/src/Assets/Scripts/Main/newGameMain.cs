/*
 * Kept across scenes, this object loads every config table once. It maps game scenes to Unity
 * scene names and tracks each dog object in the current scene, plus which dog is selected. A scene
 * change stores the target in curScene and passes the scene name to LoadingLevelControl. When the
 * matching scene finishes loading, OnLevelWasLoaded rebuilds dogList from GameData for that scene
 * and selects a dog again. Dogs are keyed by the pair of dog id and user id. The selection is
 * copied into selectDogManager, selectPetControl and selectPetModel for other classes to read.
 * Street dogs of other players are created one frame after they are requested and can be cancelled
 * before then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

/// <summary>
/// Game main: owns the current scene, the scene changes (through LoadingLevelControl)
/// and the dogs standing in the scene. Kept across scenes.
/// </summary>
public class newGameMain : MonoBehaviour
{
    public enum GameScene
    {
        InitGame = 0,
        _GAMEHOUSE,
        _FRIENDSHOUSE,
        _GAMEBACKYARD,
        _FRIENDSBACKYARD,
        _GAMESTREET,
        _GAMEPARK,
        _GAMECONTEST,
        _GAMEKENNEL,
        _GAMEBATHROOM,
        _GAMENURSERY,
    }

    /// <summary>
    /// One dog in the scene: its control object, its model (with AllPetManager) and its ids.
    /// </summary>
    public class SceneDogs
    {
        public GameObject petControl;
        public GameObject petModel;
        public AllPetManager petManager;
        /// <summary>
        /// dog_ID together with user_ID identifies a dog; FindSceneDog only matches when both are
        /// equal.
        /// </summary>
        public int dog_ID;
        public int user_ID;
        public int dogItemID;
        public bool isSelected;
    }

    private const string DOG_MODEL_PATH = "01_GameObject/Dog/";

    /// <summary>
    /// Assigned in Awake. PracticeManager and other classes reach the dogs and the selection
    /// through it.
    /// </summary>
    public static newGameMain instance;

    public GameScene curScene = GameScene.InitGame;
    public List<SceneDogs> dogList = new List<SceneDogs>();
    public AllPetManager selectDogManager;
    public GameObject selectPetControl;
    public GameObject selectPetModel;
    public int ClickRayDis = 1000;
    /// <summary>
    /// The own dog taken along on a visit. It is set only when entering a friend scene from a
    /// non-friend scene, so moving between the friend's house and backyard keeps the same dog.
    /// </summary>
    public int VisitFriendsDogID = 0;

    /// <summary>
    /// The id of the last selected dog. It survives scene loads, so ResetSceneDogs can select the
    /// same dog again in the next scene.
    /// </summary>
    private int mSelectDogID = 0;
    /// <summary>
    /// Street dogs that were requested but not yet created. Removing an entry cancels its pending
    /// creation in CreateStreetDog.
    /// </summary>
    private List<SceneDogs> mStreetDogsToAdd = new List<SceneDogs>();

    /// <summary>
    /// Loading configs in Awake means they are ready before Start runs on any object in the first
    /// scene.
    /// </summary>
    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        LoadAllConfig();
    }

    #region Config
    /// <summary>
    /// Reads every config once at the start. LanguageInfo first (it overwrites the texts of DogsGameDefines),
    /// then the server texts, the goods and dog tables the others refer to, then the rest.
    /// </summary>
    private void LoadAllConfig()
    {
        LanguageInfo.LoadFromXml("DogConfigs/LanguageInfo");
        ServerLanguageInfoConfig.LoadFromXml("DogConfigs/ServerLanguageInfo");
        GoodsManager.instance.LoadFromXml("DogConfigs/PtGoodsInfo");
        GoodsMallManager.LoadFromXml("DogConfigs/PtGoodsMallInfo");
        DogsInfoConfig.instance.LoadConfig("DogConfigs/PtDogInfo");
        PetListCofig.LoadConfig("DogConfigs/PetList");
        PtPatternInfoConfig.LoadConfig("DogConfigs/PtPatternInfo");
        PtDogMotionInfoConfig.LoadConfig("DogConfigs/PtDogMotionInfo");
        PtDogMotionLevelInfoConfig.LoadConfig("DogConfigs/PtDogMotionLevelInfo");
        PtGatherItemInfoConfig.LoadConfig("DogConfigs/PtGatherItemInfo");
        PtLbsAddrInfoConfig.LoadConfig("DogConfigs/PtLbsAddrInfo");
        PtParkRegionInfoConfig.LoadConfig("DogConfigs/PtParkRegionInfo");
        PlayerTitleInfo.LoadConfig("DogConfigs/PlayerTitleInfo");
        StateAIConfig.LoadConfig("DogConfigs/StateAI");
        DiamondInfoConfig.LoadConfig("DogConfigs/DiamondInfo");
        MallGoldInfoConfig.LoadConfig("DogConfigs/PtGoldMallInfo");
        DiscgameItemConfig.LoadConfig("DogConfigs/DiscgameItem");
        DiscgameToyConfig.LoadConfig("DogConfigs/DiscgameToy");
        DogsCharacterShowInfo.LoadConfig("DogConfigs/DogsCharacter");
        GrowInfoConfig.LoadConfig("DogConfigs/GrowInfo");
        TurnplateConfig.LoadFromXml("DogConfigs/Turnplate");
        SwingDogInfo.LoadConfig("DogConfigs/SwingDogInfo");
        TaskManager.TaskInfo_LoadFromXml("DogConfigs/PtTaskInfo");
        TaskManager.TaskAwardInfo_LoadFromXml("DogConfigs/PtTaskAwardInfo");
        TaskManager.TaskCondInfo_LoadFromXml("DogConfigs/PtTaskCondInfo");
        ContinuousLoginAwardInfoConfig.LoadFromXml("DogConfigs/PtContinuousLoginAwardInfo");
        ContestConfig.LoadConfig("DogConfigs/Contest");
        AvatarInfomationConfig.LoadConfig("DogConfigs/AvatarInfomation");
        AvatarBonesConfig.LoadFromXml("DogConfigs/AvatarBones");
        AvatarAdjustConfig.LoadingConfig("DogConfigs/AvatarAdjust");
        CharactorConfig.LoadConfig("DogConfigs/Character");
        StrokePetConfig.LoadConfig("DogConfigs/StrokePet");
        StateBetweenConfig.LoadConfig("DogConfigs/StateBetween");
        StreetAnimConfig.LoadConfig("DogConfigs/StreetAnim");
        FriendDogActionConfig.LoadConfig("DogConfigs/FriendDogAction");
        FurniInteractConfig.LoadFromXml("DogConfigs/FurniInteract");
        GameStrategyConfig.LoadFromXml("DogConfigs/GameStrategy");
        GoodsExchangeConfig.LoadConfig("DogConfigs/PtGoodsExchangeInfo");
        FreeStrengthInfoConfig.LoadConfig("DogConfigs/FreeStrengthInfo");
        DynamicColliderConfig.LoadConfig("DogConfigs/DynamicCollider");
        AnimConfig.LoadConfig("DogConfigs/Anim");
        AnimBoneConfig.LoadConfig("DogConfigs/AnimBone");
        ActionConfig.LoadConfig("DogConfigs/Action");
        ItemDataConfig.LoadConfig("DogConfigs/ItemData");
        PetInfoConfig.LoadConfig("DogConfigs/PetInfo");
        RoleLevelNeedExpConfig.LoadConfig("DogConfigs/RoleLevelNeedExp");
        AnimationSoundConfig.LoadConfig("DogConfigs/AnimationSound");
        TutorialConfig.Tutorial_LoadFromXml("DogConfigs/Tutorial");
    }
    #endregion

    #region Scene
    /// <summary>
    /// Any scene without a case, such as InitGame, maps to the start scene GameStart.
    /// </summary>
    public static string GetSceneName(GameScene scene)
    {
        switch (scene)
        {
            case GameScene._GAMEHOUSE: return "house";
            case GameScene._FRIENDSHOUSE: return "friendshouse";
            case GameScene._GAMEBACKYARD: return "backyard";
            case GameScene._FRIENDSBACKYARD: return "friendsbackyard";
            case GameScene._GAMESTREET: return "street";
            case GameScene._GAMEPARK: return "park";
            case GameScene._GAMECONTEST: return "contest";
            case GameScene._GAMEKENNEL: return "kennel";
            case GameScene._GAMEBATHROOM: return "bathroom";
            case GameScene._GAMENURSERY: return "babyhouse";
            default: return "GameStart";
        }
    }

    /// <summary>
    /// Goes to another scene through the loading scene.
    /// </summary>
    public void ChangeGameScene(GameScene scene)
    {
        //the dog that goes visiting is the one selected at home
        if ((scene == GameScene._FRIENDSHOUSE || scene == GameScene._FRIENDSBACKYARD)
            && (curScene != GameScene._FRIENDSHOUSE && curScene != GameScene._FRIENDSBACKYARD))
        {
            // This is read before curScene changes, so it compares the scene being left with the
            // one being entered.
            VisitFriendsDogID = mSelectDogID;
        }
        // Pending street dogs are cancelled first, so a coroutine that wakes after the scene
        // change finds nothing to create.
        StopAllAddDogInStreet();
        // curScene is set before loading so OnLevelWasLoaded can compare scene names against it.
        curScene = scene;
        LoadingLevelControl.instance.LoadLevel(GetSceneName(scene));
    }

    void OnLevelWasLoaded(int level)
    {
        // The intermediate LoadingLevel scene also raises this callback. Its name differs from the
        // target, so it is ignored and dogs are rebuilt only once the target scene is in.
        if (Application.loadedLevelName != GetSceneName(curScene))
            return;
        ResetSceneDogs();
    }

    // puts in the new scene the dogs that stand there
    private void ResetSceneDogs()
    {
        // Dog objects created by new GameObject belong to the previous scene and go with it, so
        // only the references need clearing here.
        dogList.Clear();
        selectDogManager = null;
        selectPetControl = null;
        selectPetModel = null;

        int my_user_id = GameData.instance.RoleInfo.UserID;
        // Home scenes show all of the player's on-scene dogs. Friend scenes show the visiting dog
        // plus the friend's on-scene dogs. Street, park, bathroom and contest show only the
        // selected dog. Kennel, nursery and the start scene keep an empty list and no selection.
        switch (curScene)
        {
            case GameScene._GAMEHOUSE:
            case GameScene._GAMEBACKYARD:
                AddFreeDogs(GameData.instance.RoleInfo.DogList, my_user_id);
                break;
            case GameScene._FRIENDSHOUSE:
            case GameScene._FRIENDSBACKYARD:
                AddOwnDog(VisitFriendsDogID);
                AddFreeDogs(GameData.instance.VisitUserRoleInfo.DogList, GameData.instance.VisitUserRoleInfo.UserID);
                break;
            case GameScene._GAMESTREET:
            case GameScene._GAMEPARK:
            case GameScene._GAMEBATHROOM:
            case GameScene._GAMECONTEST:
                AddOwnDog(mSelectDogID);
                break;
            default:
                return;
        }

        // The previously selected dog is preferred. If it is not in this scene (for example, it is
        // not on scene at home), the player's first own dog is taken. Friend dogs are never picked
        // here.
        SceneDogs select = FindSceneDog(mSelectDogID, my_user_id);
        if (select == null)
        {
            foreach (SceneDogs dog in dogList)
            {
                if (dog.user_ID == my_user_id)
                {
                    select = dog;
                    break;
                }
            }
        }
        if (select != null)
        {
            SetSelectPet(select.dog_ID, select.user_ID);
            InfoExChange.instance.SetDogsInfo();
            //the camera looks at the selected dog and takes this scene's start position behind it
            DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
            DogsCameraContorl.instance.CameraInfoReset();
        }
    }

    // the dogs that are not tied up (State 0)
    private void AddFreeDogs(PtCntUserDogList doglist, int user_id)
    {
        foreach (PtCntUserDogInfo dog in doglist)
        {
            // The lookup skips a dog id already added for the same user, so a list holding one dog
            // twice still gives one object.
            if (dog.State == (int)DogState.FightOnScene && FindSceneDog(dog.UserDogID, user_id) == null)
            {
                AddDogInScene(dog.DogItemID, dog.UserDogID, user_id);
            }
        }
    }

    private void AddOwnDog(int dog_id)
    {
        // Falls back to the player's first dog when the lookup returns null, for example before
        // any dog was selected. With no dogs at all, nothing is added.
        PtCntUserDogInfo info = GameData.instance.GetCntDogInfoByDogID(dog_id);
        if (info == null && GameData.instance.RoleInfo.DogList.Count > 0)
        {
            info = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[0];
        }
        if (info != null)
        {
            // The dog is always added under the player's own user id, even in a friend's scene, so
            // mydogslist and ResetSceneDogs can find it.
            AddDogInScene(info.DogItemID, info.UserDogID, GameData.instance.RoleInfo.UserID);
        }
    }
    #endregion

    #region Dogs
    private SceneDogs FindSceneDog(int dog_id, int user_id)
    {
        foreach (SceneDogs dog in dogList)
        {
            if (dog.dog_ID == dog_id && dog.user_ID == user_id)
                return dog;
        }
        return null;
    }

    // the dog objects: "PetControl_<user>_<dog>" holding the dog model with its AllPetManager
    private void CreateDogObject(SceneDogs dog)
    {
        dog.petControl = new GameObject("PetControl_" + dog.user_ID + "_" + dog.dog_ID);
        dog.petControl.AddComponent<Rigidbody>();
        dog.petModel = HelperTool.NewGameObject(DOG_MODEL_PATH + PetListCofig.GetMeshName(dog.dogItemID));
        // When the model prefab cannot be loaded, an empty GameObject is used instead. An
        // AllPetManager then still exists, and callers can rely on petManager being set.
        if (dog.petModel == null)
        {
            dog.petModel = new GameObject();
        }
        dog.petModel.name = PetListCofig.GetPetName(dog.dogItemID);
        dog.petModel.transform.parent = dog.petControl.transform;
        dog.petManager = dog.petModel.GetOrAddComponent<AllPetManager>();
        dog.petManager.dog_id = dog.dog_ID;
        dog.petManager.user_id = dog.user_ID;
        dog.petManager.dog_itemid = dog.dogItemID;
    }

    /// <summary>
    /// This method does not check for duplicates; AddFreeDogs makes that check before calling it.
    /// </summary>
    public void AddDogInScene(int dog_itemid, int dog_id, int user_id)
    {
        SceneDogs dog = new SceneDogs();
        dog.dogItemID = dog_itemid;
        dog.dog_ID = dog_id;
        dog.user_ID = user_id;
        dog.isSelected = false;
        CreateDogObject(dog);
        dogList.Add(dog);
    }

    public void RemoveDogInScene(int dog_id, int user_id)
    {
        SceneDogs dog = FindSceneDog(dog_id, user_id);
        if (dog == null)
            return;
        dogList.Remove(dog);
        if (dog.petControl != null)
        {
            Destroy(dog.petControl);
        }
        // When the removed dog was selected, the selection moves to the first remaining dog of the
        // same user. If none is left, the three select fields stay null.
        if (dog.isSelected)
        {
            selectDogManager = null;
            selectPetControl = null;
            selectPetModel = null;
            foreach (SceneDogs other in dogList)
            {
                if (other.user_ID == user_id)
                {
                    SetSelectPet(other.dog_ID, other.user_ID);
                    break;
                }
            }
        }
    }

    public void SetSelectPet(int dog_id, int user_id)
    {
        // An unknown dog and user pair leaves the current selection as it was.
        SceneDogs select = FindSceneDog(dog_id, user_id);
        if (select == null)
            return;
        foreach (SceneDogs dog in dogList)
        {
            dog.isSelected = false;
        }
        select.isSelected = true;
        selectPetControl = select.petControl;
        selectPetModel = select.petModel;
        selectDogManager = select.petManager;
        mSelectDogID = dog_id;
    }

    // the next own dog in the scene becomes the selected one
    public void SetNextDog()
    {
        List<SceneDogs> mydogs = mydogslist;
        if (mydogs.Count == 0)
            return;
        // FindIndex returns -1 when no dog is selected, so (-1 + 1) % n picks the first dog. With
        // three dogs and index 2 selected, (2 + 1) % 3 = 0 wraps back to the first.
        int index = mydogs.FindIndex(delegate(SceneDogs dog) { return dog.isSelected; });
        SceneDogs next = mydogs[(index + 1) % mydogs.Count];
        SetSelectPet(next.dog_ID, next.user_ID);
    }

    public AllPetManager ProcessSelectPet()
    {
        return selectDogManager;
    }

    // hides (false) or shows again (true) the other dogs; with withSelect the selected dog too
    public void RemoveORAddOhterDog(bool isAdd, bool withSelect = false)
    {
        foreach (SceneDogs dog in dogList)
        {
            if (dog.isSelected && !withSelect)
                continue;
            if (dog.petControl != null)
            {
                // This only switches active state. The entries stay in dogList and keep their
                // selection.
                dog.petControl.SetActive(isAdd);
            }
        }
    }

    public void ChangeDogFetationState(int user_id, int dog_id, byte gender)
    {
        SceneDogs dog = FindSceneDog(dog_id, user_id);
        if (dog != null && dog.petModel != null)
        {
            dog.petModel.GetComponent<AllPetManager>().CreatePregnantState(gender);
        }
    }

    public List<SceneDogs> mydogslist
    {
        get
        {
            int my_user_id = GameData.instance.RoleInfo.UserID;
            // A new list is built on each read, so changing the result does not change dogList.
            return dogList.FindAll(delegate(SceneDogs dog) { return dog.user_ID == my_user_id; });
        }
    }

    public List<DogDataSet> dataSet
    {
        get { return DogsInfoConfig.instance.DogList; }
    }

    // the baby dog of the nursery: "PetControl_0_0"
    public AllPetManager CreateNetPet(PtUserBabyDogInfo doginfo)
    {
        // The nursery dog is not added to dogList, and its ids stay 0. FindSceneDog, selection and
        // RemoveDogInScene never reach it, so the caller owns the returned object.
        SceneDogs dog = new SceneDogs();
        dog.dogItemID = doginfo.DogItemID;
        CreateDogObject(dog);
        return dog.petManager;
    }

    // street dogs of other players come one frame later (StreetBehaviourManager.ReceiveStreetDog)
    public void AddDogInStreet(int dog_itemid, int dog_id, int user_id)
    {
        SceneDogs dog = new SceneDogs();
        dog.dogItemID = dog_itemid;
        dog.dog_ID = dog_id;
        dog.user_ID = user_id;
        mStreetDogsToAdd.Add(dog);
        StartCoroutine(CreateStreetDog(dog));
    }

    private IEnumerator CreateStreetDog(SceneDogs dog)
    {
        // Waits one frame. Remove both checks for the entry and consumes it, so a
        // StopAllAddDogInStreet or scene change in between cancels the creation.
        yield return null;
        if (!mStreetDogsToAdd.Remove(dog))
            yield break;
        CreateDogObject(dog);
        dogList.Add(dog);
        if (StreetBehaviourManager.instance != null)
        {
            StreetBehaviourManager.instance.ReceiveStreetDog(dog);
        }
    }

    public void StopAllAddDogInStreet()
    {
        mStreetDogsToAdd.Clear();
    }

    /// <summary>
    /// Takes the entry itself rather than ids, and does not change the selection fields, unlike
    /// RemoveDogInScene.
    /// </summary>
    public void RemoveDogInStreet(SceneDogs dog)
    {
        dogList.Remove(dog);
        if (dog.petControl != null)
        {
            Destroy(dog.petControl);
        }
    }
    #endregion

    #region Network interrupt
    // the link is lost: show the waiting sign
    public void NetworkInterruptForWaite()
    {
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting(true);
        }
    }

    // the link came back
    public void NetworkInterruptForConnect()
    {
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.OPCloseConectingWaiting(false);
        }
    }

    // the link cannot be resumed: log in again with the account in use (AutoReLoginPart)
    public void NetworkInterruptForReStart()
    {
        // Copies the account, password, device code, platform key and guest flag of the current
        // link into GameData before relogin starts.
        NetBase netbase = NetControl.instance.netbase;
        GameData.instance.m_Account = netbase.m_account;
        GameData.instance.m_Password = netbase.m_password;
        GameData.instance.m_Maccode = netbase.m_mac_code;
        GameData.instance.m_PlatKey = netbase.m_platKey;
        GameData.instance.isguest_login = netbase.m_isguest_login;
        // The first interruption adds AutoReLoginPart. Later ones reuse the existing component and
        // call GameLoginForNI directly.
        if (GetComponent<AutoReLoginPart>() == null)
        {
            gameObject.AddComponent<AutoReLoginPart>();
        }
        else
        {
            GetComponent<AutoReLoginPart>().GameLoginForNI(null);
        }
    }

    // log out: close the link and go back to the start scene
    public void GameReStartForLOG_OUT()
    {
        NetBase netbase = NetControl.instance.netbase;
        // An m_asSid below zero means no open link. It is set to -1 after closing, so a second
        // logout does not close the link again.
        if (netbase.m_asSid >= 0)
        {
            netbase.CloseLink(netbase.m_asSid, "LOG_OUT");
            netbase.m_asSid = -1;
        }
        netbase.netstate = NetState.DisConnect;
        ChatManager chat = NetControl.instance.GetComponent<ChatManager>();
        if (chat != null)
        {
            Destroy(chat);
        }
        // With pending street dogs cancelled, the list cleared and curScene set to InitGame,
        // OnLevelWasLoaded matches GameStart, and ResetSceneDogs leaves the list empty with
        // nothing selected.
        StopAllAddDogInStreet();
        dogList.Clear();
        curScene = GameScene.InitGame;
        // The start scene is loaded directly, not through LoadingLevelControl.
        Application.LoadLevel(GetSceneName(GameScene.InitGame));
    }
    #endregion
}
