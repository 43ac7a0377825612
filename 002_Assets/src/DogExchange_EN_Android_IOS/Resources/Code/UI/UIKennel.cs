/*
 * Runs the kennel screen. The player picks a dog breed, names it, chooses its sex and then adopts
 * it, unlocks it or creates a role with it; the screen also holds the connection-waiting panels
 * and a shop with diamond, gold and ad-reward tabs. Init sets everything up in a fixed order, but
 * the dog cards are built only after a queued request for buyable-dog info succeeds and calls
 * ContinueLoadKennel. The fields cur_dog, ISCurDogNeedUnLock and Isbuyingdog carry the current
 * selection between card clicks, taps on the 3D pet, the confirmation notes and the server
 * callbacks. GameData.instance.choosedog decides whether confirming creates a role or buys a dog.
 */
using UnityEngine;
using System.Collections;
using protocol;
using System.Collections.Generic;
using System;
using System.Linq;

/// <summary>
/// Reached through the static instance property; server responses and other screens call its public
/// methods.
/// </summary>
public class UIKennel : UIBase
{
    private GameObject go;
    private Camera EZGUI_Camera;
    /// <summary>
    /// 1 for Boy and 2 for Girl, as set by SelectDogSex; it defaults to 2 in
    /// LoadingChooseDogsWindow and ResetAdoptPet.
    /// </summary>
    private byte Dog_Sex;
    private SpriteText PlayerGoldText;
    private SpriteText PlayerDiamondText;
    private UIButton Charm_Icon;
    private UITextField InputPetsName;
    private UIBase.Panel BuyDogWindow;
    private UIRadioBtn boydog;
    private UIRadioBtn girldog;
    private UIButton TutorialArrow;
    /// <summary>
    /// Indexes both dog_list and dogs_isload. LoadingChooseDogsWindow sets it to Small_State.
    /// </summary>
    private DOGS_STATE dogs_state;
    private UnityEngine.Object dogs_bg;
    /// <summary>
    /// Latch that stops SelectDogsOkFunction from opening a second note. Only
    /// ShowHideChooseDogsWindow(true) clears it, which happens when the choose window reopens.
    /// </summary>
    private bool Isbuyingdog;
    private UIBase.Panel ChooseDogsWindow;
    private UIScrollList dogs_list;
    /// <summary>
    /// Pointer position recorded while the button is held; isRayColDogs casts its ray from here
    /// after release.
    /// </summary>
    private Vector3 lastMousePosi;
    private UIBase.Panel UNLockBuyDog_Window;
    private GameObject UnLock_Bg;
    private GameObject Adopt_Bg;
    private SpriteText UnLockCostCashNum;
    /// <summary>
    /// True when the selected card was reached through its lock button. SelectDogsOkFunction then
    /// goes to the unlock flow instead of the adopt flow.
    /// </summary>
    private bool ISCurDogNeedUnLock;
    private UIBase.Panel ChangeSceneWindow;
    private UIBase.Panel ConectingWaitingWindow;
    private UIBase.Panel ConnectProtectWindow;
    private SpriteText ExcptionWindowErrText;
    /// <summary>
    /// Tracks whether the waiting panel is open so that repeated open or close calls do nothing.
    /// </summary>
    private bool ConectFlag;
    /// <summary>
    /// True while the protect panel is open, so closing the waiting panel also closes it.
    /// </summary>
    private bool ConnectProtectFlag;
    private GameObject UI_loadingroll;
    private UIBase.Panel ShopWindow;
    private GameObject ShopItemEmpty;
    private UnityEngine.Object shopitembox;
    private UnityEngine.Object lockBtn;
    private UnityEngine.Object Diamond_Item;
    private UnityEngine.Object Gold_Item;
    private UnityEngine.Object FreeStrength_Item;
    private UnityEngine.Object empty_item;
    private UIScrollList shopitem_list;
    private UIListItemContainer shop_mover;
    private UIPanel Protect_Window;
    private UIPanel SpecialRightWidow;
    private SpriteText VipRightText;
    private SpriteText VipRightTitle;
    private SpriteText MemberRightText;
    private SpriteText MemberRightTitle;
    private SpriteText AdScoreNumTxt;
    /// <summary>
    /// DogItemID of the selected breed and the key used with DogsInfoConfig.DogDict.
    /// LoadingChooseDogsWindow replaces the initial -1 with 10001 before any lookup.
    /// </summary>
    private int cur_dog = -1;

    private static UIKennel sInstance = null;

    /// <summary>
    /// Lazily finds the component on the "UI Container" object; returns null if that object is not
    /// in the scene. Hides UIBase.instance through "new".
    /// </summary>
    public static new UIKennel instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("UI Container");
                if (go != null)
                {
                    sInstance = go.GetComponent<UIKennel>();
                }
            }
            return sInstance;
        }
    }

    /// <summary>
    /// ShowTextInit must run before LoadUNLOCKBuyDog, because it finds "UNLock_BG" with
    /// GameObject.Find, which does not return inactive objects, and LoadUNLOCKBuyDog deactivates
    /// that object.
    /// </summary>
    public override void Init()
    {

        if (sInstance == null)
        {
            // Sets the singleton to this component so the instance property does not have to
            // search by name.
            sInstance = this.gameObject.GetComponent<UIKennel>();
        }
        base.Init();
        ShowTextInit();
        LoadingChooseDogsWindow();
        LoadingChangeSceneWindow();
        LoadConectWaiting();
        LoadUNLOCKBuyDog();
        LoadDiamondShopAndShop();
        ReFreshAdScoreShowInit();
    }

    /// <summary>
    /// A release over the 3D pet, when no UI element took the pointer, acts like the OK button. The
    /// arrow animation and the camera-reset poll run every frame.
    /// </summary>
    private void Update()
    {

        // Because this is an if/else-if chain, lastMousePosi is not refreshed on a qualifying
        // release frame, so the ray uses the last position recorded while held.
        if (GameInput.GetMouseButtonUp(0) && isRayColDogs() && !UIManager.instance.DidAnyPointerHitUI())
        {
            // Requires cur_dog to be a key in DogDict. A dog whose BuyFlag is false only produces
            // the limit message.
            if (DogsInfoConfig.instance.DogDict[cur_dog].BuyFlag)
            {
                SelectDogsOkFunction();
            }
            else
            {
                if(MyExceptionManager.instance != null)
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BUY_DOG_LIMIT);
            }
        }
        else if (GameInput.GetMouseButton(0))
        {
            lastMousePosi = GameInput.mousePosition;
        }
        // isarrowshow is toggled only through OPCloseArrowEffect.
        if (isarrowshow)
        {
            UpdataArrow();
        }
        // Starts the WFRC coroutine once a newly spawned dog model has finished initialising.
        WaiteForReSetCamrea();
    }

    /// <summary>
    /// Fills the four static labels with localized text from DogsGameDefines.
    /// </summary>
    private void ShowTextInit()
    {
        GameObject.Find("DogsNameLabel_BG").GetComponent<SpriteText>().Text = DogsGameDefines.DogsNameShowText;
        GameObject.Find("DogsgenderLabel_BG").GetComponent<SpriteText>().Text = DogsGameDefines.DogsGenderShowText;
        GameObject.Find("Adopt_BG").GetComponent<SpriteText>().Text = DogsGameDefines.AdoptBtnShowText;
        GameObject.Find("UNLock_BG").GetComponent<SpriteText>().Text = DogsGameDefines.UnLockBtnShowText;
    }

    /// <summary>
    /// Closes the choose window and shows the welcome content. HideFirstWelcomeClick reverses this.
    /// </summary>
    private void ShowFirstWelcomeNote()
    {
        ShowHideChooseDogsWindow(false);
        BaseUIContent.SelectOne("FirstWelcome", DogsGameDefines.FirstWelcomeNote);
    }

    /// <summary>
    /// Hides whatever content was shown last, shows the selected dog's details, reopens the choose
    /// window and prompts the player to pick a dog.
    /// </summary>
    public void HideFirstWelcomeClick(UIButton btn)
    {
        BaseUIContent.LastUIContent.Hide();
        ShowCurDogCharm(cur_dog);
        ShowChooseDog();
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChooseOneDogAdopt);
    }

    private string Dog_Name = string.Empty;
    /// <summary>
    /// Size categories used to index the cached card lists.
    /// </summary>
    private enum DOGS_STATE
    {
        Small_State = 0,
        Medium_State,
        Large_State,
        SuperL_State
    };

    /// <summary>
    /// One list of built card containers per slot of dogs_isload, so CreateDogItems can add cached
    /// cards back instead of instantiating them again.
    /// </summary>
    List<List<UIListItemContainer>> dog_list = new List<List<UIListItemContainer>>();
    bool[] dogs_isload = new bool[5];
    string cur_showname = string.Empty;
    private Color whiteblack = new Color(175 / 255f, 175 / 255f, 175 / 255f);
    private Color black = new Color(99 / 255f, 99 / 255f, 99 / 255f);
    /// <summary>
    /// Object name given to the tutorial note so ClearFirstBuyDogNote can find and destroy it.
    /// </summary>
    private string note_name = "FirstBuyDogNote";

    /// <summary>
    /// Builds a tutorial label under the UI root at (300, 200), with a hold button 90 units below
    /// it that opens the exchange window. It also labels the exchange window's own button and wires
    /// it to EChangeWindowServer. EZGUI buttons call their target method by the name in
    /// methodToInvoke, so renaming ShowExChangeWindow or EChangeWindowServer breaks this wiring.
    /// </summary>
    private void ShowBuyDogNote(string str)
    {
        string url = "New Prefab/MainHouseUI/TutorialWord";
        Vector3 post = new Vector3(300, 200, 0f);

        GameObject note = HelperTool.NewGameObject(url);
        note.name = note_name;
        note.GetComponent<SpriteText>().Text = str;
        // Parents the note under the singleton's transform rather than this.transform; these are
        // the same object when instance resolves to this component.
        note.transform.parent = instance.transform;
        note.transform.localPosition = post;
        GameObject exchangedog = HelperTool.NewGameObject("UI/Button/HoldButton");
        exchangedog.name = "ExchangeDog";
        exchangedog.transform.parent = note.transform;
        exchangedog.transform.localPosition = new Vector3(0, -90, 0);
        // The button prefab's caption is optional; if it has no SpriteText child, the caption is
        // left as it is.
        SpriteText DogGetText = exchangedog.GetComponentInChildren<SpriteText>();
        if (DogGetText != null)
        {
            DogGetText.text = DogsGameDefines.EXCHANGEDOG;
        }
        UIButton exchageDogBtn = exchangedog.GetComponent<UIButton>();
        exchageDogBtn.scriptWithMethodToInvoke = (MonoBehaviour)this;
        exchageDogBtn.methodToInvoke = "ShowExChangeWindow";

        GameObject.Find("ExchangeDogBtnTxt").GetComponent<SpriteText>().Text = DogsGameDefines.EXCHANGEDOG;
        GameObject.Find("ExChangeTxtContex").GetComponent<SpriteText>().Text = DogsGameDefines.EXCHANGEDOGCODE;

        UIButton ExcaExcBtn = GameObject.Find("ExchangeDogBtn").GetComponent<UIButton>();
        ExcaExcBtn.scriptWithMethodToInvoke = this;
        ExcaExcBtn.methodToInvoke = "EChangeWindowServer";
    }

    /// <summary>
    /// Does nothing if the note was never created or was already destroyed.
    /// </summary>
    private void ClearFirstBuyDogNote()
    {
        GameObject note = GameObject.Find(note_name);
        if (note != null)
        {
            UnityEngine.Object.Destroy(note);
        }
    }

    /// <summary>
    /// Sends the typed exchange code to the server unchanged, including an empty string.
    /// </summary>
    public void EChangeWindowServer()
    {
        string ChangeCode = GameObject.Find("ExchangeCodeTextField").GetComponent<UITextField>().Text;
        NetControl.instance.netbase.ExchangeBabyDog(ChangeCode);

    }

    /// <summary>
    /// The title, radio buttons and current window must be set before L2WindowShow, which presents
    /// whatever CurShowWindow points to.
    /// </summary>
    public void ShowExChangeWindow(UIButton button)
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.ExchangeTitile;
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.CurShowWindow = GameObject.Find("ExchangeDogDetail Window").GetComponent<UIPanel>();
        UIL2TypeWindow.instance.L2WindowShow();
    }

    /// <summary>
    /// Per-frame offset applied to the tutorial arrow by UpdataArrow.
    /// </summary>
    Vector3 DeltaPos = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Changes visibility only when the requested state differs from isarrowshow, so repeated calls
    /// do nothing.
    /// </summary>
    private void OPCloseArrowEffect(bool isshow)
    {
        if (isshow)
        {
            if (isarrowshow) return;
            isarrowshow = true;
            TutorialArrow.Hide(false);

        }
        else
        {
            if (!isarrowshow) return;
            isarrowshow = false;
            TutorialArrow.Hide(true);
        }

    }
    /// <summary>
    /// Moves the arrow along its own rotated left axis by cal_pos_num × 0.01 units each frame. The
    /// counter goes 0, 5 … 100, then resets to -105 and gets +5, so the next value used is -100,
    /// and it climbs again to 100. Each cycle from -100 to 100 takes 41 frames and its offsets sum
    /// to zero, so the arrow swings back and forth without drifting.
    /// </summary>
    private void UpdataArrow()
    {
        DeltaPos = cal_pos_num * 0.01f * (TutorialArrow.transform.rotation * Vector3.left);
        if (cal_pos_num >= 100)
        {
            cal_pos_num = -105;
        }
        cal_pos_num += 5;
        TutorialArrow.transform.localPosition += DeltaPos;
    }

    /// <summary>
    /// Server callback for a dog purchase. State 0 means success: the placeholder dog added with ID
    /// 0 gets the real ID, its control object is renamed, its avatar is refreshed and it becomes
    /// the selected pet. Any other state removes the placeholder. Both paths then load the house
    /// scene.
    /// </summary>
    public void BuyDogSuccee(int dog_id, string get_time, byte state)
    {
        if (state == 0)
        {
            foreach (newGameMain.SceneDogs dogs in newGameMain.instance.dogList)
            {
                // Only scene dogs still holding the placeholder ID 0 are updated; dogs that
                // already have an ID are skipped.
                if (dogs.dog_ID != 0)
                    continue;
                dogs.dog_ID = dog_id;
                // Produces names such as "PetControl_<UserID>_<dogID>". isRayColDogs relies on the
                // "PetControl" prefix to detect taps on the pet.
                dogs.petControl.name = "PetControl_" + GameData.instance.RoleInfo.UserID.ToString() + "_" + dog_id.ToString();
                AllPetManager manager = dogs.petModel.GetComponent<AllPetManager>();
                manager.dog_id = dog_id;
                manager.dog_itemid = dogs.dogItemID;
                manager.alteravatar.DogInfoReSet(dog_id, dogs.dogItemID);
                // The pet's scale is derived from the acquisition time string the server sent.
                manager.alteravatar.SetPetScale(get_time);
            }
            newGameMain.instance.SetSelectPet(dog_id, GameData.instance.RoleInfo.UserID);
            GameData.instance.choosedog = true;
        }
        else
        {
            newGameMain.instance.RemoveDogInScene(0, GameData.instance.RoleInfo.UserID);
            GameData.instance.choosedog = false;
        }


        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
    }

    /// <summary>
    /// Queues a one-message note with the server's error text.
    /// </summary>
    public void BuyDogFail(string ErrorMsg)
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = ErrorMsg;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    #region 选狗
    /// <summary>
    /// Finds the choose-window controls, hooks the name field and sex radios, and wires the three
    /// buttons. It then prepares five empty card caches, spawns breed 10001 as a placeholder dog
    /// with ID 0, and queues the buyable-dog request. The cards themselves are not built here.
    /// </summary>
    private void LoadingChooseDogsWindow()
    {
        Isbuyingdog = false;
        cur_dog = -1;
        Dog_Sex = 2;
        EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
        InputPetsName = GameObject.Find("InputDogName").GetComponent<UITextField>();
        // -1 in the field's Data means it holds no user-entered name yet; OnFouceText clears the
        // text when it sees this value.
        InputPetsName.Data = -1;
        InputPetsName.SetFocusDelegate(OnFouceText);
        InputPetsName.SetLoseFocusDelegate(LoseFouseText);
        InputPetsName.AddValidationDelegate(WhileInputDogName);

        TutorialArrow = GameObject.Find("TutorialArrow").GetComponent<UIButton>();
        curcolor = new Color(1f, 1f, 1f);

        PlayerGoldText = GameObject.Find("PlayerGoldText").GetComponent<SpriteText>();
        PlayerDiamondText = GameObject.Find("PlayerDiamondText").GetComponent<SpriteText>();
        ChooseDogsWindow = FindPanel("ChooseDogs Window");
        BuyDogWindow = FindPanel("BuyDog Window");
        boydog = GameObject.Find("Boy").GetComponent<UIRadioBtn>();
        girldog = GameObject.Find("Girl").GetComponent<UIRadioBtn>();
        boydog.SetValueChangedDelegate(SelectDogSex);
        girldog.SetValueChangedDelegate(SelectDogSex);

        SetButtonMedthod("ChooseDogs Window", "SelectDogsOK Btn", "SelectDogsOKClick");
        SetButtonMedthod("BuyDog Window", "BuyConfirm", "BuyDogConfirm");
        SetButtonMedthod("BuyDog Window", "BuyCancel", "BuyDogCancel");
        dogs_state = DOGS_STATE.Small_State;
        dog_list.Clear();
        // Five lists, to match the five flags in dogs_isload.
        for (int i = 0; i < 5; i++)
        {
            List<UIListItemContainer> list = new List<UIListItemContainer>();
            dog_list.Add(list);
        }

        dogs_bg = Resources.Load("New Prefab/LittleSquareItem/Dog_BG");
        go = GameObject.Find("Dogs_List");
        dogs_list = go.GetComponent<UIScrollList>();
        UIAdaption();
        // Breed 10001 is shown as the default until the player picks another; CreateDogItems
        // preselects its card's radio.
        cur_dog = 10001;
        // Placeholder ID 0 is what BuyDogSuccee and ChooseDogFunction later replace or remove.
        newGameMain.instance.AddDogInScene(cur_dog, 0, GameData.instance.RoleInfo.UserID);
        newGameMain.instance.SetSelectPet(0, GameData.instance.RoleInfo.UserID);

        // The request runs through MyRequestChecker, which drives the GetDogCanBuyListInfo
        // iterator.
        MyRequestChecker.AddOneRequest(GetDogCanBuyListInfo);
    }

    /// <summary>
    /// Runs only after the buyable-dog data has arrived. When choosedog is set it shows the welcome
    /// note and collapses the Player Window to zero scale; otherwise it shows the default dog's
    /// details, refreshes player info and prompts for a choice.
    /// </summary>
    private void ContinueLoadKennel()
    {
        CreateDogItems();

        if (GameData.instance.choosedog)
        {
            ShowFirstWelcomeNote();
            GameObject.Find("Player Window").transform.localScale = new Vector3(0f, 0f, 0f);

        }
        else
        {
            ShowCurDogCharm(cur_dog);
            InfoExChange.instance.SetPlayerInfo();
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ChooseOneDogAdopt);
        }
    }

    /// <summary>
    /// Sends the request, then yields false to hand control back to the checker. On resumption,
    /// only a successful reply with data stores the buy info and continues loading; otherwise no
    /// cards are built through this path. isFirstRecharge is set whatever the outcome.
    /// </summary>
    private IEnumerable<bool> GetDogCanBuyListInfo(MyRequestChecker check)
    {
        NetControl.instance.netbase.GetDogCanBuyListInfo();

        yield return false;

        DogsGameDefines.isFirstRecharge = true;

        if (check.IsSucess && check.ReData != null)
        {
            PtIntKeyValueList list=check.ReData as PtIntKeyValueList;
            DogsInfoConfig.instance.SetDogBuyInfo(list);
            ContinueLoadKennel();
        }

        yield return true;
    }

    /// <summary>
    /// "number" is the distance in world units from the EZGUI camera's centre to the screen's left
    /// edge, which is half the visible width. For example, with the camera at x = 0 and the left
    /// edge at -480, number is 480: the centre bar becomes 960 wide, the OK button sits at x = 405
    /// and the list's viewable width is 934.
    /// </summary>
    private void UIAdaption()
    {
        int number = (int)(EZGUI_Camera.transform.position.x - EZGUI_Camera.ScreenToWorldPoint(new Vector3(0, 0, 0)).x);
        Transform chooseDogsBG = ChooseDogsWindow.transform.Find("ChooseDogs BG");            // all children of Panel
        UIButton chooseDogsCenter = (UIButton)chooseDogsBG.Find("ChooseDogs Center").GetComponent<UIButton>();
        chooseDogsCenter.width = number * 2;    // set to maximum allowed width.
        Transform selectDogsOKBtn = ChooseDogsWindow.transform.Find("SelectDogsOK Btn");
        Vector3 selectDogsOKbtnPos = selectDogsOKBtn.localPosition;
        selectDogsOKbtnPos.x = number - 75;
        selectDogsOKBtn.localPosition = selectDogsOKbtnPos;
        dogs_list.viewableArea.x = number * 2 - 26;
        dogs_list.UpdateCamera();
    }

    /// <summary>
    /// Gets an apply ID from LoadPhotoManager and asks it to load the role's icon into the
    /// PlayerImage sprite at 89×89, with the given gender passed along.
    /// </summary>
    public void SetPlayerImage(string player_photo, byte gender)
    {
        int apply_id = LoadPhotoManager.instance.GetApplyEnumeratorID();
        List<SimpleSprite> wallswitch = new List<SimpleSprite>();
        wallswitch.Add(GameObject.Find("PlayerImage").GetComponent<SimpleSprite>());
        LoadPhotoManager.instance.ApplyPhoto(apply_id, GameData.instance.RoleInfo.Icon, wallswitch, 89, 89, gender);
    }

    /// <summary>
    /// Switches IME composition on so non-Latin names can be typed. A field still marked -1 is
    /// emptied on focus.
    /// </summary>
    public void OnFouceText(UITextField tf)
    {
        Input.imeCompositionMode = IMECompositionMode.On;
        if ((int)tf.Data == -1)
        {
            tf.Data = -1;
            tf.Text = string.Empty;
        }
    }
    /// <summary>
    /// IME goes off on blur. An empty field is marked -1 again, so the next focus treats it as
    /// untouched.
    /// </summary>
    public void LoseFouseText(UITextField tf)
    {
        Input.imeCompositionMode = IMECompositionMode.Off;
        if (tf.Text.Length == 0)
        {
            tf.Data = -1;
        }
    }
    /// <summary>
    /// Validation delegate run on each edit. Non-empty input is passed through CheckSpechars, and
    /// typing hides the tutorial arrow. The result is cut to 12 characters, so a 15-character entry
    /// keeps its first 12.
    /// </summary>
    private string WhileInputDogName(UITextField tf, string str)
    {
        if (str.Length > 0)
        {
            str = DataAnalysis.CheckSpechars(str);
            OPCloseArrowEffect(false);
        }

        if (str.Length > 12)
        {
            str = str.Remove(12);
        }

        return str;
    }


    /// <summary>
    /// Restores the adopt form's defaults: Girl selected, name field marked untouched, Dog_Sex 2.
    /// </summary>
    private void ResetAdoptPet()
    {
        girldog.Value = true;
        InputPetsName.Data = -1;
        Dog_Sex = 2;
    }
    /// <summary>
    /// Matches by object name, so only objects named "Boy" or "Girl" change Dog_Sex; anything else
    /// leaves it unchanged.
    /// </summary>
    public void SelectDogSex(IUIObject obj)
    {
        UIRadioBtn Sex = (UIRadioBtn)obj;
        if (Sex.name == "Boy")
        {
            Dog_Sex = 1;
        }
        else if (Sex.name == "Girl")
        {
            Dog_Sex = 2;
        }
    }

    /// <summary>
    /// Confirm handler of the adopt note. An empty name falls back to the breed's Describe text.
    /// The choose window reopens, clearing Isbuyingdog, before the request goes out.
    /// </summary>
    public void BuyDogConfirm()
    {
        Dog_Name = GameObject.Find("InputDogName").GetComponent<UITextField>().Text;
        if (Dog_Name.Length < 1)
        {
            Dog_Name = DogsInfoConfig.instance.DogDict[cur_dog].Describe;
        }
        ShowChooseDog();

        if (!GameData.instance.choosedog)
        {
            // BuyDog is sent only if CheckRoleAccount accepts cur_dog, with EMT_Unknown as the
            // currency type.
            if (MyExceptionManager.instance.CheckRoleAccount(cur_dog))
            {
                NetControl.instance.netbase.BuyDog(cur_dog, Dog_Name, Dog_Sex, EnumMoneyType.EMT_Unknown);
            }
        }
        else
        {
            // cur_dog is narrowed to a short here, so breed IDs must fit in 16 bits; 10001 does.
            NetControl.instance.netbase.CreateUserRole(string.Empty, 2, string.Empty, string.Empty, string.Empty, 0, (short)cur_dog, Dog_Name, Dog_Sex);
        }
    }

    /// <summary>
    /// Cancel handler of the adopt note: resets the form and reopens the choose window.
    /// </summary>
    public void BuyDogCancel()
    {
        ResetAdoptPet();
        ShowChooseDog();
    }

    /// <summary>
    /// OK-button path. It uses the same BuyFlag check as a pet tap in Update and a second click in
    /// ChooseDogsClick.
    /// </summary>
    public void SelectDogsOKClick(UIButton btn)
    {
        Debuger.Log("BugFlag:::" + DogsInfoConfig.instance.DogDict[cur_dog].BuyFlag);
        if (DogsInfoConfig.instance.DogDict[cur_dog].BuyFlag)
        {
            SelectDogsOkFunction();
        }
        else
        {
            if (MyExceptionManager.instance != null)
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BUY_DOG_LIMIT);
        }
    }

    /// <summary>
    /// Runs once per opening of the choose window because of the Isbuyingdog latch. The unlock
    /// branch shows the cost note. The adopt branch queues a two-button note that embeds the BuyDog
    /// panel and has BuyDogConfirm and BuyDogCancel as its handlers; it also clears the name field,
    /// shows the arrow and closes the choose window.
    /// </summary>
    private void SelectDogsOkFunction()
    {
        if (Isbuyingdog)
            return;
        Isbuyingdog = true;
        if (ISCurDogNeedUnLock) //UNLock Function
        {
            UnlockdogFunction();
        }
        else//Adopt Function
        {
            UINoteWindow note = new UINoteWindow();

            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(BuyDogConfirm);
            note.UINoteWindowCancelDele = new UINoteWindow.UINoteDelegate(BuyDogCancel);
            note.Cur_Show_Name = DogsGameDefines.AdoptDogShowText;
            note.Add_Panel_Name = BuyDogWindow.gameObject.name;
            note.Cancle_Btn_Name = DogsGameDefines.UINoteDefaultConcelTitile;
            note.Comfirm_Btn_Name = DogsGameDefines.UINoteDefaultComfirmTitile;
            UINoteWindow.instance.AddOneShowToNoteList(note);

            InputPetsName.Data = -1;
            InputPetsName.Text = string.Empty;
            OPCloseArrowEffect(true);

            ShowHideChooseDogsWindow(false);
        }
    }

    /// <summary>
    /// Reopens the window and restores the adopt or unlock label to match ISCurDogNeedUnLock;
    /// confirm and cancel handlers use it to return to the choice.
    /// </summary>
    public void ShowChooseDog()//显示选狗窗口
    {
        ShowHideChooseDogsWindow(true);
        UnlockOrAdoptDogFunction(ISCurDogNeedUnLock);

    }

    /// <summary>
    /// Opening also clears Isbuyingdog, which re-enables SelectDogsOkFunction.
    /// </summary>
    private void ShowHideChooseDogsWindow(bool isShow)
    {
        if (isShow)
        {
            ChooseDogsWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_OPEN);
            Isbuyingdog = false;
        }
        else
        {
            ChooseDogsWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_CLOSE);
        }
    }

    private int color_a;
    private int delta_posi;
    /// <summary>
    /// Step counter for UpdataArrow; starts at 0.
    /// </summary>
    private int cal_pos_num;
    private Color curcolor;
    private bool isarrowshow;
    /// <summary>
    /// The first call for the current dogs_state builds one card per DogsInfoConfig.DogList entry
    /// and caches it; later calls add the cached cards back to the scroll list. The price comes
    /// from GameData.DogMallList when it has the breed and from the breed config otherwise. If an
    /// exception occurs it is logged and the method returns: cards added so far stay listed and
    /// cached, and the flag is already set.
    /// </summary>
    private void CreateDogItems()
    {
        if (!dogs_isload[(int)dogs_state])
        {
            try
            {
                int dog_price;
                int dog_gold_price;
                Dictionary<int, PtCntDogMallInfo> dog_mall_list = GameData.instance.DogMallList;
                foreach (DogDataSet dog in DogsInfoConfig.instance.DogList)
                {
                    DogsInfoConfig.DogInfo dog_info = DogsInfoConfig.instance.GetDogInfo(dog.DogItemID);
                    // Reuses the go field, so after this loop it no longer refers to the Dogs_List
                    // object.
                    go = (GameObject)Instantiate(dogs_bg);
                    UIListItemContainer dog_item = go.GetComponent<UIListItemContainer>();
                    dog_item.name = dog_info.Icon;
                    dog_item.Data = dog_info.DogItemID;
                    if (dog_mall_list.ContainsKey(dog_info.DogItemID))
                    {
                        dog_price = dog_mall_list[dog_info.DogItemID].CurrCashPrice;
                        dog_gold_price = dog_mall_list[dog_info.DogItemID].CurrGoldPrice;
                    }
                    else
                    {
                        dog_price = dog_info.CashPrice;
                        dog_gold_price = dog_info.GoldPrice;
                    }

                    // Cost and currency badges are shown only when choosedog is not set; otherwise
                    // both are hidden or emptied.
                    if (!GameData.instance.choosedog)
                    {
                        UIStateToggleBtn s_stogg = HelperTool.FindChildGameObject(go, "Dog_GoldOrDiamond").GetComponent<UIStateToggleBtn>();
                        if (DogsInfoConfig.instance.DogDict[dog.DogItemID].BuyFlag)
                        {
                            // The displayed cost is cash plus gold, so a breed priced at 0 cash
                            // and 500 gold shows "500".
                            HelperTool.FindChildGameObject(go, "Dog_Cost").GetComponent<SpriteText>().Text = (dog_price + dog_gold_price).ToString();
                            s_stogg.controlIsEnabled = false;
                            // Flips the disabled toggle so that it ends in state 0 when the gold
                            // price is non-zero and leaves state 0 when the gold price is zero,
                            // selecting the badge that matches the currency.
                            if ((dog_gold_price != 0 && s_stogg.StateNum != 0) || (dog_gold_price == 0 && s_stogg.StateNum == 0))
                            {
                                s_stogg.ToggleState();
                            }
                        }
                        else
                        {
                            // Items are hidden by pushing them to z = -1000 rather than
                            // deactivating them.
                            s_stogg.gameObject.transform.localPosition = new Vector3(0f, 0f, -1000f);
                        }
                    }
                    else
                    {
                        HelperTool.FindChildGameObject(go, "Dog_GoldOrDiamond").transform.localPosition = new Vector3(0f, 0f, -1000f);
                        HelperTool.FindChildGameObject(go, "Dog_Cost").GetComponent<SpriteText>().Text = string.Empty;
                    }

                    // Preselects the card of the current dog, which is 10001 on first load.
                    if (dog_info.DogItemID == cur_dog)
                    {
                        HelperTool.FindChildGameObject(go, "Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;
                    }

                    //品种魅力
                    HelperTool.FindChildGameObject(go, "DogBreed").GetComponent<SpriteText>().Text = " +" + (dog_info.InitCharm + DogsGameDefines.ExtraCharmAddNum).ToString();

                    //狗图片
                    string dog_res_url = "New Prefab/dogsUI/" + dog_info.Icon;
                    // A breed without a picture prefab gets a card with no image; this is not an
                    // error.
                    UnityEngine.Object dog_obj = Resources.Load(dog_res_url);
                    if (dog_obj != null)
                    {
                        GameObject dog_go = (GameObject)Instantiate(dog_obj);
                        dog_go.transform.parent = go.transform;
                        dog_go.transform.localPosition = new Vector3(0, 20, -9);
                    }


                    // The card background carries the breed ID in Data, and ChooseDogsClick reads
                    // it from there.
                    UIButton dog_bg = HelperTool.FindChildGameObject(go, "Dog_Bg").GetComponent<UIButton>();
                    dog_bg.Data = dog_info.DogItemID;
                    dog_bg.scriptWithMethodToInvoke = (MonoBehaviour)this;
                    dog_bg.methodToInvoke = "ChooseDogsClick";

                    UIButton lockBtn = HelperTool.FindChildGameObject(go, "LockBtn").GetComponent<UIButton>();
                    bool ISNOTUNLOCK;
                    if (!GameData.instance.choosedog)
                    {
                        // When choosedog is not set, a breed counts as unlocked if the role's
                        // level is high enough or its ID is in the role's UnlockDogs list;
                        // otherwise only the level counts.
                        ISNOTUNLOCK = (dog_info.NeedRoleLevel > GameData.instance.RoleInfo.Level) && (!GameData.instance.RoleSelfInfo.UnlockDogs.Contains(dog_info.DogItemID.ToString()));
                    }
                    else
                    {
                        ISNOTUNLOCK = dog_info.NeedRoleLevel > GameData.instance.RoleInfo.Level;
                    }

                    if (ISNOTUNLOCK)
                    {
                        lockBtn.Data = dog_info.DogItemID;

                        lockBtn.scriptWithMethodToInvoke = (MonoBehaviour)this;
                        lockBtn.methodToInvoke = "UnlockDogClick";

                        // The lock button shows the required level and, when clicked, routes to
                        // UnlockDogClick with the breed ID.
                        lockBtn.Text = DogsGameDefines.Buy_Level_SHOW_Text + dog_info.NeedRoleLevel;
                    }
                    else
                    {
                        // Unlocked breeds have their lock button pushed out of view, as
                        // AfterRuqeustUnlockDogSuccess also does.
                        lockBtn.transform.localPosition = new Vector3(0f, 30f, -1000f);
                    }

                    dogs_list.AddItem(dog_item);
                    dog_list[(int)dogs_state].Add(dog_item);
                    dogs_isload[(int)dogs_state] = true;
                }
            }
            catch (Exception e)
            {
                Debuger.LogError(e.Message);
                return;
            }
        }
        else
        {
            // Cached path: puts the existing containers back without rebuilding them.
            foreach (UIListItemContainer uilist in dog_list[(int)dogs_state])
            {
                dogs_list.AddItem(uilist);
            }
        }

    }

    /// <summary>
    /// Starts at DateTime's default value, so the first click always passes the one-second check.
    /// </summary>
    DateTime chooseDogsTimer;
    int currentChooseID = -1;

    /// <summary>
    /// Clicks accepted less than a second apart skip the selection block but still reach the buy
    /// check below. A new breed is spawned and switched to adopt mode. If its radio was not yet on,
    /// the click only selects it; a further click on a selected card starts the buy flow. For
    /// example, the first click on the preselected 10001 card changes the model and goes straight
    /// on to the buy flow.
    /// </summary>
    public void ChooseDogsClick(UIButton btn)
    {
        TimeSpan deltaTimeSpan = GameTimeManager.instance.Local_Time - chooseDogsTimer;

        if (deltaTimeSpan.TotalSeconds > 1.0)
        {
            chooseDogsTimer = GameTimeManager.instance.Local_Time;

            // cur_dog takes the card's ID before the comparison, even when the click turns out to
            // be for the same breed.
            cur_dog = (int)btn.Data;
            if (currentChooseID != cur_dog)
            {
                currentChooseID = cur_dog;
                ISCurDogNeedUnLock = false;
                ChooseDogFunction();

                UnlockOrAdoptDogFunction(ISCurDogNeedUnLock);

                if (!CheckIfSelect(btn))
                    return;
            }
        }


        bool isselect = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value;
        if (isselect)
        {
            Debuger.Log("BugFlag:::" + DogsInfoConfig.instance.DogDict[cur_dog].BuyFlag);
            if (DogsInfoConfig.instance.DogDict[cur_dog].BuyFlag)
            {
                SelectDogsOkFunction();
            }
            else
            {
                if (MyExceptionManager.instance != null)
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BUY_DOG_LIMIT);
            }
        }
    }

    /// <summary>
    /// Same click handling as ChooseDogsClick, but it sets unlock mode and skips the BuyFlag check
    /// before SelectDogsOkFunction.
    /// </summary>
    public void UnlockDogClick(UIButton btn)
    {
        TimeSpan deltaTimeSpan = GameTimeManager.instance.Local_Time - chooseDogsTimer;

        if (deltaTimeSpan.TotalSeconds > 1.0)
        {
            chooseDogsTimer = GameTimeManager.instance.Local_Time;

            cur_dog = (int)btn.Data;
            if (currentChooseID != cur_dog)
            {
                currentChooseID = cur_dog;
                ISCurDogNeedUnLock = true;
                ChooseDogFunction();
                UnlockOrAdoptDogFunction(ISCurDogNeedUnLock);

                if (!CheckIfSelect(btn))
                    return;
            }
        }

        bool isselect = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value;
        if (isselect)
        {
            SelectDogsOkFunction();
        }
    }
    /// <summary>
    /// Set by ChooseDogFunction and consumed by WaiteForReSetCamrea, so WFRC starts once per breed
    /// change.
    /// </summary>
    bool StartCheckResetFlag = false;
    /// <summary>
    /// Stops any pending WFRC before replacing the placeholder dog with the chosen breed, and parks
    /// the new model at -1000 on each axis until it is ready. The coroutine is stopped by its name
    /// string, which in Unity only works because it was also started by name.
    /// </summary>
    private void ChooseDogFunction()
    {

        this.StopCoroutine("WFRC");

        newGameMain.instance.RemoveDogInScene(0, GameData.instance.RoleInfo.UserID);
        newGameMain.instance.AddDogInScene(cur_dog, 0, GameData.instance.RoleInfo.UserID);
        newGameMain.instance.SetSelectPet(0, GameData.instance.RoleInfo.UserID);

        newGameMain.instance.selectPetControl.transform.position = new Vector3(-1000f, -1000f, -1000f);
        StartCheckResetFlag = true;
    }
    /// <summary>
    /// Called from Update. It starts WFRC once the new model's manager reports that initialisation
    /// is not in progress.
    /// </summary>
    private void WaiteForReSetCamrea()
    {

        if (StartCheckResetFlag&&!newGameMain.instance.selectDogManager.INIT_FLAG)
        {
            StartCheckResetFlag = false;
            this.StartCoroutine("WFRC");
        }
    }

    /// <summary>
    /// Waits frame by frame while the model manager is initialising, then moves the pet and its
    /// shadow back to the origin and resets the camera for a dog change.
    /// </summary>
    IEnumerator WFRC()
    {
        while (newGameMain.instance.selectDogManager.INIT_FLAG)
        {
            yield return 1;
        }
        newGameMain.instance.selectPetControl.transform.position = Vector3.zero;
        newGameMain.instance.selectDogManager.mShadowTransform.position = Vector3.zero;
        DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.ChangeDog_State);
        DogsCameraContorl.instance.CameraInfoReset();
    }


    /// <summary>
    /// Shows exactly one of the two action labels and keeps ISCurDogNeedUnLock consistent with the
    /// one shown.
    /// </summary>
    private void UnlockOrAdoptDogFunction(bool islock)
    {
        if (islock)
        {

            ISCurDogNeedUnLock = true;
            Adopt_Bg.SetActiveRecursively(false);
            UnLock_Bg.SetActiveRecursively(true);
        }
        else
        {
            ISCurDogNeedUnLock = false;
            UnLock_Bg.SetActiveRecursively(false);
            Adopt_Bg.SetActiveRecursively(true);
        }
    }
    /// <summary>
    /// Returns true if the card's radio is already on. Otherwise it turns the radio on, shows that
    /// breed's details and returns false, so the calling click only selects.
    /// </summary>
    private bool CheckIfSelect(UIButton btn)
    {
        bool isselect = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value;
        if (isselect)
        {
            return true;
        }
        else
        {
            HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "Dog_Bg_Inner").GetComponent<UIRadioBtn>().Value = true;
            ShowCurDogCharm((int)btn.Data);
            return false;
        }
    }

    /// <summary>
    /// The parameter shadows the cur_dog field; details are shown for the ID passed in.
    /// </summary>
    private void ShowCurDogCharm(int cur_dog)
    {
        MyExceptionManager.instance.NoteBuyItemDetail(cur_dog);
    }

    #endregion

    #region 解锁
    /// <summary>
    /// Returns false when ClickRayDis is zero or less. Otherwise it casts from the main camera
    /// through lastMousePosi up to that distance and reports a hit on any object whose name starts
    /// with "PetControl" and is at least 14 characters long, such as "PetControl_7_10001".
    /// </summary>
    private bool isRayColDogs()
    {
        if (newGameMain.instance.ClickRayDis <= 0)
            return false;

        RaycastHit[] hit = Physics.RaycastAll(UnityEngine.Camera.main.ScreenPointToRay(lastMousePosi), newGameMain.instance.ClickRayDis);
	string hit_name=string.Empty;
        foreach (RaycastHit curhit in hit)
        {
            hit_name = curhit.transform.gameObject.name;
            if (hit_name.Length >= 14 && hit_name.Substring(0, 10) == "PetControl")
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Looks up both action labels while they are still active, then deactivates the unlock label
    /// so adopt is the default.
    /// </summary>
    private void LoadUNLOCKBuyDog()
    {
        ISCurDogNeedUnLock = false;
        UNLockBuyDog_Window = FindPanel("UNLockBuyDog Window");
        SetButtonMedthod("UNLockBuyDog Window", "UNLockBuyDogCannelBtn", "UnLockDogWindowCancleClick");
        SetButtonMedthod("UNLockBuyDog Window", "UNLockBuyDogOKBtn", "UnLockDogWindowOKClick");

        UnLock_Bg = GameObject.Find("UNLock_BG");
        Adopt_Bg = GameObject.Find("Adopt_BG");
        UnLock_Bg.SetActiveRecursively(false);
    }

    /// <summary>
    /// Queues a two-button note showing the unlock price with a diamond icon. Confirm goes to
    /// RequestUnLockBuyDog and cancel goes back to ShowChooseDog; the choose window closes
    /// meanwhile.
    /// </summary>
    private void UnlockdogFunction()
    {
        UINoteWindow note = new UINoteWindow();
        DogsInfoConfig.DogInfo dog_info = DogsInfoConfig.instance.GetDogInfo(cur_dog);

        note.note1 = DogsGameDefines.UNLockDogShowText + dog_info.UnlockNeedCash;
        note.IsDiamondIconShow = true;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(RequestUnLockBuyDog);
        note.UINoteWindowCancelDele = new UINoteWindow.UINoteDelegate(ShowChooseDog);
        UINoteWindow.instance.AddOneShowToNoteList(note);
        ShowHideChooseDogsWindow(false);
    }

    /// <summary>
    /// Reopens the choose window first, clearing Isbuyingdog. When choosedog is set it shows the
    /// not-enough-diamonds info and sends nothing. Otherwise the unlock request goes out only if
    /// CheckUnLockAcoount accepts the breed.
    /// </summary>
    private void RequestUnLockBuyDog()
    {
        ShowChooseDog();
        if (GameData.instance.choosedog)//第二只狗购买判断钻石是否足够
        {
            MyExceptionManager.instance.ExceptWindowShow(DogsGameDefines.BuyDogNoDiamond_INFO);
            return;
        }
        if (MyExceptionManager.instance.CheckUnLockAcoount(cur_dog))
        {
            NetControl.instance.netbase.UnlockBuyDogs(cur_dog);
        }
    }

    /// <summary>
    /// Server callback after an unlock. It switches the label back to adopt and hides the lock
    /// button on every list item whose Data equals cur_dog.
    /// </summary>
    public void AfterRuqeustUnlockDogSuccess()
    {
        UnlockOrAdoptDogFunction(false);
        IUIObject dog_item;
        for (int i = 0; i < dogs_list.Count; i++)
        {
            dog_item = dogs_list.GetItem(i);
            if ((int)dog_item.Data == cur_dog)
            {
                UIButton lockBtn = HelperTool.FindChildGameObject(dog_item.gameObject, "LockBtn").GetComponent<UIButton>();
                lockBtn.transform.localPosition = new Vector3(0f, 30f, -1000f);
            }
        }

    }
    #endregion

    /// <summary>
    /// When choosedog is set the change-scene panel is closed; otherwise its home button is wired
    /// to GoHomeFunction.
    /// </summary>
    private void LoadingChangeSceneWindow()
    {
        ChangeSceneWindow = FindPanel("ChangeScene Window");
        if (GameData.instance.choosedog)
        {
            ChangeSceneWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_CLOSE);
        }
        else
        {
            SetButtonMedthod("ChangeScene Window", "GoHomeBtn", "GoHomeFunction");
        }
    }

    /// <summary>
    /// Clears choosedog before loading the house scene.
    /// </summary>
    public void GoHomeFunction(UIButton btn)
    {
        GameData.instance.choosedog = false;

        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
    }


    #region wating coneting
    /// <summary>
    /// Both flags start false, which matches the panels being closed.
    /// </summary>
    private void LoadConectWaiting()
    {
        ConectFlag = false;
        ConnectProtectFlag = false;
        ConectingWaitingWindow = FindPanel("WaitConectingWindow");
        ConnectProtectWindow = FindPanel("ConnectProtect Window");
        UI_loadingroll = GameObject.Find("UI_loadingroll");
    }
    /// <summary>
    /// Called with no arguments, it closes the panel. Opening can also raise the protect panel.
    /// Closing hides the spinner and closes the protect panel if it is open.
    /// </summary>
    public void OPCloseConectingWaiting(bool isshow = false, bool isnneedprotect = false)
    {

        if (isshow)
        {
            if (ConectFlag) return;

            ConectFlag = isshow;
            ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_OPEN);
            if (isnneedprotect)
                ConnectProtectWindowShow(true);
            UI_loadingroll.gameObject.SetActiveRecursively(true);
        }
        else
        {
            if (!ConectFlag) return;
            ConectFlag = isshow;
            ConectingWaitingWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_CLOSE);
            UI_loadingroll.gameObject.SetActiveRecursively(false);
            if (ConnectProtectFlag)
            {
                ConnectProtectWindowShow(false);
            }
        }
    }

    /// <summary>
    /// Keeps ConnectProtectFlag in step with the protect panel's transition.
    /// </summary>
    public void ConnectProtectWindowShow(bool isshow)
    {
        if (isshow)
        {
            ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_OPEN);
            ConnectProtectFlag = true;
        }
        else
        {
            ConnectProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_CLOSE);
            ConnectProtectFlag = false;
        }
    }
    #endregion
	
	#region DiamondShop & Shop
	/// <summary>
	/// Loads the shop item prefabs, finds the list and its page template, hides the pointer toggle,
	/// opens the diamond shop panel and fills the rights texts. It then labels and wires the Tapjoy
	/// button and starts polling for MyExceptionManager.
	/// </summary>
	private void LoadDiamondShopAndShop()
	{
        ShopWindow = FindPanel("Shop Window");

        Protect_Window = GameObject.Find("Protect Window").GetComponent<UIPanel>();
		
		Gold_Item = Resources.Load("New Prefab/LittleSquareItem/Gold_Item");
		Diamond_Item = Resources.Load("New Prefab/LittleSquareItem/Diamond_Item_En");
		empty_item = Resources.Load("New Prefab/LittleSquareItem/EmptyItem");
		FreeStrength_Item = Resources.Load("New Prefab/LittleSquareItem/FreeStrength_Item");
		shopitem_list=GameObject.Find("ShopItem_List").GetComponent<UIScrollList>();
		shop_mover=GameObject.Find("ShopList_Mover").GetComponent<UIListItemContainer>();
		
		GameObject ss_toggle=GameObject.Find("ShopsPointers");
		UIStateToggleBtn ss_togglebtn =ss_toggle.GetComponent<UIStateToggleBtn>();
		ss_togglebtn.Hide(true);
		
		UIPanel DiamondShopWindow=GameObject.Find("DiamondShopWindow").GetComponent<UIPanel>();
		UIPanelBase BopmdshopuiPanelBase = (UIPanelBase)DiamondShopWindow;
		BopmdshopuiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_OPEN);

        SpecialRightWidow = GameObject.Find("SpecialRightWidow").GetComponent<UIPanel>();
		
		VipRightText =SpecialRightWidow.transform.FindChild("VipRightText").GetComponent<SpriteText>();
        VipRightTitle = SpecialRightWidow.transform.FindChild("VipRightTitle").GetComponent<SpriteText>();
        MemberRightText = SpecialRightWidow.transform.FindChild("MemberRightTitle").GetComponent<SpriteText>();
        MemberRightTitle = SpecialRightWidow.transform.FindChild("MemberRightText").GetComponent<SpriteText>();

        VipRightText.Text=DogsGameDefines.VipRightText;
        VipRightTitle.Text=DogsGameDefines.VipRightTitle;
        MemberRightText.Text=DogsGameDefines.MemberRightText;
        MemberRightTitle.Text=DogsGameDefines.MemberRightTitle;
        
        UIRadioBtn Cdiamod_btn=GameObject.Find("ChnDiamond_Btn").GetComponent<UIRadioBtn>();
        Cdiamod_btn.Text = DogsGameDefines.ChnDiamondShowText;

        if (LocalizationManager.LanguageSign != LocalizationManager.LanguageType.Chinese)
        {
            Cdiamod_btn.Hide(true);
        }
        LocalizationManager.SetVersionFunctionControl(Cdiamod_btn.gameObject);
        Cdiamod_btn.Hide(true);
		
		GameObject.Find("TapjoyTxt").GetComponent<SpriteText>().Text = DogsGameDefines.TAPJOY_BT_TXT;
		
		UIButton ResignPresentBtn = GameObject.Find("Label_Tapjoy").GetComponent<UIButton>();
		ResignPresentBtn.scriptWithMethodToInvoke=(MonoBehaviour)this;
		ResignPresentBtn.methodToInvoke="ShowTapJoyWindow";

         LocalizationManager.SetVersionFunctionControl(ResignPresentBtn);

        // The empty-account callbacks can be registered only after MyExceptionManager has started;
        // the coroutine waits for that.
        base.StartCoroutine(SetUpMyExceptionManager());

	}

    /// <summary>
    /// Opens or closes the protect panel that covers the screen while the shop is up.
    /// </summary>
    private void ProtectWinShowHide(bool isshow)
    {
        if (isshow)
            ((UIPanelBase)Protect_Window).StartTransition(UIPanelManager.SHOW_MODE.SHOW_OPEN);
        else
        {
            ((UIPanelBase)Protect_Window).StartTransition(UIPanelManager.SHOW_MODE.SHOW_CLOSE);
        }
    }

    /// <summary>
    /// Checks every half second until MyExceptionManager reports IsStart, then registers the
    /// handlers that open the shop when the player lacks diamonds or gold. Each retry starts a new
    /// coroutine instead of looping.
    /// </summary>
    IEnumerator SetUpMyExceptionManager()
    {
        yield return new WaitForSeconds(.5f);
        if (MyExceptionManager.instance.IsStart)
        {
            MyExceptionManager.instance.SetEmptyAccountBuyDiamondDel(EmptyAccountBuyDiamondFun);
            MyExceptionManager.instance.SetEmptyAccountBuyGoldDel(EmptyAccountBuyGoldFun);
        }
        else
        {
            base.StartCoroutine(SetUpMyExceptionManager());
        }
    }

    #region Map_Diamond
    /// <summary>
    /// The pipe-separated string lists the shop tabs in the order Diamond, Gold, Right,
    /// FreeStrength; DiamondShopRadioBtnFunction handles their changes.
    /// </summary>
    private void MapDiamondSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.MapDiamondTitile;
        UIL2TypeWindow.instance.CurShowWindow = ShopWindow.gameObject.GetComponent<UIPanel>();
        UIL2TypeWindow.instance.ColseButtonActionDele += ShopWindowCloseBtnClick;
        UIL2TypeWindow.instance.SetUpRadioButton(DiamondShopRadioBtnFunction, "ShopLabel_Diamond|ShopLabel_Gold|ShopLabel_Right|ShopLabel_FreeStrength");
        UIL2TypeWindow.instance.L2WindowShow();
    }

    /// <summary>
    /// Radio changes also fire for the button being turned off, so those are ignored. The list is
    /// cleared and rebuilt for the tab. The Right tab shows the special-rights panel and hides the
    /// list; every other tab closes that panel and shows the list.
    /// </summary>
    private void DiamondShopRadioBtnFunction(IUIObject obj)
    {
        UIRadioBtn uirb = (UIRadioBtn)obj;
        if (!uirb.Value)
            return;
        shopitem_list.ClearList(true);
        if (obj.name == "ShopLabel_Diamond")
            CreateDiamondItem();
        if (obj.name == "ShopLabel_Gold")
        {
            // The exchange-award hint appears only while NeverExChangeGoldFlag is set.
            if (GameData.instance.NeverExChangeGoldFlag)
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ShowExhcangeAwardText);
            CreateGoldItem();
        }
        if (obj.name == "ShopLabel_FreeStrength")
            CreateFreeStrengthItem();
        OpenCloseSpecialRightWidow(obj.name == "ShopLabel_Right");
    }

    private void Map_Diamond_Function()
    {
        MapDiamondSetUpL2();
    }

    /// <summary>
    /// The list and the rights panel are never shown together.
    /// </summary>
    private void OpenCloseSpecialRightWidow(bool isshow)
    {

        ShowHideShopItemList(!isshow);
        if (isshow)
            ((UIPanelBase)SpecialRightWidow).StartTransition(UIPanelManager.SHOW_MODE.SHOW_OPEN);
        else
            ((UIPanelBase)SpecialRightWidow).StartTransition(UIPanelManager.SHOW_MODE.SHOW_CLOSE);
    }

    /// <summary>
    /// The list is hidden by moving it to y = 1000, not by deactivating it.
    /// </summary>
    public void ShowHideShopItemList(bool ishow)
    {
        if (ishow)
            shopitem_list.transform.localPosition = new Vector3(-5f, -15f, 0f);
        else
            shopitem_list.transform.localPosition = new Vector3(-5f, 1000f, 0f);
    }
    /// <summary>
    /// Registered on the L2 window's close action: empties the item list and closes the protect
    /// panel.
    /// </summary>
    public void ShopWindowCloseBtnClick(IUIObject btn)
    {
        shopitem_list.ClearList(true);
        ProtectWinShowHide(false);
    }


    /// <summary>
    /// Lays items out in pages of eight, in two rows of four at x = -264, -88, 88 and 264, with y =
    /// 101 for the top row and -101 for the bottom. The page array holds two pages, so up to 16
    /// entries fit. With 10 entries, page "0" is added when the eighth is placed, and page "8"
    /// holds items at (-264, 101) and (-88, 101) and is added after the loop. With none, nothing is
    /// added.
    /// </summary>
    private void CreateDiamondItem()
    {

        int item_num = 2;
        int i = 0;
        Vector3 post = new Vector3(0f, 0f, 0f);//begin post
        UIListItemContainer[] uilist = new UIListItemContainer[item_num];

        foreach (DiamondInfo di in DiamondInfoConfig.DiamondInfoList)
        {
            GameObject goo = (GameObject)Instantiate(Diamond_Item);
            goo.name = di.ItemName;
            HelperTool.FindChildTransform(goo, "Diamod_Num").GetComponent<SpriteText>().Text = di.Num + "";


            // -1 selects the English currency sign. "F2" always prints two decimals, so 4.5 shows
            // as "4.50".
            if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
            {
                HelperTool.FindChildTransform(goo, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.English) + " " + di.Price.ToString("F2");
            }
            else
            {
                HelperTool.FindChildTransform(goo, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.Chines) + " " + di.Price.ToString("F2");
            }
            GameObject BuyMDObject = HelperTool.FindChildGameObject(goo, "ShopItemBuyBtn");
            UIButton BuyMDBtn = (UIButton)BuyMDObject.GetComponent("UIButton");
            // The whole DiamondInfo rides on the button, and BuyDiamondCall reads it back.
            BuyMDBtn.Data = di;
            BuyMDBtn.scriptWithMethodToInvoke = this;
            BuyMDBtn.methodToInvoke = "BuyDiamondCall";

            if (i % 8 == 0)
            {
                // Each page is a copy of the ShopList_Mover container, named after the index of
                // its first item, such as "0" or "8".
                uilist[i / 8] = (UIListItemContainer)Instantiate(shop_mover);
                post = new Vector3(-264, 101, -5);//float incresement
                uilist[i / 8].name = i + "";
            }
            else if (i % 4 == 0)
            {
                post = new Vector3(-264, -101, -5);//float incresement
            }

            goo.transform.parent = uilist[i / 8].transform;
            // Items go on layer 8, the layer the shop camera appears to render; CreateGoldItem and
            // CreateFreeStrengthItem do the same.
            goo.transform.gameObject.layer = 8;

            goo.transform.localPosition = post;


            post.x += 176;

            i++;
            if (i % 8 == 0)
            {
                shopitem_list.AddItem(uilist[(i - 1) / 8]);
            }

        }
        if (i % 8 != 0)
        {
            shopitem_list.AddItem(uilist[(i - 1) / 8]);
        }
    }

    /// <summary>
    /// Same paging as CreateDiamondItem. Packs under 348000 gold get the bag icon and larger ones
    /// the box icon. If an icon prefab fails to load, the method returns at once: pages already
    /// added stay, and the unfinished page is not added.
    /// </summary>
    private void CreateGoldItem()
    {

        int item_num = 2;
        int i = 0;
        Vector3 post = new Vector3(0f, 0f, 0f);//begin post
        UIListItemContainer[] uilist = new UIListItemContainer[item_num];

        foreach (MallGoldInfoConfig.MallGoldInfo di in MallGoldInfoConfig.MallGoldInfoList)
        {
            GameObject goo, dig_pic;
            if (di.GoldNum < 348000)
            {
                dig_pic = HelperTool.NewGameObject("New Prefab/diamond/Gold_bag");
            }
            else
            {
                dig_pic = HelperTool.NewGameObject("New Prefab/diamond/Gold_box");
            }
            if (dig_pic == null)
            {
                Debuger.Log("AsK Dana for gold icon ");
                return;
            }

            goo = (GameObject)Instantiate(Gold_Item);

            // State 1 of the price icon is used for gold-priced items.
            HelperTool.FindChildTransform(goo, "Price_Icon").GetComponent<UIStateToggleBtn>().SetState(1);
            HelperTool.FindChildTransform(goo, "Diamod_Num").GetComponent<SpriteText>().Text = di.GoldNum + "";
            HelperTool.FindChildTransform(goo, "Diamond_Cost").GetComponent<SpriteText>().Text = di.GoldPrice.ToString();
            GameObject BuyMDObject = HelperTool.FindChildGameObject(goo, "ShopItemBuyBtn");

            dig_pic.transform.parent = goo.transform;
            dig_pic.transform.localPosition = new Vector3(0, 20, -5);
            dig_pic.layer = 8;

            UIButton BuyMDBtn = (UIButton)BuyMDObject.GetComponent("UIButton");
            // BuyGoldCall reads the gold amount from Data; the button's name holds the price.
            BuyMDBtn.Data = di.GoldNum;
            BuyMDBtn.name = di.GoldPrice.ToString();
            BuyMDBtn.scriptWithMethodToInvoke = this;
            BuyMDBtn.methodToInvoke = "BuyGoldCall";

            if (i % 8 == 0)
            {
                uilist[i / 8] = (UIListItemContainer)Instantiate(shop_mover);
                post = new Vector3(-264, 101, -5);//float incresement
                uilist[i / 8].name = i + "";
            }
            else if (i % 4 == 0)
            {
                post = new Vector3(-264, -101, -5);//float incresement
            }

            goo.transform.parent = uilist[i / 8].transform;
            goo.transform.gameObject.layer = 8;

            goo.transform.localPosition = post;
            post.x += 176;

            i++;
            if (i % 8 == 0)
            {
                shopitem_list.AddItem(uilist[(i - 1) / 8]);
            }

        }
        if (i % 8 != 0)
        {
            shopitem_list.AddItem(uilist[(i - 1) / 8]);
        }
    }

    /// <summary>
    /// Single-page layout, so at most eight channels fit. The ad manager's item map is rebuilt with
    /// each card keyed by channel type. The page is added to the list right after the first card is
    /// placed; later cards are parented into the same page.
    /// </summary>
    private void CreateFreeStrengthItem()
    {
        int item_num = 1;

        int i = 0;
        Vector3 post = Vector3.zero;
        UIListItemContainer[] uilist = new UIListItemContainer[item_num];
        AdsManager.Instance.FreeStrengthCollection.Clear();
        foreach (FreeStrengthInfoConfig.ChannelInfo ci in FreeStrengthInfoConfig.FreeStrengthInfoList)
        {

            GameObject goo = (GameObject)Instantiate(FreeStrength_Item);
            GameObject fs_pic = null;
            string kind = ci.ChannelType.ToString();
            AdsManager.Instance.FreeStrengthCollection.Add(kind, goo);

            AdsManager.Instance.GetWatchADCount(kind);
            // Requires an AdsAddCountPer entry for every channel type, since the dictionary
            // indexer throws for a missing key.
            string[] addCount = DogsGameDefines.AdsAddCountPer[kind].Split('|');

            switch (kind)
            {
                // Admob uses the first two parts of the pipe-separated value; Unity and YouMi use
                // the first and the last. For "1|2|5", Admob gets 1 and 2, and the others get 1
                // and 5. Any other channel gets no icon and no description.
                case "Admob":
                    fs_pic = HelperTool.NewGameObject("New Prefab/diamond/Strength");
                    HelperTool.FindChildTransform(goo, "Desc").GetComponent<SpriteText>().text = string.Format(ci.ChannelDesc, addCount[0], addCount[1]);
                    break;
			case "Unity":
			case "YouMi":
                fs_pic = HelperTool.NewGameObject("New Prefab/diamond/Diamond_1");
                HelperTool.FindChildTransform(goo, "Desc").GetComponent<SpriteText>().text = string.Format(ci.ChannelDesc, addCount[0], addCount[addCount.Length - 1]);
			break;
			}

            if (fs_pic != null)
            {
                fs_pic.transform.parent = goo.transform;
                fs_pic.transform.localPosition = new Vector3(0, 20, -5);
                fs_pic.layer = 8;
            }
            GameObject WatchADCountTxtObject = HelperTool.FindChildGameObject(goo, "WatchAdsBtn");
            UIButton WatchADCountTxtBtn = (UIButton)WatchADCountTxtObject.GetComponent("UIButton");
            // The channel type in Data tells WatchADCall which provider to use.
            WatchADCountTxtBtn.Data = kind;
            WatchADCountTxtBtn.name = kind;
            WatchADCountTxtBtn.scriptWithMethodToInvoke = this;
            WatchADCountTxtBtn.methodToInvoke = "WatchADCall";

            if (i % 8 == 0)
            {
                uilist[i / 8] = (UIListItemContainer)Instantiate(shop_mover);
                post = new Vector3(-264, 101, -5);//float incresement
                uilist[i / 8].name = i + "";
            }
            else if (i % 4 == 0)
            {
                post = new Vector3(-264, -101, -5);//float incresement
            }

            goo.transform.parent = uilist[i / 8].transform;
            goo.transform.gameObject.layer = 8;

            goo.transform.localPosition = post;
            post.x += 176;

            i++;
            if (i % 8 == 0 || i == 1)
            {
                shopitem_list.AddItem(uilist[(i - 1) / 8]);
            }

        }
    }

    /// <summary>
    /// Shows the limit warning when the channel's allowance is used up. Otherwise it starts the
    /// matching provider. An unknown channel does nothing.
    /// </summary>
    public void WatchADCall(UIButton button)
    {
        string ChannelType = ((UIButton)button).Data.ToString();

        if (!AdsManager.Instance.CanContinueToWatchAds(ChannelType))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.WatchAdsLimitWarn);
            return;
        }

        switch (ChannelType)
        {
			case "YouMi":
			AdsManager.Instance.ShowAds(AdsMode.AdsYouMi);
			break;
			case "Admob":
			AdsManager.Instance.ShowAds(AdsMode.AdsAdmob);
			break;
			case "Unity":
			UnityAdsAgent.Instance.ShowAds();
			break;
		}

    }

    /// <summary>
    /// Opens the shop on the Gold tab. The tab is set false and then true so the change event fires
    /// and the list is rebuilt even if that tab was already selected.
    /// </summary>
    void EmptyAccountBuyGoldFun()
    {
        ProtectWinShowHide(true);
        if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
        {
            UIL2TypeWindow.instance.L2WindowClose();
        }
        Map_Diamond_Function();
        UIL2TypeWindow.instance.L2Type_rb[1].Value = false;
        UIL2TypeWindow.instance.L2Type_rb[1].Value = true;
    }
    /// <summary>
    /// Same as the gold handler, but for tab 0, the Diamond tab.
    /// </summary>
    void EmptyAccountBuyDiamondFun()
    {
        ProtectWinShowHide(true);
        if (UIL2TypeWindow.instance.L2TypeWindowShowFlag)
        {
            UIL2TypeWindow.instance.L2WindowClose();
        }
        Map_Diamond_Function();
        UIL2TypeWindow.instance.L2Type_rb[0].Value = false;
        UIL2TypeWindow.instance.L2Type_rb[0].Value = true;
    }
    /// <summary>
    /// When the item has a product ID, a purchase priced above Big_Money_Limited is refused while
    /// the spending limit setting is on. On Android and iOS the waiting panel with protection opens
    /// before payment starts; SendBuyFailInfo closes it on failure.
    /// </summary>
    public void BuyDiamondCall(UIButton button)
    {
        DiamondInfo diinfo = (DiamondInfo)button.data;
		
        if(diinfo.ProductID.Length > 0)		
        {
            DiamondInfo tempDiamondInfo = DiamondInfoConfig.GetDiamondInfoByID(diinfo.ProductID);
			
            if (GameData.instance.IsPGMoneySet && tempDiamondInfo.Price > DogsGameDefines.Big_Money_Limited)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.OPenSettingFunctionText.Replace("|", DogsGameDefines.BigMoneyLimited_Btn_Show_Text));
                return;
            }
        }
		
		if (Application.platform == RuntimePlatform.Android ||
            Application.platform == RuntimePlatform.IPhonePlayer)
        {
            OPCloseConectingWaiting(true, true);
        }
        PluginAgent.Instance.GoPay(diinfo);

    }

	/// <summary>
	/// Holds the amount between BuyGoldCall and the confirm handler MallBuyGoldComFirm.
	/// </summary>
	private int gold_num;
	/// <summary>
	/// The account check runs before the note, so the player is asked to confirm only if
	/// CheckBuyGoldAcount accepts the amount.
	/// </summary>
	public void BuyGoldCall(UIButton button)
    {
        gold_num = (int)button.data;
        if (!MyExceptionManager.instance.CheckBuyGoldAcount(gold_num))
        {
            return;
        }
        UINoteWindow note = new UINoteWindow();
        // Every "X" in the confirmation template is replaced by the amount, such as 1000.
        note.note1 = DogsGameDefines.ComFirmMallBuyGoldNum.Replace("X", gold_num.ToString());
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(MallBuyGoldComFirm);
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    /// <summary>
    /// Sends the amount stored by the last BuyGoldCall.
    /// </summary>
    void MallBuyGoldComFirm()
    {
        NetControl.instance.netbase.CashBuyMyGold(gold_num);
    }
    /// <summary>
    /// SendBuyProductID must be called before SendBuyDiamondInfo, which sends this ID together with
    /// the receipt info.
    /// </summary>
    string mCurrentProductID;
    public void SendBuyProductID(string product)
    {
        mCurrentProductID = product;
    }

	public void SendBuyDiamondInfo(string info)
	{
		NetControl.instance.netbase.BuyCashOnApple(mCurrentProductID,info);
	}
    #region CHN
    /// <summary>
    /// Shows the purchase-failed message and closes the waiting and protect panels.
    /// </summary>
    public void SendBuyFailInfo()
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.BUY_DIAMOND_FAIL);
		OPCloseConectingWaiting(false,false);
    }
    #endregion
    #endregion

    #region Free Strength
    /// <summary>
    /// Finds the label once, then fills it.
    /// </summary>
    private void ReFreshAdScoreShowInit()
    {
        AdScoreNumTxt = GameObject.Find("AdScoreNumTxt").GetComponent<SpriteText>();
        ReFreshAdScoreShow();
    }

    /// <summary>
    /// Shows "0" when the role has no ad-score list. For the AdsTapjoy entry it shows
    /// "0/InitConvertRate" if LastGetTime falls in a different month or on a different day of the
    /// month than now; otherwise it shows "LeftAdScore/ConvertRate". For example, a last claim on 3
    /// March viewed on 3 April shows zero.
    /// </summary>
    public void ReFreshAdScoreShow()
    {
        if (GameData.instance.RoleSelfInfo.C_AdScoreList == null || GameData.instance.RoleSelfInfo.C_AdScoreList.Count == 0)
        {
            AdScoreNumTxt.Text = 0.ToString();
            return;
        }
        foreach (PtAdScoreInfo psi in GameData.instance.RoleSelfInfo.C_AdScoreList)
        {
            if (psi.AdID == "AdsTapjoy")
            {
                // DateTime.Parse throws if LastGetTime is not a parseable date.
                DateTime lastTime = DateTime.Parse(psi.LastGetTime);
                DateTime now = DateTime.Now;
                if (lastTime.Month != now.Month)
                {
                    AdScoreNumTxt.Text = 0 + "/" + psi.InitConvertRate;
                }
                else if (lastTime.Day != now.Day)
                {
                    AdScoreNumTxt.Text = 0 + "/" + psi.InitConvertRate;
                }
                else
                {
                    AdScoreNumTxt.Text = psi.LeftAdScore + "/" + psi.ConvertRate;
                }
           
                break;
            }
            // Logged for each entry checked before the Tapjoy entry, and for every entry if there
            // is none; in that case the label keeps its previous text.
            Debug.LogError("the GameData.instance.RoleSelfInfo.C_AdScoreList don't have AdsTapjoy");
        }
    }
    #endregion
	
	
	
}
#endregion
