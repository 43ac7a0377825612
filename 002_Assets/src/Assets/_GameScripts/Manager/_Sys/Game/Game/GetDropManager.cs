/*
 * Spawns collectible coin, experience, maturity and item pickups in the house scenes, lets the
 * player pick them up by touch or pointer ray, and batches the picked-up amounts into periodic
 * pickup messages to the server. Each frame, Update does three jobs: it drops timed coins from
 * dogs listed in GameData's DogDropList, raycasts for objects whose names begin with "drop", and
 * runs the flush check in SendDropMsgToServer. The spawners split an amount into face-value
 * pieces, put each piece under a per-kind container and raise a Total_ counter. AddDrop moves
 * value from Total_ to Get_ as pieces are picked up, and SendDropMessage sends the Get_ amounts,
 * adds them to the Had_SendToServer tallies and zeroes them. Start must run Init before any
 * spawner or Update runs, because Init loads the prefabs and creates the containers and the effect
 * pool.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using protocol;
public class GetDropManager : MonoBehaviour {

	static GetDropManager sInstance = null;
	/// <summary>
	/// Lazily finds a scene object named "GetDropManager" and caches its component; returns null
	/// while no such object exists and Start has not run.
	/// </summary>
	public static GetDropManager instance{
		get{
			if ( null == sInstance ){
				GameObject go = GameObject.Find("GetDropManager");
				if (go!=null)
				{
						sInstance=go.GetComponent<GetDropManager>() as GetDropManager;
				}
			}
			return sInstance;
		}		
	}
	/// <summary>
	/// my_user_id picks which scene dogs may drop coins; cur_house_user_id is the house owner sent
	/// in pickup messages. Both are set once in Init.
	/// </summary>
	int my_user_id,cur_house_user_id;

	/// <summary>
	/// Seconds since the last dog coin round; reset to zero whenever a round fires.
	/// </summary>
	float dogcointimer;
	/// <summary>
	/// Frame counter that throttles the desktop raycast.
	/// </summary>
	int getcoinindex;
	
	UnityEngine.Object coin_copper,coin_silver,coin_gold,coin_l_gold;
	/// <summary>
	/// Prefabs loaded in Init; each exp prefab matches one of the EXPFACEVALUE_GREEN, BLUE and RED
	/// piece values.
	/// </summary>
	UnityEngine.Object maturity_model;
	UnityEngine.Object exp_red,exp_blue,exp_green;		//加经验
	public Camera Main_Camera;
	public Camera EZGUI_Camera;
	/// <summary>
	/// Last drop object found by isRayColCoin; only read right after it returns true.
	/// </summary>
	GameObject hit_drop;
	//parent
	GameObject FurniDropCoinContainer,AttributeCoinContainer,ExpContainer,MaturityContainer,CollectContaner,EffectContainer;
	public UnityEngine.Object Coin_Effect;		//捡金币时的特效
	void Start(){
		if ( null == sInstance ){
			sInstance = gameObject.GetComponent<GetDropManager>() as GetDropManager;
		}
		Init();
		
	}
	/// <summary>
	/// Incremented every frame in Update; as a byte it wraps from 255 back to 0.
	/// </summary>
	public byte waite_count = 0;
	/// <summary>
	/// Scratch list of expired DogDropList entries, removed after the loop so the list is not
	/// changed while it is being indexed.
	/// </summary>
	List<DogDropInfo> delectdoglist;
	/// <summary>
	/// While positive, SendDropMessage sends to the player's own user id and counts down by the
	/// normal coin sent.
	/// </summary>
	public int ShakeDogSpecial = 0;
	/// <summary>
	/// Sum of the weights COIN_ATTRIBUTE_PRO[1..10], built once in Init; the upper bound for the
	/// roll in GetCoinValueProbabilty.
	/// </summary>
	int Total_Pro = 0;
	void Update(){
		// Dog coin rounds only run in the player's own house and only while drop entries are
		// pending.
		if ( newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE &&  GameData.instance.DogDropList.Count > 0){
			dogcointimer += Time.deltaTime;
			if (dogcointimer >  DogsGameDefines.DOGCOINTIMEINTERVAL){
				dogcointimer = 0;
				
				delectdoglist.Clear();
				for (int i = 0; i < GameData.instance.DogDropList.Count; i ++)
				{
					// An entry expires 30 real-time seconds after its starttime; if it belongs to
					// the selected dog, the full-state effect flag is turned off and no coin is
					// dropped for it.
					if ( (Time.realtimeSinceStartup - GameData.instance.DogDropList[i].starttime) > 30)
					{
						delectdoglist.Add( GameData.instance.DogDropList[i]);
						
						if (newGameMain.instance.selectDogManager != null && GameData.instance.DogDropList[i].dogid == newGameMain.instance.selectDogManager.dog_id )
						{
							if (UIHouse.instance != null)
							{
								UIHouse.instance.SetDisableFullStateEffectFlag ();
							}
						}
						continue;
					}
					// Finds the first scene dog owned by the local user with this dog id and a
					// live petControl, and drops a weighted random coin amount on it.
					foreach (newGameMain.SceneDogs dog in newGameMain.instance.dogList)
					{
						if ( my_user_id == dog.user_ID && GameData.instance.DogDropList[i].dogid == dog.dog_ID && dog.petControl != null )
						{
							CreateCoinOfDog(dog.petControl,GetCoinValueProbabilty(),GameDefines.drop_coin_attribute);
							if (newGameMain.instance.selectDogManager != null && dog.dog_ID == newGameMain.instance.selectDogManager.dog_id)
							{
								if (UIHouse.instance != null)
								{
									UIHouse.instance.ShowFullStateEffect();
								}
							}
							break;
						}
					}
				}
				// Expired entries are removed only after the scan, so the indices used above stay
				// valid.
				for (int i = 0; i < delectdoglist.Count; i++)
				{
					GameData.instance.DogDropList.Remove(delectdoglist[i]);
				}
				
			}
		}
		// On mobile the ray is cast every frame while the touch is held; elsewhere it is cast
		// without a button check.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ){
			if (GameInput.GetMouseButton(0)){
				if (isRayColCoin()){
					hit_drop.transform.GetComponentInChildren<DropControl>().StartToCollectDrop();
				}
			}
		}else{
			// Post-increment: values 0 to 3 fail, 4 passes and resets, so the desktop ray runs
			// once every five frames.
			if (getcoinindex++ > 3){
				getcoinindex = 0;
				if (isRayColCoin()){
					hit_drop.transform.GetComponentInChildren<DropControl>().StartToCollectDrop();
				}
			}
		}
		waite_count ++;
		
		// Runs every frame, so time and count limits are checked continuously.
		SendDropMsgToServer();
	}

	
	private void Init()
	{
		Effect_Stack = new Stack<ParticleSystem>();

		my_user_id = GameData.instance.RoleInfo.UserID;
		// In a friend's house, pickups are credited against the visited user's id.
		cur_house_user_id = ( newGameMain.instance.curScene== newGameMain.GameScene._FRIENDSHOUSE ? GameData.instance.VisitUserRoleInfo.UserID : GameData.instance.RoleInfo.UserID );
		dogcointimer = 0;
		getcoinindex = 0;
		waite_count = 0;
		Main_Camera = Camera.main;
		EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
		
		string dir = "01_Particles/Object/Tool/";
		this.coin_copper = Resources.Load(dir+"copper");
		this.coin_gold = Resources.Load(dir+"gold");
		this.coin_silver = Resources.Load(dir+"silver");
		this.coin_l_gold = Resources.Load(dir+"L_gold");
		this.Coin_Effect = Resources.Load(dir+"getgold");
		this.maturity_model = Resources.Load(dir+"maturity");
		this.exp_red = Resources.Load(dir+"exp_1");
		this.exp_blue = Resources.Load(dir+"exp_2");;
		this.exp_green = Resources.Load(dir+"exp_3");
		
		// Each new root object holds one kind of drop; CollectAllDrops later sums the DropControl
		// values under them.
		FurniDropCoinContainer = new GameObject("FurniDropCoinContainer");
		AttributeCoinContainer = new GameObject("AttributeCoinContainer");
		ExpContainer = new GameObject("ExpContainer");
		MaturityContainer = new GameObject("MaturityContainer");
		CollectContaner = new GameObject("CollectContaner");
		EffectContainer = new GameObject("Effect_Container");
		delectdoglist = new List<DogDropInfo>();
		// Weights are read from indices 1 to 10, so COIN_ATTRIBUTE_PRO needs at least 11 entries;
		// index 0 is not used.
		for (int i = 1; i <= 10; i++)
		{
			Total_Pro += DogsGameDefines.COIN_ATTRIBUTE_PRO[i];
		}
		SendCoinMsgToServerInit();
	}
	
	//Dog
	/// <summary>
	/// 生成小狗背上的钱
	/// </summary>
	/// <param name="dog"></param>
	/// <param name="coin_number"></param>
	/// <param name="coin_type"></param>
	public void CreateCoinOfDog(GameObject dog,int coin_number,string coin_type ){
		
		// Only attribute coins raise Total_AttributeCoin_AllValue; any other coin_type spawns
		// pieces without touching a total.
		switch (coin_type){
		
		case GameDefines.drop_coin_attribute:
			Total_AttributeCoin_AllValue += coin_number;
			break;
		}
		// A one-shot sound object is destroyed after 0.75 seconds.
		GameObject soundobj = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(soundobj,0.75f);
		
		// Greedy split, largest piece first. With face values of, say, 50, 10 and 5, an amount of
		// 67 gives one large gold, one gold, one silver and then one copper piece per remaining
		// unit, so two copper.
		if (coin_number >= DogsGameDefines.COINFACEVALUE_L_GOLD){
			int times = coin_number / DogsGameDefines.COINFACEVALUE_L_GOLD;
			coin_number %= DogsGameDefines.COINFACEVALUE_L_GOLD;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_l_gold);
				// The name carries the drop type and the piece's face value.
				drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_L_GOLD ;
				drop.transform.parent = AttributeCoinContainer.transform;
				FallDownDrop(dog,drop);
			}	
		}if (coin_number >= DogsGameDefines.COINFACEVALUE_GOLD){
			int times = coin_number / DogsGameDefines.COINFACEVALUE_GOLD;
			coin_number %= DogsGameDefines.COINFACEVALUE_GOLD;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_gold);
				drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_GOLD ;;
				drop.transform.parent = AttributeCoinContainer.transform;
				FallDownDrop(dog,drop);
			}	
		}if (coin_number >= DogsGameDefines.COINFACEVALUE_SILVER){
			int times = coin_number / DogsGameDefines.COINFACEVALUE_SILVER;
			coin_number %= DogsGameDefines.COINFACEVALUE_SILVER;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_silver);
				drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_SILVER;
				drop.transform.parent = AttributeCoinContainer.transform;
				FallDownDrop(dog,drop);
			}	
		}
		for (int i = 0 ; i < coin_number ; i++){
			
			GameObject drop = (GameObject)Instantiate(coin_copper);
			drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_COPPER;
			drop.transform.parent = AttributeCoinContainer.transform;
			FallDownDrop(dog,drop);
		}
		
		
	}
	/// <summary>
	/// Same greedy split for experience, as green, then blue, then red pieces under ExpContainer;
	/// unlike the furniture path, it does not raise Total_NormalExp_AllValue.
	/// </summary>
	public void CreateExpForDog(GameObject dog,int exp_number,string exp_type){
		GameObject soundobj = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(soundobj,0.75f);
		if (exp_number >= DogsGameDefines.EXPFACEVALUE_GREEN){
			int times = exp_number / DogsGameDefines.EXPFACEVALUE_GREEN;
			exp_number %= DogsGameDefines.EXPFACEVALUE_GREEN;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(exp_green);
				drop.name = exp_type + "_" +DogsGameDefines.EXPFACEVALUE_GREEN ;
				drop.transform.parent = ExpContainer.transform;
				FallDownDrop(dog,drop);
			}	
		}if (exp_number >= DogsGameDefines.EXPFACEVALUE_BLUE){
			int times = exp_number / DogsGameDefines.EXPFACEVALUE_BLUE;
			exp_number %= DogsGameDefines.EXPFACEVALUE_BLUE;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(exp_blue);
				drop.name = exp_type + "_" + DogsGameDefines.EXPFACEVALUE_BLUE;
				drop.transform.parent = ExpContainer.transform;
				FallDownDrop(dog,drop);
			}	
		}
		for (int i = 0 ; i < exp_number ; i++){
			GameObject drop = (GameObject)Instantiate(exp_red);
			drop.name = exp_type + "_" + DogsGameDefines.EXPFACEVALUE_RED;
			drop.transform.parent = ExpContainer.transform;
			FallDownDrop(dog,drop);
		}
		
	}
	
	
	/// <summary>
	/// Places the piece 4 units above the dog, turns it to a random yaw, then pushes it backward
	/// along that yaw by a random distance between 7 - COINFALLDOWNAREAMAX and 7 -
	/// COINFALLDOWNAREAMIN. A null dog or piece leaves the piece where it was spawned.
	/// </summary>
	private void FallDownDrop(GameObject dog,GameObject Drop){
		if (dog!=null && Drop!=null){
			Vector3 dogposi = dog.transform.position;
			dogposi.y += 4;
			Drop.transform.position = dogposi;
			Drop.transform.localEulerAngles = new Vector3(0,UnityEngine.Random.Range(0,360),0);
			Drop.transform.position += Drop.transform.rotation * (Vector3.back * UnityEngine.Random.Range(7 - DogsGameDefines.COINFALLDOWNAREAMAX,7 - DogsGameDefines.COINFALLDOWNAREAMIN));
		}
	}
	


	/// <summary>
	/// Same split as CreateCoinOfDog for any source object, but places pieces with
	/// NormalFallDownDrop.
	/// </summary>
	public void NormalCreateCoinOfDog(GameObject obj,int coin_number,string coin_type ){
		
		switch (coin_type){
		
		case GameDefines.drop_coin_attribute:
			Total_AttributeCoin_AllValue += coin_number;
			break;
		}
		GameObject soundobj = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(soundobj,0.75f);
		
		if (coin_number >= DogsGameDefines.COINFACEVALUE_L_GOLD){
			int times = coin_number / DogsGameDefines.COINFACEVALUE_L_GOLD;
			coin_number %= DogsGameDefines.COINFACEVALUE_L_GOLD;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_l_gold);
				drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_L_GOLD ;
				drop.transform.parent = AttributeCoinContainer.transform;
				NormalFallDownDrop(obj,drop);
			}	
		}if (coin_number >= DogsGameDefines.COINFACEVALUE_GOLD){
			int times = coin_number / DogsGameDefines.COINFACEVALUE_GOLD;
			coin_number %= DogsGameDefines.COINFACEVALUE_GOLD;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_gold);
				drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_GOLD ;
				drop.transform.parent = AttributeCoinContainer.transform;
				NormalFallDownDrop(obj,drop);
			}	
		}if (coin_number >= DogsGameDefines.COINFACEVALUE_SILVER){
			int times = coin_number / DogsGameDefines.COINFACEVALUE_SILVER;
			coin_number %= DogsGameDefines.COINFACEVALUE_SILVER;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_silver);
				drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_SILVER;
				drop.transform.parent = AttributeCoinContainer.transform;
				NormalFallDownDrop(obj,drop);
			}	
		}
		for (int i = 0 ; i < coin_number ; i++){
			
			GameObject drop = (GameObject)Instantiate(coin_copper);
			drop.name = coin_type + "_" + DogsGameDefines.COINFACEVALUE_COPPER;
			drop.transform.parent = AttributeCoinContainer.transform;
			NormalFallDownDrop(obj,drop);
		}
		
		
	}
	
	/// <summary>
	/// Sets the height to exactly 4, not 4 above the source; obj must not be null.
	/// </summary>
	private void NormalFallDownDrop(GameObject obj,GameObject Drop){
		Vector3 dogposi = obj.transform.position;
		dogposi.y = 4;
		Drop.transform.position = dogposi;
		Drop.transform.localEulerAngles = new Vector3(0,UnityEngine.Random.Range(0,360),0);
		Drop.transform.position += Drop.transform.rotation * (Vector3.back * UnityEngine.Random.Range(7 - DogsGameDefines.COINFALLDOWNAREAMAX,7 - DogsGameDefines.COINFALLDOWNAREAMIN));
	}
	
	//Get the Drops
	
	private bool isRayColCoin(){
		// A pointer or touch over the UI blocks any pickup.
		if (UIManager.instance.DidAnyPointerHitUI()){
			return false;
		}
		RaycastHit[] hit_infos = HelperTool.GetHitObjectsByRaycastAll();
		foreach (RaycastHit hit in hit_infos){
			string name = hit.transform.name;
			// Takes the first hit whose name is longer than four characters and starts with
			// "drop".
			if (name.Length >4 && name.Substring(0,4) == "drop"){
				hit_drop = hit.transform.gameObject;
				return true;
			}
		}
		return false;
	}
	private int GetCoinValueProbabilty(){
		// The integer Range excludes its upper bound, so the roll runs from 1 to Total_Pro
		// inclusive.
		int rand_num = UnityEngine.Random.Range(1,Total_Pro + 1);
		int pro_level = 1,temp = 0;
		// Walks the running sum of weights and returns three times the first level that reaches
		// the roll. Example with weights 5, 3, 2 for levels 1 to 3 (total 10): a roll of 7 passes
		// 5, then 8 reaches it, so level 2 gives 6 coins. The final return of 3 is a fallback.
		for (;pro_level <= 10;pro_level ++){
			temp += DogsGameDefines.COIN_ATTRIBUTE_PRO[pro_level];
			if (temp >= rand_num){
				return pro_level * 3;
			}
		}
		return 3;
	}
	
	/// <summary>
	/// Pool of finished pickup effects, reused by ShowDropEffect.
	/// </summary>
	Stack<ParticleSystem> Effect_Stack;
	/// <summary>
	/// 显示手机屏幕上的拾取金币特效
	/// </summary>
	/// <param name="effect_screen_posi"></param>
	public void ShowDropEffect(Vector2 effect_screen_posi){
		ParticleSystem particle_system;
		// Instantiates a new effect only when the pool is empty; otherwise it reactivates a pooled
		// one.
		if (Effect_Stack.Count == 0){
			GameObject neweffect = (GameObject)Instantiate(this.Coin_Effect);
			particle_system = neweffect.GetComponent<ParticleSystem>();
		}else{
			particle_system = Effect_Stack.Pop();
			particle_system.active = true;
		}
		particle_system.transform.parent = EffectContainer.transform;
		// Converts the screen point to world space on the EZGUI camera at depth 100.
		particle_system.transform.position = EZGUI_Camera.ScreenToWorldPoint(new Vector3(effect_screen_posi.x,effect_screen_posi.y,100));
		particle_system.Clear();particle_system.Play();
		// Schedules the return to the pool; each call gets its own coroutine.
		StartCoroutine(WaitForRecoverEffect(particle_system));
	}
	IEnumerator WaitForRecoverEffect(ParticleSystem particle_system){
		// After EFFECT_PLAY_TIME the effect is hidden, its local position reset, and it is pushed
		// back for reuse.
		yield return new WaitForSeconds(DogsGameDefines.EFFECT_PLAY_TIME);
		particle_system.active = false;
		particle_system.transform.localPosition = new Vector3(0,0,0);
		Effect_Stack.Push(particle_system);
	}
	
	//GetDropInfo
	void SendCoinMsgToServerInit(){

		// In the bathroom scene nothing is sent until PutOnOffSendToServer(true) is called.
		if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEBATHROOM){
			AllowSendToServer = false;
		}else{
			AllowSendToServer = true;
		}
		SendToServerTime = 0; Get_AttributeCoin_AllValue = 0;Had_SendToServerForCoin = 0;Get_NormalCoin_AllValue = 0;Get_NormalExp_AllValue = 0;
		Total_AttributeCoin_AllValue = Total_NormalCoin_AllValue = Total_NormalExp_AllValue = 0;
		Get_FurniCollect_AllGoods = new Dictionary<int,int>();
	}
	/// <summary>
	/// Moves a collected piece's value from the spawned total to the pending amount and refreshes
	/// the matching display.
	/// </summary>
	public void AddDrop(int drop_value , string drop_type){
		
		switch (drop_type){
		case GameDefines.drop_coin_normal:			//获取普通钱
			Total_NormalCoin_AllValue -= drop_value;
			Get_NormalCoin_AllValue += drop_value;
			ShowPlayerCoinNum();
			break;
		case GameDefines.drop_coin_attribute:		//获取属性钱
			Total_AttributeCoin_AllValue -= drop_value;
			Get_AttributeCoin_AllValue += drop_value;
			ShowPlayerCoinNum();
			break;
		case GameDefines.drop_exp_normal:			//获取经验
			Total_NormalExp_AllValue -= drop_value;
			Get_NormalExp_AllValue += drop_value;
			CheckAndShowPlayerExp();
			break;
		case GameDefines.drop_collect_furni:        //获取家具
			// For furniture items, drop_value is a goods id that must already be a key in
			// Get_FurniCollect_AllGoods, since the decrement reads the entry first; the goods bag
			// is then raised by one locally.
			Get_FurniCollect_AllGoods[drop_value]--;
			RefreshPlayerGoodsData(drop_value,1);
			UIHouse.instance.ReflashCollectNum(drop_value);
			break;
		}
	}

	/// <summary>
	/// Turning sending on also flushes whatever is pending right away.
	/// </summary>
	public void PutOnOffSendToServer(bool isAllow = true){
		if (isAllow){
			AllowSendToServer = true;
			SendDropMessage(cur_house_user_id);
		}else{
			AllowSendToServer = false;
		}
	}
	
	float SendToServerTime = 0;
	/// <summary>
	/// 定时发送消息给服务器
	/// </summary>
	private void SendDropMsgToServer(){
		// Flushes when the timer reaches TIMELIMIT or when any one pending amount reaches its
		// count limit. The timer is only reset by a real send, so while nothing is pending it
		// keeps running past the limit, and the next pickup is sent on the following frame.
		if (AllowSendToServer == false)	return;
		SendToServerTime += Time.deltaTime;
		if (SendToServerTime >= DogsGameDefines.SENDDROPMSGTOSERVER_TIMELIMIT
		    || Get_AttributeCoin_AllValue >= DogsGameDefines.SENDCOINMSGTOSERVER_COUNTLIMIT_DOG
		    || Get_NormalCoin_AllValue >= DogsGameDefines.SENDCOINMSGTOSERVER_COUNTLIMIT_FURNIDROP
		    || Get_NormalExp_AllValue >= DogsGameDefines.SENDEXPMSGTOSERVER_COUNTLIMIT_FURNIDROP ){
			SendDropMessage(cur_house_user_id);
		}
	}
	
	/// <summary>
	/// Get_ fields hold collected value not yet sent; Total_ fields hold spawned value not yet
	/// collected.
	/// </summary>
	int Get_AttributeCoin_AllValue = 0;		//属性钱
	int Total_AttributeCoin_AllValue = 0;
	int Get_NormalCoin_AllValue = 0;		//普通金币
	int Total_NormalCoin_AllValue = 0;
	public int Get_NormalExp_AllValue =0;		//经验
	int Total_NormalExp_AllValue = 0;
	public Dictionary<int,int> Get_FurniCollect_AllGoods;		//家具
	
	/// <summary>
	/// Running totals already sent this session; added to the server values for display.
	/// </summary>
	public int Had_SendToServerForCoin = 0;
	public int Had_SendToServerForExp = 0;
	
	bool AllowSendToServer = false;
	//发送消息给服务器
	private void SendDropMessage(int home_user_id){
		// Skips the send when no coin or exp is pending; furniture items are never part of this
		// message.
		if (Get_NormalExp_AllValue + Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue ==0){
			return;
		}
		Debuger.Log("cur_house_user_id "+home_user_id+" Get_NormalCoin_AllValue "+Get_NormalCoin_AllValue+" Get_AttributeCoin_AllValue "+Get_AttributeCoin_AllValue
		              +" Get_NormalExp_AllValue "+ Get_NormalExp_AllValue);
		// While ShakeDogSpecial is positive, the message goes to the player's own id instead of
		// the house owner.
		if (ShakeDogSpecial > 0){
			ShakeDogSpecial -= Get_NormalCoin_AllValue;
			home_user_id = GameData.instance.RoleInfo.UserID;
		}

		NetControl.instance.netbase.PickDropedGold(home_user_id, Get_NormalCoin_AllValue, Get_AttributeCoin_AllValue, Get_NormalExp_AllValue);

		// After sending, pending amounts move into the sent tallies and the timer restarts.
		Had_SendToServerForCoin += Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue;
		Had_SendToServerForExp += Get_NormalExp_AllValue;
		SendToServerTime = 0;Get_AttributeCoin_AllValue = 0;Get_NormalCoin_AllValue = 0;Get_NormalExp_AllValue =0;
	}
	public void ShowPlayerCoinNum(){
		if (UIPlayerMainInfo.instance != null){
			
			// Shows the server gold plus sent and pending coin, so the counter rises before the
			// server replies.
			UIPlayerMainInfo.instance.SimDropMoneyGoldBagMoney
				(GameData.instance.RoleInfo.GoldBag + Had_SendToServerForCoin + Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue);
		}
	}
	public void CheckAndShowPlayerExp(){
		// Does nothing, not even a display refresh, while sending is off.
		if (AllowSendToServer == false)	return;
		int nowexpvalue = GameData.instance.RoleInfo.Exp + Had_SendToServerForExp + Get_NormalExp_AllValue;
		// If projected exp reaches the current level's requirement, pending exp is sent at once;
		// otherwise only local info is refreshed.
		if (nowexpvalue >= RoleLevelNeedExpConfig.LevelNeedExp[GameData.instance.RoleInfo.Level]){
			SendDropMessage(cur_house_user_id);
		}else{
			InfoExChange.instance.SetPlayerInfo();
		}
	}
	
	public static void RefreshPlayerGoodsData(int goodid,int goodsnum){
		
		// Updates only the first matching goods entry; an id not in the bag is ignored. The
		// write-back keeps the change even when the entry is a value type.
		for (int i = 0; i < GameData.instance.RoleInfo.GoodsBag.Count; i++){
			PtCntUserGoodsInfo _GoodsInfo = (PtCntUserGoodsInfo)GameData.instance.RoleInfo.GoodsBag[i];
			if (_GoodsInfo.GoodsID == goodid){
				_GoodsInfo.Num += goodsnum;
				GameData.instance.RoleInfo.GoodsBag[i] = _GoodsInfo;
				return;
			}
		}
	}

	public void CollectAllDrops(){
		Component[] allchildren;
		// Includes inactive children; the name checks skip the container object itself if it
		// carries a DropControl.
		allchildren = FurniDropCoinContainer.GetComponentsInChildren(typeof(DropControl),true);
		foreach (DropControl _child in allchildren){	//做筛选掉落物的工作
			if (_child.name == "FurniDropCoinContainer")	continue;
			Get_NormalCoin_AllValue += _child.Drop_Value;
		}
		allchildren = AttributeCoinContainer.GetComponentsInChildren(typeof(DropControl),true);
		foreach (DropControl _child in allchildren){	//做筛选掉落物的工作
			if (_child.name == "AttributeCoinContainer")	continue;
			Get_AttributeCoin_AllValue += _child.Drop_Value;
		}
		allchildren = ExpContainer.GetComponentsInChildren(typeof(DropControl),true);
		foreach (DropControl _child in allchildren){	//做筛选掉落物的工作
			if (_child.name == "ExpContainer")	continue;
			Get_NormalExp_AllValue += _child.Drop_Value;
		}
		// Only adds the piece values to pending and sends; it neither removes the pieces nor
		// lowers the Total_ counters.
		SendDropMessage(cur_house_user_id);
	}
	
	public void FurniDropPop(string furni_unique,int getcoinsvalue,int getexpvalue,int getmaturityvalue,PtCntUserGoodsList getgoodslist){
		
		//根据furni_unique到我的CACHE中去找到Furni对应的场景对象
		GameObject Furni_Point = null;
		// furni_unique must match a scene furniture entry, because every later step reads
		// Furni_Point's transform.
		foreach (SCENE_FURNI _furni in FurniControlManager.instance.furni_list){
			if (_furni.furni_unique == furni_unique){
				Furni_Point = _furni.furni_control.Self_Go;
				break;
			}
		}
		
		// Furniture drops raise the exp and normal coin totals here, before the pieces are
		// spawned.
		Total_NormalExp_AllValue += getexpvalue;
		Total_NormalCoin_AllValue += getcoinsvalue;
		
		GameObject soundobj = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(soundobj,0.75f);
		FurniDropPopCoins(Furni_Point,getcoinsvalue);
		FurniDropPopExp(Furni_Point,getexpvalue);
		Drop2DMaturity(Furni_Point,getmaturityvalue,GameDefines.drop_maturity_furni);
		FurniDropGoods(Furni_Point,getgoodslist);
		
	}
	/// <summary>
	/// 生成家具掉落的钱
	/// </summary>
	/// <param name="Furni_Point"></param>
	/// <param name="getcoinsvalue"></param>
	public void FurniDropPopCoins(GameObject Furni_Point ,int getcoinsvalue){
		
		// Same greedy split as the dog coins, named as normal coin and placed under
		// FurniDropCoinContainer; totals are left to the caller.
		if (getcoinsvalue >= DogsGameDefines.COINFACEVALUE_L_GOLD){
			int times = getcoinsvalue / DogsGameDefines.COINFACEVALUE_L_GOLD;
			getcoinsvalue %= DogsGameDefines.COINFACEVALUE_L_GOLD;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_l_gold);
				drop.name = GameDefines.drop_coin_normal+"_" + DogsGameDefines.COINFACEVALUE_L_GOLD ;
				drop.transform.parent = FurniDropCoinContainer.transform;
				PopDrops(Furni_Point,drop);
			}	
		}if (getcoinsvalue >= DogsGameDefines.COINFACEVALUE_GOLD){
			int times = getcoinsvalue / DogsGameDefines.COINFACEVALUE_GOLD;
			getcoinsvalue %= DogsGameDefines.COINFACEVALUE_GOLD;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_gold);
				drop.name = GameDefines.drop_coin_normal+"_" + DogsGameDefines.COINFACEVALUE_GOLD ;;
				drop.transform.parent = FurniDropCoinContainer.transform;
				PopDrops(Furni_Point,drop);
			}	
		}if (getcoinsvalue >= DogsGameDefines.COINFACEVALUE_SILVER){
			int times = getcoinsvalue / DogsGameDefines.COINFACEVALUE_SILVER;
			getcoinsvalue %= DogsGameDefines.COINFACEVALUE_SILVER;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(coin_silver);
				drop.name = GameDefines.drop_coin_normal+"_" + DogsGameDefines.COINFACEVALUE_SILVER;
				drop.transform.parent = FurniDropCoinContainer.transform;
				PopDrops(Furni_Point,drop);
			}	
		}
		for (int i = 0 ; i < getcoinsvalue ; i++){
			
			GameObject drop = (GameObject)Instantiate(coin_copper);
			drop.name = GameDefines.drop_coin_normal+"_" + DogsGameDefines.COINFACEVALUE_COPPER;
			drop.transform.parent = FurniDropCoinContainer.transform;
			PopDrops(Furni_Point,drop);
		}
		
		
	}
	
	public void FurniDropPopExp(GameObject Furni_Point ,int getexpvalue){
		// Green, then blue, then red pieces, one red per remaining unit.
		int expget = getexpvalue;
		if (expget >= DogsGameDefines.EXPFACEVALUE_GREEN){
			int times = expget / DogsGameDefines.EXPFACEVALUE_GREEN;
			expget %= DogsGameDefines.EXPFACEVALUE_GREEN;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(exp_green);
				drop.name = GameDefines.drop_exp_normal+"_"+DogsGameDefines.EXPFACEVALUE_GREEN ;
				drop.transform.parent = ExpContainer.transform;
				PopDrops(Furni_Point,drop);
			}	
		}
		if (expget >= DogsGameDefines.EXPFACEVALUE_BLUE){
			int times = expget / DogsGameDefines.EXPFACEVALUE_BLUE;
			expget %= DogsGameDefines.EXPFACEVALUE_BLUE;
			for (int i = 0 ; i < times ; i++){
				GameObject drop = (GameObject)Instantiate(exp_blue);
				drop.name = GameDefines.drop_exp_normal + "_" + DogsGameDefines.EXPFACEVALUE_BLUE;
				drop.transform.parent = ExpContainer.transform;
				PopDrops(Furni_Point,drop);
			}	
		}
		for (int i = 0 ; i < expget ; i++){
			GameObject drop = (GameObject)Instantiate(exp_red);
			drop.name = GameDefines.drop_exp_normal + "_" + DogsGameDefines.EXPFACEVALUE_RED;
			drop.transform.parent = ExpContainer.transform;
			PopDrops(Furni_Point,drop);
		}
	}
	
	
	/// <summary>
	/// 控制掉落到地上的钱的位置和角度
	/// </summary>
	public void PopDrops(GameObject Furni_Point,GameObject Coin)
	{
		// Places the piece at a fixed offset turned by the furniture's rotation, then sets a yaw
		// within ±FURNI_DROP_ANGLE_RANG of the furniture's yaw.
		Coin.transform.position = Furni_Point.transform.position + (Furni_Point.transform.rotation * DogsGameDefines.FURNI_POINT_OUT_OFFEST);
		Vector3 oldang = Furni_Point.transform.eulerAngles;
		oldang.y += UnityEngine.Random.Range(DogsGameDefines.FURNI_DROP_ANGLE_RANG*-1,DogsGameDefines.FURNI_DROP_ANGLE_RANG);
		Coin.transform.eulerAngles = oldang;
	}
	/// <summary>
	/// 显示2D的经验掉落
	/// </summary>
	public void Drop2DMaturity(GameObject Furni_Point ,int getmaturityvalue,string maturity_type)
	{
		// Projects the furniture to screen space, then back onto the EZGUI camera at depth 1000,
		// so maturity pieces appear as 2D UI objects.
		Vector3 default_posi = Main_Camera.WorldToScreenPoint(Furni_Point.transform.position);
		default_posi.z = 1000;
		default_posi = EZGUI_Camera.ScreenToWorldPoint(default_posi);
		// Integer division drops the remainder; for example, a value of 25 with a face value of 10
		// gives two pieces.
		int times =(int) getmaturityvalue / DogsGameDefines.MATURITYFACEVALUE;
		for (int i = 0 ; i < times ; i++){
			GameObject drop = (GameObject)Instantiate(maturity_model);
			drop.name = maturity_type+"_"+DogsGameDefines.MATURITYFACEVALUE;
			drop.transform.parent = MaturityContainer.transform;
			// Each piece is scattered up to 100 units in x and y around the projected point.
			Vector3 newposi = new Vector3(default_posi.x+UnityEngine.Random.Range(-100f,100f),default_posi.y+UnityEngine.Random.Range(-100f,100f),default_posi.z);
			drop.transform.position = newposi;
		}
	}
	
	/// <summary>
	/// 掉落家具所拥有的物品
	/// </summary>
	public void FurniDropGoods(GameObject Pop_Point,PtCntUserGoodsList GoodsList)
	{
		// For each goods entry, loads the item prefab by the configured goods name and spawns Num
		// copies on layer 11; the name ends with the goods id, which AddDrop receives as
		// drop_value.
		foreach (PtCntUserGoodsInfo _GoodsInfo in GoodsList){
			GoodsManager.CollectItem _Collect_Item = GoodsManager.instance.Collect_GetDictInfo(_GoodsInfo.GoodsID);
			UnityEngine.Object _Collect_obj = Resources.Load("01_Particles/Object/item/"+_Collect_Item.GoodsName);
			for (int i = 0; i <_GoodsInfo.Num; i++){
				GameObject drop = (GameObject)Instantiate(_Collect_obj);
				drop.layer = 11;
				drop.name = GameDefines.drop_collect_furni + "_"+_GoodsInfo.GoodsID;
				drop.transform.parent = CollectContaner.transform;
				PopDrops(Pop_Point,drop);
			}
		}
	}
	
	/// <summary>
	/// 掉落家具所拥有的物品
	/// </summary>
	public void NormalDropGoods(GameObject Pop_Point,PtCntUserGoodsList GoodsList)
	{
		// Same as FurniDropGoods, but the pieces are placed with NormalFallDownDrop around
		// Pop_Point.
		foreach (PtCntUserGoodsInfo _GoodsInfo in GoodsList){
			GoodsManager.CollectItem _Collect_Item = GoodsManager.instance.Collect_GetDictInfo(_GoodsInfo.GoodsID);
			UnityEngine.Object _Collect_obj = Resources.Load("01_Particles/Object/item/"+_Collect_Item.GoodsName);
			for (int i = 0; i <_GoodsInfo.Num; i++){
				GameObject drop = (GameObject)Instantiate(_Collect_obj);
				drop.layer = 11;
				drop.name = GameDefines.drop_collect_furni + "_"+_GoodsInfo.GoodsID;
				drop.transform.parent = CollectContaner.transform;
				NormalFallDownDrop(Pop_Point,drop);
			}
		}
	}
}
