/*
 * Drives the street scene's player panel: a go-home button, the player portrait and info, and a
 * friends window whose tabs fill one shared scroll list. Init wires every control and loads shared
 * prefabs and textures, so the other methods depend on it having run first. The toggle button
 * shows or hides the friends window, and the radio tabs decide which list is built. Friends items
 * are built once from GameData and cached for reuse, while Nearby items are requested from the
 * network and arrive through CreateOnlineUserList. Clicking a list item reads the user id stored
 * in the item's Data and sends a visit request for the selected dog.
 */
using System;
using UnityEngine;
using System.Collections;
using protocol;

public class UIStreet : UIBase {
    private static UIStreet sInstance;
    /// <summary>
    /// Lazily finds the scene's UIStreet on first access and caches it; returns null if none exists
    /// in the scene.
    /// </summary>
    public static UIStreet instance {
        get {
            if(sInstance == null) {
                sInstance = FindObjectOfType(typeof(UIStreet)) as UIStreet;
            }
            return sInstance;
        }
    }

    UIBase.Panel PlayerControlWindow;//玩家主界面功能区
    UIBase.Panel FriendsWindow;
    UIStateToggleBtn friends_btn;
    private enum FRIENDS_STATE {
        Friends = 0,
        Follow = 1,
        Group = 2,
        Nearby = 3
    }
    /// <summary>
    /// Tab whose content the shared show_list currently holds; list callbacks use it to decide how
    /// to react.
    /// </summary>
    private FRIENDS_STATE friends_state;
    private enum SHOW_STATE {
        Empty_State = 0,
        Friends_State = 1
    }
    /// <summary>
    /// Tracks whether the friends window is open, so friends added from outside only reach the
    /// visible list when it is open on the Friends tab.
    /// </summary>
    private SHOW_STATE show_state;
    private UIRadioBtn follow_rb;
    private UIRadioBtn group_rb;
    private UIRadioBtn friends_rb;
    private UIRadioBtn nearby_rb;
    private Material material;
    private GameObject spritetext;

    private GameObject go;
    private GameObject Good_BG;
    private UIScrollList show_list;

    private ArrayList friends_list;
    private ArrayList follow_list;
    private ArrayList group_list;

    /// <summary>
    /// False until the Friends tab has been built once; after that Friend_List holds the built
    /// items and is re-added instead of rebuilding.
    /// </summary>
    private bool Friend_Flag;
    private ArrayList Friend_List;
    private Texture2D Default_Boy_Image;
    private Texture2D Default_Girl_Iamge;
    private string cur_showname;

    public override void Init() {
        base.Init();

        // The control window init comes last and must run before any tab, list or friend method,
        // since it fills every field those methods read.
        LoadingChangeSceneWindow();
        SetPlayerInfo();

        LoadingPlayerControlWindowInit();
    }
    private void LoadingChangeSceneWindow() {
        SetButtonMedthod( "ChangeSceneWindow", "GoHomeBtn", "GoHomeFunction" );
    }

    /// <summary>
    /// Sends the go-home request, starts the loading screen, then switches to the house scene.
    /// </summary>
    public void GoHomeFunction( UIButton btn ) {
        NetControl.instance.netbase.GoHome();

        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene( newGameMain.GameScene._GAMEHOUSE );
    }

    public void SetPlayerInfo() {
        FindStateToggleBtn( "PlayerBoyOrGirl" ).controlIsEnabled = false;
        InfoExChange.instance.SetPlayerInfo();
    }

    //设置玩家头像
    public void SetPlayerImage( string player_photo ) {
        string image_name = "Image/Player/" + player_photo;

        Texture2D image = ( Texture2D )Resources.Load( image_name );
        // A missing resource leaves the current portrait unchanged.
        if( image == null ) {
            return;
        }
        SimpleSprite player_image = ( SimpleSprite )( GameObject.Find( "PlayerImage" ).GetComponent( "SimpleSprite" ) );
        player_image.SetTexture( image );
        // Draws the portrait at 89 by 89 using the whole texture as its pixel area.
        player_image.Setup( 89, 89, new Vector2( image.width, image.height ), new Vector2( image.width, image.height )  );
    }

    //功能窗口初始化
    private void LoadingPlayerControlWindowInit() {
        PlayerControlWindow = FindPanel( "PlayerControl Window" );
        FriendsWindow = FindPanel( "Friends Window" );

        go = GameObject.Find("Good_List");
        show_list = (UIScrollList)go.GetComponent("UIScrollList");
        show_list.scriptWithMethodToInvoke = this;
        // Item selection calls FriendsItemClick by name on this object.
        show_list.methodToInvokeOnSelect = "FriendsItemClick";

        Good_BG = (GameObject)Resources.Load("New Prefab/Goods/Good_BG");

        //注册按键事件
        friends_btn = FindStateToggleBtn("Friends Button");
        friends_btn.SetValueChangedDelegate(SetOperationBtnFunction);
        // Starts on the Friends tab with the window closed, which matches toggle state 0.
        friends_state = FRIENDS_STATE.Friends;
        show_state = SHOW_STATE.Empty_State;

        go = GameObject.Find("Label_Friends");
        friends_rb = (UIRadioBtn)go.GetComponent("UIRadioBtn");
        go = GameObject.Find("Label_Follow");
        follow_rb = (UIRadioBtn)go.GetComponent("UIRadioBtn");
        go = GameObject.Find("Label_Group");
        group_rb = (UIRadioBtn)go.GetComponent("UIRadioBtn");
        go = GameObject.Find("Label_Nearby");
        nearby_rb = (UIRadioBtn)go.GetComponent("UIRadioBtn");
        // The material and the FriendsImage prefab are templates cloned for each list item's
        // avatar.
        material = (Material)Resources.Load("Image/Material/Material");
        spritetext = (GameObject)Resources.Load("Image/Material/FriendsImage");

        friends_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        follow_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        group_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);
        nearby_rb.SetValueChangedDelegate(FriendsRadioButtonSelected);

        SetButtonMedthod("Operation Window", "Friends Btn", "SetOperationBtnMedthod");

        Friend_Flag = false;
        Friend_List = new ArrayList();

        Default_Boy_Image = (Texture2D)Resources.Load("Image/Player/player_boy");
        Default_Girl_Iamge = (Texture2D)Resources.Load("Image/Player/player_girl");
    }

    private void SetOperationBtnFunction( IUIObject obj ) {
        UIStateToggleBtn btn = (UIStateToggleBtn)obj;
        // State 0 closes the friends window and state 1 opens it; any other state number does
        // nothing.
        switch( btn.StateNum ) {
            case 0:
                show_state = SHOW_STATE.Empty_State;
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
                // Hides the window by scaling its height to zero instead of deactivating it.
                FriendsWindow.transform.localScale = new Vector3( 1, 0, 1 );
                break;
            case 1:
                show_state = SHOW_STATE.Friends_State;
                friends_state = FRIENDS_STATE.Friends;
                // Setting false before true makes the true assignment a real change of value, so
                // the Friends tab ends up selected each time the window opens.
                friends_rb.Value = false;
                friends_rb.Value = true;
                PlayerControlWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
                FriendsWindow.transform.localScale = new Vector3( 1, 1, 1 );
                break;
        }
    }

    public void SetOperationBtnMedthod( UIButton btn ) {
        // The pressed button sits under the toggle's object, so the toggle is taken from its
        // parent and flipped.
        go = btn.transform.parent.gameObject;
        UIStateToggleBtn toggle = ( UIStateToggleBtn )go.GetComponent( "UIStateToggleBtn" );
        toggle.ToggleState();
    }

    private void FriendsRadioButtonSelected( IUIObject obj ) {
        UIRadioBtn rad_obj = (UIRadioBtn)obj;
        // Radio groups also report the tab being deselected; only the newly selected tab is
        // handled.
        if( !rad_obj.Value ) {
            return;
        }
        cur_showname = rad_obj.name;
        // Strips the six-character "Label_" prefix, for example "Label_Nearby" becomes "Nearby",
        // which must match a FRIENDS_STATE name exactly because parsing is case-sensitive.
        cur_showname = cur_showname.Substring( 6 );
        // Runs before friends_state changes, so the argument is true only when leaving Nearby,
        // whose items are rebuilt on every visit, while Friends items stay cached in Friend_List.
        show_list.ClearList( friends_state == FRIENDS_STATE.Nearby ? true : false );
        friends_state = ( FRIENDS_STATE )( Enum.Parse( typeof( FRIENDS_STATE ), cur_showname, false ) );

        switch( friends_state ) {
            case FRIENDS_STATE.Friends:
                CreateFriendsUserList();
                break;
            case FRIENDS_STATE.Follow:
                break;
            case FRIENDS_STATE.Group:
                break;
            case FRIENDS_STATE.Nearby:
                // The list is filled later, when the online player list comes back through
                // CreateOnlineUserList.
                NetControl.instance.GetOnlinePlayerList();
                break;
        }
    }

    public void CreateOnlineUserList( PtOnlineUserList onlineuserlist ) {
        // A reply that arrives after the user has left the Nearby tab is dropped.
        if( friends_state != FRIENDS_STATE.Nearby ) {
            return;
        }
        foreach( PtOnlineUserInfo tt in onlineuserlist ) {
            UIListItem li = (UIListItem)show_list.CreateItem( Good_BG );
            li.Text = tt.RoleName;
            // Data holds the user id that VisitNearbyUser later casts back to int.
            li.Data = tt.UserID;
            Material temp_material = ( Material )Instantiate( material );
            GameObject temp_go = ( GameObject )Instantiate( spritetext );
            SimpleSprite temp_image = ( SimpleSprite )( temp_go.GetComponent( "SimpleSprite" ) );
            // Gender 1 gets the boy avatar and any other value the girl avatar.
            Texture2D default_image = ( tt.Gender == 1 ? Default_Boy_Image : Default_Girl_Iamge );
            temp_image.SetTexture( default_image );
            temp_image.Setup( 92, 92, new Vector2( default_image.width, default_image.height ), new Vector2( default_image.width, default_image.height ) );
            temp_image.transform.parent = li.transform;
            temp_image.transform.localPosition = new Vector3( 0, 0, -10 );
            temp_image.transform.gameObject.layer = 8;//Layer : UI
            temp_image.transform.renderer.material.shader = Shader.Find( "Sprite/Vertex Colored, Fast" );
        }
    }

    private void CreateFriendsUserList() {
        if( !Friend_Flag ) {
            // First build reads every friend in GameData and keeps each item so later visits can
            // re-add the same objects.
            foreach( PtCntUserFriendInfo friend_info in GameData.instance.FriendList.Values ) {
                PtCntUserFriendInfo new_info = friend_info;
                UIListItem temp_item = CreateFriendItem( new_info );
                show_list.AddItem( temp_item );

                Friend_List.Add( temp_item );
            }
            Friend_Flag = true;
        }
        else {
            foreach( IUIListObject obj in Friend_List ) {
                show_list.AddItem( obj );
            }
        }
    }

    private UIListItem CreateFriendItem(  PtCntUserFriendInfo friend_info ) {
        // Unlike CreateOnlineUserList, the item is instantiated here without being added, so
        // callers decide whether and when it enters show_list.
        UIListItem temp_item = ( ( GameObject )Instantiate( Good_BG ) ).GetComponent<UIListItem>();
        temp_item.Text = friend_info.RoleName;
        temp_item.Data = friend_info.FriendUserID;
        Material temp_material = ( Material )Instantiate( material );
        GameObject temp_go = ( GameObject )Instantiate( spritetext );
        SimpleSprite temp_image = ( SimpleSprite )( temp_go.GetComponent( "SimpleSprite" ) );
        Texture2D default_image = ( friend_info.Gender == 1 ? Default_Boy_Image : Default_Girl_Iamge );
        temp_image.SetTexture( default_image );
        temp_image.Setup( 92, 92, new Vector2( default_image.width, default_image.height ), new Vector2( default_image.width, default_image.height ) );
        temp_image.transform.parent = temp_item.transform;
        // A z of -10 puts the avatar in front of its list item.
        temp_image.transform.localPosition = new Vector3( 0, 0, -10 );
        temp_image.transform.gameObject.layer = 8;//Layer : UI
        temp_image.transform.renderer.material.shader = Shader.Find( "Sprite/Vertex Colored, Fast" );

        return temp_item;
    }

    public void AddNewFriendInList( PtCntUserFriendInfo friend_info ) {
        UIListItem temp_item = CreateFriendItem( friend_info );
        // The new item only appears at once if the window is open on the Friends tab; otherwise it
        // is just built.
        if( show_state == SHOW_STATE.Friends_State && friends_state == FRIENDS_STATE.Friends ) {
            show_list.AddItem( temp_item );
            show_list.UpdateCamera();
        }
        // Appended to the cache only once the cache exists, because before that the first Friends
        // visit fills it from GameData.
        if( Friend_Flag ) {
            Friend_List.Add( temp_item );
        }
    }

    private void FriendsItemClick() {
        // Follow and Group have no click action.
        switch( friends_state ) {
            case FRIENDS_STATE.Friends:
                VisitFriendUser();
                break;
            case FRIENDS_STATE.Follow:
                break;
            case FRIENDS_STATE.Group:
                break;
            case FRIENDS_STATE.Nearby:
                VisitNearbyUser();
                break;
        }
    }

    private void VisitNearbyUser() {
        // The item's Data must hold a boxed int user id, as set in CreateOnlineUserList.
        int nearbyuser_id = ( int )show_list.SelectedItem.Data;
        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
        // Pending drops are collected before leaving, but only if a drop manager exists in the
        // scene.
        if(GetDropManager.instance!=null)
        {
            GetDropManager.instance.CollectAllDrops();
        }
        // The last two arguments are passed as zero here, the same as in VisitFriendUser.
        NetControl.instance.VisitFriendUser( newGameMain.instance.selectDogManager.dog_id, nearbyuser_id, 0, 0 );
    }

    private void VisitFriendUser() {
        int friend_id = ( int )show_list.SelectedItem.Data;
       
        // Marks the visit as a friend's house, unlike VisitNearbyUser, which marks a non-friend's
        // house.
        GameData.instance.Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
        if(GetDropManager.instance!=null)
        {
            GetDropManager.instance.CollectAllDrops();
        }
        NetControl.instance.VisitFriendUser( newGameMain.instance.selectDogManager.dog_id, friend_id, 0, 0 );
    }
}
