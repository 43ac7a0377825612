/*
 * Shows one player's summary panel from the PlayerLShowInfo held in ShowData: diamonds, gold,
 * level, heart bar, avatar, popularity, cups, and the gold bag with its protection bar and a
 * countdown that ticks once a second. Start caches the instance and subscribes to the house
 * show/hide delegate, so showing the panel calls OnRefresh, which runs ShowInfo only when ShowData
 * is set. ShowInfo fills the texts and then calls SetFreindFrendObj and SetPlayerGoldBag.
 * SetPlayerGoldBag starts or stops the countdown. The speed-up button opens a two-button note
 * whose confirm queues a gold bag upgrade request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIPlayerMainInfo:MyShowDataContent<PlayerLShowInfo>{

	static UIPlayerMainInfo sInstance = null;
	/// <summary>
	/// Returns the cached component, or looks it up on the object named "Player Window" when
	/// nothing is cached or the cached Unity object no longer exists; gives null if that object is
	/// absent.
	/// </summary>
	public static UIPlayerMainInfo instance
	{
		get{
			if (!sInstance)
			{
				GameObject temp = GameObject.Find("Player Window");
				if(temp){
					sInstance = temp.GetComponent<UIPlayerMainInfo>();
				}
			}
			return sInstance;
		}
		set{
			sInstance = value;
		}
	}
	
	public SpriteText PlayerBarText; //人物留言
	public SpriteText PlayerDiamondText;	//人物的Diamond
	public SpriteText PlayerGoldText; //人物的金币
	public SpriteText PlayerPopularityText; //人物的人气
	public SpriteText PlayerGoldBag; //人物金币袋
	public SpriteText PlayerTrophyText; //人物获胜积分
	public SpriteText PlayerLevelText; //人物等级
	public SpriteText PlayerGoldBagCountDownText; //人物金币袋倒计时
	public SimpleSprite PlayerImage; //人物头像
	public UIProgressBar PlayerHeartBar; //人物爱心显示
	public GameObject GlodBagObj; //金币袋显示大小判断
	public GameObject FlowerObj; //玫瑰花显示显示大小判断
	public GameObject TrophyObj; //杯子显示显示大小判断
	public UIProgressBar ProtectGoldBagBar; //人物金币袋保护显示
	public UIStateToggleBtn GoldBagToggle;
	
	bool IsFriend = false;
	DateTime AcessGoldBagTime;
	
	public UIButton SpeedUpGoldBag;

	public UIOthersDogsItems OthersDogsItems;
	
	
	protected void Start(){
		sInstance = this;
		UIHouse.UIPrimierShowHideDelegate += ShowHidePlayerMainINFO;
		ShowHidePlayerMainINFO(true);		
		// The speed-up button is visible only in the house scene.
		SpeedUpGoldBag.Hide(!(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE));
		// The button calls the method by name, so renaming ClickSpeedUpGoldBag silently
		// disconnects it.
		SpeedUpGoldBag.scriptWithMethodToInvoke = this;
		SpeedUpGoldBag.methodToInvoke = "ClickSpeedUpGoldBag";
	}
	
	public override void OnRefresh(){
		if(ShowData != null){
			ShowInfo(ShowData);
		}
	}
	
    public override void ShowInfo(PlayerLShowInfo info)
    {
		IsFriend = GameData.instance.FriendList.ContainsKey(info.info.UserID);
		PlayerBarText.Text = GetPlayerBarText();
		PlayerDiamondText.Text = info.Cash;
		PlayerGoldText.Text = info.Gold;
		PlayerLevelText.Text = info.info.Level.ToString();
		PlayerHeartBar.Value = info.HeartPercent;
		SetFreindFrendObj();
		List<SimpleSprite> list = new List<SimpleSprite>();
		list.Add(PlayerImage);
		LoadPhotoManager.instance.ApplyPhoto(GameData.instance.PlayerPhotoApplyID, info.info.Icon, list,89, 89, info.info.Gender);
		SetPlayerGoldBag();
		if(OthersDogsItems != null){
			OthersDogsItems.SetRefresh(info.info.DogList);
		}
    }
	
	//获得玩家的留言
	string GetPlayerBarText()
	{
		// On the player's own panel the bar shows a single space instead of a name.
		if(GameData.instance.RoleInfo.UserID == this.ShowData.info.UserID){
			return " ";
		}
		return ShowData.PlayerName;
	}
	
	//设置人物是否加为好友时的状态
	public void SetFreindFrendObj(){
		// Other players get popularity and cup counts; on the player's own panel the flower and
		// trophy objects are moved to z 1000, away from their layout position.
		if(!ShowData.IsSelf)
		{
			PlayerPopularityText.Text = ShowData.info.HousePraisedTimes.ToString();
			PlayerTrophyText.Text = ShowData.info.PremierCup.ToString();
		}
		else
		{
			FlowerObj.transform.localPosition = new Vector3(0, 0, 1000);
			TrophyObj.transform.localPosition = new Vector3(0, 0, 1000);
		}
	}
	
	public void SetPlayerGoldBag(){
		ShowGoldBag(ShowData.info.GoldBag);
		GoldBagToggle.SetState(PlayerShowInfo.GetGoldBagState(ShowData.info.ProtectEndTime));
		ProtectGoldBagBar.Value = PlayerShowInfo.GetGoldBagProtectPercent(ShowData.info.ProtectEndTime);
		// The bag text is white while any protection remains and turns orange-brown once the
		// protection percent reaches 0.
		if (ProtectGoldBagBar.Value > 0)
		{
			PlayerGoldBag.Color = Color.white;
		}
		else
		{
			PlayerGoldBag.Color = new Color(0.803921580f, 0.337254912f, 0.101960786f);
		}
		
		// The countdown runs only if the take time is still ahead and the bag holds gold.
		if (!DataAnalysis.IsTimeArrive(ShowData.info.TakeGoldBagTime) && ShowData.info.GoldBag > 0)
		{
			AcessGoldBagTime = DataAnalysis.ConvertDateTime(ShowData.info.TakeGoldBagTime);
			ShowOrHideAcessGoldBagTime(true);
		}
		else
		{
			ShowOrHideAcessGoldBagTime(false);
		}
	}
	
	void OnDisable(){
		ShowOrHideAcessGoldBagTime(false);
	}
	
	void ShowOrHideAcessGoldBagTime(bool ishow){
		if(ishow){
			// This guard keeps repeated show calls from stacking extra InvokeRepeating timers,
			// which would make the countdown tick several times a second.
			if(isgoldbagcountdown){
				return;
			}
			isgoldbagcountdown = true;
			InvokeRepeating("ShowCurrentLeftAcessGoldBagTime", 0f,1f);
		}
		else
		{
			isgoldbagcountdown = false;
			CancelInvoke("ShowCurrentLeftAcessGoldBagTime");
			if(PlayerGoldBagCountDownText != null){
				PlayerGoldBagCountDownText.Text = " ";
			}
		}
	}
	bool isgoldbagcountdown = false;
	void ShowCurrentLeftAcessGoldBagTime()
	{
		// Once the target time is reached the timer stops itself and blanks the text; otherwise it
		// shows the time left, for example 90 seconds.
		if (AcessGoldBagTime <= DataAnalysis.GetGameTime())
		{
			ShowOrHideAcessGoldBagTime(false);
			return;
		}
		PlayerGoldBagCountDownText.Text = DataAnalysis.GetCountDownShowText(AcessGoldBagTime - DataAnalysis.GetGameTime());
	}
	
	void ShowGoldBag(int num)
	{
		int show_gold;
		// For the player's own panel the passed value is shown, which lets
		// SimDropMoneyGoldBagMoney preview an amount; for others the stored bag is shown.
		if (ShowData.IsSelf)
		{
			show_gold = num;
		}
		else
		{
			show_gold = ShowData.info.GoldBag;
		}
		// The text is clamped to the maximum: 1200 with a max of 1000 shows 1000. IsFullShow is
		// cleared only below or at the max, so the limit message appears once until then.
		if(show_gold <= ShowData.info.C_GoldBagMax){
			IsFullShow = false;
			PlayerGoldBag.Text = show_gold.ToString();
		}
		else 
		{
			PlayerGoldBag.Text = ShowData.info.C_GoldBagMax.ToString();
		}
		
		if (ShowData.IsSelf)
		{
			show_gold = num;
		}
		else
		{
			show_gold = GameData.instance.RoleInfo.GoldBag;
		}
		if (!IsFullShow)
		{
			if (show_gold >= GameData.instance.RoleInfo.C_GoldBagMax)
			{
				MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GoldBagLimited);
				IsFullShow = true;
			}
		}
	}
	bool IsFullShow = false;
	
	
	public void ClickSpeedUpGoldBag(UIButton btn){
		// An upgrade cost of zero or less means the bag cannot be upgraded further.
		if (ShowData.info.C_GoldBagUpdNeed <= 0)
		{
			MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GoldBagLvlLimite);
			return;
		}
		
		UINoteWindow temp = new UINoteWindow();
		temp.note1 = DogsGameDefines.ComfirmGoldBagLvUp + " "+  ShowData.info.C_GoldBagUpdNeed;
		temp.IsGoldenShow = true;
		temp.UINoteWindowComFirmDele = SpeedUpComFirm;
		temp.uinote_style =UINoteWindow.UINoteStyle.Two_Button;
		UINoteWindow.instance.AddOneShowToNoteList(temp);
	}
	private void SpeedUpComFirm()
	{
		// The upgrade request is queued only if CheckAccountNum accepts the cost.
		if(MyExceptionManager.instance.CheckAccountNum(ShowData.info.C_GoldBagUpdNeed,0)){
			MyRequestChecker.AddOneRequest(GoldBagLvUp);
		}
	}
	
	
	IEnumerable<bool> GoldBagLvUp(MyRequestChecker data){
		NetControl.instance.netbase.GoldBagLvlUp();
		// The request checker reads false as still waiting and true as finished.
		yield return false;//等待操作

		yield return true;//需要返回一个操作完成信号
		
	}
	
	void ShowHidePlayerMainINFO(bool isshow)
	{
		HelperTool.EnableGameObj(this.gameObject, isshow);
		if(isshow)
		{
			OnRefresh();
		}
	}
	
	/**
	 * 做增加金币袋金额的假动画
	 */
	public void SimDropMoneyGoldBagMoney(int num)
	{
		// Only the display changes; ShowData keeps its stored gold bag value.
		ShowGoldBag(num);
	}
	
	
	
	
	
	
	
}
