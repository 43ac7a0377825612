/*
 * Holds one lazily created shared object with the player and dog display data, copied from
 * GameData's role info, and pushes it to the player and dog UI panels when those panels exist. The
 * player methods read the visited user's role info in the friend house and friend backyard scenes,
 * and the player's own role info elsewhere. They do nothing while the level named LoadingLevel is
 * loaded. The dog methods find a dog by id in the player's own dog list or take the data directly.
 * HasNewDog places a new dog in the scene and selects it.
 */
using UnityEngine;
using protocol;

public class InfoExChange{
	/// <summary>
	/// Created on the first read of instance and reused by every later call.
	/// </summary>
	private static InfoExChange sInstance=null;
	public static InfoExChange instance{
		get{
			if(sInstance==null){
				sInstance=new InfoExChange();
			}
			return sInstance;
		}
	}
	GameObject go;
	public DogsLShowInfo CurDogShowInfo=new DogsLShowInfo();
	public PlayerLShowInfo CurPlayerShowInfo=new PlayerLShowInfo();

	public void SetPlayerInfo(){
		if(Application.loadedLevelName=="LoadingLevel"){
			return;
		}
		PtCntUserRoleInfo CurRoleInfo;
		// In a friend's scenes the panel shows the visited user, so their house ID is also the one
		// passed on below.
		if(newGameMain.instance.curScene==newGameMain.GameScene._FRIENDSHOUSE
		   ||newGameMain.instance.curScene==newGameMain.GameScene._FRIENDSBACKYARD){
			CurRoleInfo=GameData.instance.VisitUserRoleInfo;
			CurPlayerShowInfo.SetNewData(CurRoleInfo);
		}
		else{
			CurRoleInfo=GameData.instance.RoleInfo;
			CurPlayerShowInfo.SetNewData(CurRoleInfo);
		}
		
		if(UIPlayerMainInfo.instance!=null){
			UIPlayerMainInfo.instance.SetRefresh(CurPlayerShowInfo);
		}
		
		// Runs after the panel refresh, and SetPlayerHouse acts only in backyard levels.
		SetPlayerHouse(CurRoleInfo.HouseID);
	}
	public void ModifyRoleInfo(){
		if(Application.loadedLevelName=="LoadingLevel"){
			return;
		}
		SetPlayerInfo();
	}	
	public void SetPlayerInfoForPropertyUpdate(){
		if(Application.loadedLevelName=="LoadingLevel"){
			return;
		}
		PtCntUserRoleInfo CurRoleInfo;
		if(newGameMain.instance.curScene==newGameMain.GameScene._FRIENDSHOUSE
		   ||newGameMain.instance.curScene==newGameMain.GameScene._FRIENDSBACKYARD){
			CurRoleInfo=GameData.instance.VisitUserRoleInfo;
			CurPlayerShowInfo.SetNewData(CurRoleInfo);
		}
		else{
			CurRoleInfo=GameData.instance.RoleInfo;
			CurPlayerShowInfo.SetNewData(CurRoleInfo);
		}
		
		// SetPlayerInfo loads the same role info again, then refreshes the panel and the house.
		SetPlayerInfo();
	}

	public void SetDogsInfo(){
		// Copies dog data only when the selected pet belongs to the player. Otherwise
		// CurDogShowInfo keeps its previous values, but the panel below is still refreshed with
		// them.
		if(newGameMain.instance.ProcessSelectPet()!=null
		   &&(newGameMain.instance.ProcessSelectPet().user_id==GameData.instance.RoleInfo.UserID)){
			// If no dog matches, the data stays unchanged.
			foreach(PtCntUserDogInfo doglist in GameData.instance.RoleInfo.DogList){
			    if(doglist.UserDogID==newGameMain.instance.selectDogManager.dog_id){
				   CurDogShowInfo.UserID=GameData.instance.RoleInfo.UserID;
				   CurDogShowInfo.SetNewData(doglist);
				   break;
			      }
			}
		}
		if(UIDogsMainAttribute.instance!=null){		
			Debuger.Log("CurDogsShowInfo charm : "+CurDogShowInfo.DogsCharm);
			UIDogsMainAttribute.instance.SetRefresh(CurDogShowInfo);

		}
	}
	public void SetDogsInfo(int dog_id){
		foreach(PtCntUserDogInfo doglist in GameData.instance.RoleInfo.DogList){
			if(doglist.UserDogID==dog_id){
				CurDogShowInfo.UserID=GameData.instance.RoleInfo.UserID;
				CurDogShowInfo.SetNewData(doglist);
				break;
			}
		}

		if(UIDogsMainAttribute.instance!=null){
			UIDogsMainAttribute.instance.SetRefresh(CurDogShowInfo);
		}
	}
	/// <summary>
	/// No lookup happens here, so the caller can pass another user's dog together with that user's
	/// id.
	/// </summary>
	public void SetDogsInfo(int userid,PtCntUserDogInfo doginfo){				
		CurDogShowInfo.UserID=userid;
		CurDogShowInfo.SetNewData(doginfo);

		if(UIDogsMainAttribute.instance!=null){
			UIDogsMainAttribute.instance.SetRefresh(CurDogShowInfo);
		}
	}
	
	/// <summary>
	/// 修改狗狗信息列表
	/// </summary>
	public void ModifyDogInfo(){
		if(newGameMain.instance.selectDogManager==null){
			return;
		}
		PtCntUserDogInfo tempinfo=GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
		SetDogsInfo(tempinfo.UserDogID);
	}

	public void SetPlayerHouse(int player_houseid){
		// Levels other than these two ignore the house id.
		switch(Application.loadedLevelName){
		case "backyard":
		case "friendsbackyard":
			UIHouse.instance.SetPlayerHouse(player_houseid);
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// 生成新的狗送到场景狂
	/// </summary>
	/// <param name="doginfo">Doginfo.</param>
	public void HasNewDog(PtCntUserDogInfo doginfo){
		// Only dogs with State 0 are spawned, always under the player's own user id, and then
		// become the selected pet.
		if(doginfo.State==0){
			newGameMain.instance.AddDogInScene(doginfo.DogItemID,doginfo.UserDogID,GameData.instance.RoleInfo.UserID);
			newGameMain.instance.SetSelectPet(doginfo.UserDogID,GameData.instance.RoleInfo.UserID);
		}
	}
}
