using UnityEngine;
using System;
using protocol;

/// <summary>
/// Dogs display data for the center.
/// </summary>
public class MiddleTransData<T>
{
	public T info;
	
	public MiddleTransData ()
	{
	}
	
	public void SetNewData(T data)
	{
		info=data;
	}
}

/// <summary>
/// 狗的中间显示类
/// </summary>
public class DogsLShowInfo:MiddleTransData<PtCntUserDogInfo>
{
	private int mUserID;
	
	public DogsLShowInfo()
	{
	}
	
	public DogsLShowInfo(int userid,PtCntUserDogInfo t)
	{
		UserID=userid;
		SetNewData(t);
	}
	
	/// <summary>
	/// Sets the dogs image.
	/// </summary>
	/// <param name='image'>
	/// Image.
	/// </param>
	public void SetDogsImage(SimpleSprite image)
	{
		DogsShowInfo.SetDogsImage(image,info.DogItemID);
	}
	
	/// <summary>
	/// Gets or sets the user I.
	/// </summary>
	/// <value>
	/// The user I.
	/// </value>
	public int UserID{
		get{
			return mUserID;
		}
		set{
			mUserID=value;
		}	
	}
	
	/// <summary>
	/// Gets the dogs name.
	/// </summary>
	/// <value>
	/// The dogs name.
	/// </value>
	public string DogsName{
		get{
			return DataAnalysis.CheckSpechars(info.NickName);
		}
	}
	
	/// <summary>
	/// Gets the dogs energy.
	/// </summary>
	/// <value>
	/// The dogs energy.
	/// </value>
	public string DogsEnergy{
		get{
			return DogsShowInfo.GetDogEnergy(info.Bones,info.C_MaxBones);
		}
	}
	
	/// <summary>
	/// Gets the dogs matrity.
	/// </summary>
	/// <value>
	/// The dogs matrity.
	/// </value>
	public string DogsMatrity{
		get{
			return DogsShowInfo.GetDogMaturity(info.Maturity,info.C_MaxMaturity);
		}
	}
	
	/// <summary>
	/// Gets the dogs matrity percent text.
	/// </summary>
	/// <value>
	/// The dogs matrity percent text.
	/// </value>
	public string DogsMatrityPercentText{
		get{
			return DogsShowInfo.GetDogMaturityPercentText(info.Maturity,info.C_MaxMaturity);
		}
	}
	
	/// <summary>
	/// Gets the dogs matrity percent.
	/// </summary>
	/// <value>
	/// The dogs matrity percent.
	/// </value>
	public float DogsMatrityPercent{
		get{
			return DogsShowInfo.GetDogMaturityPercent(info.Maturity,info.C_MaxMaturity);
		}
	}
	
	/// <summary>
	/// Gets the dogs clean.
	/// </summary>
	/// <value>
	/// The dogs clean.
	/// </value>
	public float DogsClean{
		get{
			return DogsShowInfo.GetPercDogsClean(info.Clean);
		}
	}
	
	/// <summary>
	/// Gets the dogs mood.
	/// </summary>
	/// <value>
	/// The dogs mood.
	/// </value>
	public float DogsMood{
		get{
			return DogsShowInfo.GetPercDogsMood(info.Intimacy);
		}
	}
	
	/// <summary>
	/// Gets the dogs food.
	/// </summary>
	/// <value>
	/// The dogs food.
	/// </value>
	public float DogsFood{
		get{
			return DogsShowInfo.GetPercDogsFood(info.Food);
		}
	}
	
	/// <summary>
	/// Gets the dogs water.
	/// </summary>
	/// <value>
	/// The dogs water.
	/// </value>
	public float DogsWater{
		get{
			return DogsShowInfo.GetPercDogsWater(info.Water);
		}
	}
	
	/// <summary>
	/// Gets a value indicating whether this <see cref="DogsLShowInfo"/>
	/// musk state.
	/// </summary>
	/// <value>
	/// <c>true</c> if state; otherwise, <c>false</c>.
	/// </value>
	public bool IsFullState{
		get{
			return DogsShowInfo.GetIsFullState(info.Food,info.Intimacy,info.Water,info.Clean);
		}
	}
	
	/// <summary>
	/// Gets the dogs use identifier.
	/// </summary>
	/// <value>
	/// The dogs use identifier.
	/// </value>
	public int DogsUseId{
		get{
			return info.UserDogID;
		}
	}
	
	/// <summary>
	/// 狗的下次剩余时间的显示
	/// </summary>
	/// <value>
	/// The item.
	/// </value>
	public DateTime  NextDogsEnergyResumeTime{
		get{
			return DogsShowInfo.GetNextEnergyResumeTime(info.LastBonesCalcTime);
		}
	}
	
	/// <summary>
	/// Gets the dogs birth.
	/// </summary>
	/// <value>
	/// The dogs birth.
	/// </value>
	public string DogsBirth{
		get{
			return DataAnalysis.ComputeBirth(info.GetTime);
		}
	}
	
	/// <summary>
	/// Gets the type of the dogs blood.
	/// </summary>
	/// <value>
	/// The type of the dogs blood.
	/// </value>
	public string DogsBlood{
		get{
			return DogsShowInfo.GetDogsBlood(info.NoFullBlood);
		}
	}
	
	/// <summary>
	/// Gets the dogs breed.
	/// </summary>
	/// <value>
	/// The dogs breed.
	/// </value>
	public string DogsBreed{
		get{
			return DogsShowInfo.GetDogsBreed(info.DogItemID);
		}
	}
	
	/// <summary>
	/// Gets the dogs charm.
	/// </summary>
	/// <value>
	/// The dogs charm.
	/// </value>
	public string DogsCharm{
		get{
			return info.C_Charm.ToString();
		}
	}
	
	/// <summary>
	/// Gets the dogs generation.
	/// </summary>
	/// <value>
	/// The dogs generation.
	/// </value>
	public string DogsGeneration{
		get{
			return DogsShowInfo.GetDogGeneration(info.Generations);
		}
	}
	
	/// <summary>
	/// Gets the dogs health.
	/// </summary>
	/// <value>
	/// The dogs health.
	/// </value>
	public string DogsHealth{
		get{
			return info.Health.ToString();
		}
	}
	
	/// <summary>
	/// Gets the dogs size.
	/// </summary>
	/// <value>
	/// The dogs size.
	/// </value>
	public string DogsSize{
		get{
			return GrowInfoConfig.GetGrowthProcessText((DataAnalysis.GetGameTime() - DateTime.Parse(info.GetTime)).Days);
		}
	}
	
	/// <summary>
	/// 繁殖状态.
	/// </summary>
	/// <value>
	/// The dogs status.
	/// </value>
	public string DogsStatus{
		get{
			return DogsShowInfo.GetDogsStatus(info.MarryState);
		}
	}
	
	/// <summary>
	/// Gets the dogs age.
	/// </summary>
	/// <value>
	/// The dogs age.
	/// </value>
	public string DogsAge{
		get{
			return DogsShowInfo.GetDogAge(info.GetTime);
		}
	}
	
	/// <summary>
	/// Gets the dogs character.
	/// </summary>
	/// <value>
	/// The dogs character.
	/// </value>
	public string DogsCharacter{
		get{
			return DogsShowInfo.GetDogCharacterName(info.Traits1);
		}
	}
	
	/// <summary>
	/// Gets the dogs hair.
	/// </summary>
	/// <value>
	/// The dogs hair.
	/// </value>
	public string DogsHair{
		get{
			return DogsShowInfo.GetDogHair(info.DogItemID);
		}	
	}

	/// <summary>
	/// Gets the dogs gender.
	/// </summary>
	/// <value>
	/// The dogs gender.
	/// </value>
	public int DogsGender{
		get{
			return DogsShowInfo.GetDogsGender(info.Gender);
		}
	}
	
	/// <summary>
	/// Gets a value indicating whether this dog is he has marry.
	/// </summary>
	/// <value>
	/// <c>true</c> if he has marry; otherwise, <c>false</c>.
	/// </value>
	public bool HasMarry{
		get{
			return DogsShowInfo.GetIsDogsMarried(info.MarryState);
		}
	}
	
	/// <summary>
	/// Gets a value indicating whether this dog is is preg.
	/// </summary>
	/// <value>
	/// <c>true</c> if this instance is preg; otherwise, <c>false</c>.
	/// </value>
	public bool IsPreg{
		get{
			return DogsShowInfo.GetIsPreg(info.Gender,info.FetationHealth);
		}
	}
	
	/// <summary>
	/// Gets a value indicating whether this dog is has preg dog.
	/// </summary>
	/// <value>
	/// <c>true</c> if has preg dog; otherwise, <c>false</c>.
	/// </value>
	public bool HasPregDog{
		get{
			return DogsShowInfo.HasPreg(info.Gender,info.MarryState);
		}
	}
	
	/// <summary>
	/// Gets the preg fetation.
	/// </summary>
	/// <value>
	/// The preg fetation.
	/// </value>
	public byte PregFetation{
		get{
			return DogsShowInfo.GetDogsFetation(info.Gender,info.FetationHealth);
		}
	}
	
	/// <summary>
	/// Gets the marry data.
	/// </summary>
	/// <value>
	/// The marry data.
	/// </value>
	public string MarryData{
		get{
			return DogsShowInfo.GetDogsMarryDays(info.LastMarryTime);
		}
	}
	
	/// <summary>
	/// Gets the marry day.
	/// </summary>
	/// <value>
	/// The marry day.
	/// </value>
	public string MarryDay{
		get{
			return DogsGameDefines.MARRY_DATE+DataAnalysis.ComputeBirth(info.LastMarryTime);
		}
	}
	
	/// <summary>
	/// Gets the pregnancy time.
	/// </summary>
	/// <value>
	/// The pregnancy time.
	/// </value>
	public string PregnancyTime{
		get{
			return DogsShowInfo.GetDogPregTime(info.MarryState,info.LastParturitionTime);
		}
	}

	/// <summary>
	/// Gets the pregnancy state.
	/// </summary>
	/// <value>
	/// The pregnancy state.
	/// </value>
	public string PregnancyState{
		get{
			return DogsShowInfo.GetDogPregState(IsPreg,info.MarryState);
		}
	}
	
	/// <summary>
	/// Gets the size growth percent.
	/// </summary>
	/// <value>
	/// The size growth percent.
	/// </value>
	public string SizeGrowthPercent{
		get{
			return DogsShowInfo.GetDogGrowthPercent(info.GetTime);
		}
	}
	
	/// <summary>
	/// Gets the attack value.
	/// </summary>
	/// <value>
	/// The attack value.
	/// </value>
	public string AttackValue{
		get{
			return DogsShowInfo.GetDogAttack(info).ToString();
		}
	}
}

/// <summary>
/// Dogs show info.
/// </summary>
public class DogsShowInfo
{
	public DogsShowInfo()
	{
	}
	
	
	/// <summary>
	/// Gets the type of the dogs gender.
	/// </summary>
	/// <returns>
	/// The dogs gender.
	/// </returns>
	/// <param name='gender'>
	/// Gender.
	/// </param>
	public static int GetDogsGender(byte gender)
	{
		return gender==1?0:1;
	}
	
	/// <summary>
	/// Gets the dog generation.
	/// </summary>
	/// <returns>
	/// The dog generation.
	/// </returns>
	/// <param name='generations'>
	/// Generations.
	/// </param>
	public static string GetDogGeneration(int Generations)
	{
		return DogsGameDefines.Gen_Show_Text.Replace("X",Generations.ToString());
	}
	
	/// <summary>
	/// Gets the type of the dogs blood.
	/// </summary>
	/// <returns>
	/// The dogs blood.
	/// </returns>
	/// <param name='blood'>
	/// Blood.
	/// </param>
	public static string GetDogsBlood(byte blood)
	{
		return blood==1?DogsGameDefines.DogsBloodTypeText:DogsGameDefines.DogsBloodPureTypeText;
	}

	/// <summary>
	/// Gets the dog I con.
	/// </summary>
	/// <returns>
	/// The dog I con.
	/// </returns>
	/// <param name='dogitem'>
	/// Dogitem.
	/// </param>
	public static string GetDogICon(int dogitem)
	{
		return DogsInfoConfig.instance.GetDogInfo(dogitem).Icon;
	}
	
	/// <summary>
	/// Sets the dogs image.
	/// </summary>
	/// <param name='DogImage'>
	/// Dog image.
	/// </param>
	/// <param name='dogitemid'>
	/// Dogitemid.
	/// </param>
	public static void SetDogsImage(SimpleSprite DogImage,int dogitemid)
	{
		Texture2D dogimage=DogsInfoConfig.instance.GetDogImage(dogitemid);
		if(dogimage!=null)
		{	
			DogImage.SetTexture(dogimage);
			DogImage.SetUVs(new Rect(0,0,1,1));
		}
		else
		{
			Debuger.LogError("dogitemid:"+dogitemid+" is not exit");
		}
	}
	
	/// <summary>
	/// Gets the dogs energy.
	/// </summary>
	/// <returns>
	/// The dogs energy.
	/// </returns>
	/// <param name='bones'>
	/// Bones.
	/// </param>
	/// <param name='maxbones'>
	/// Maxbones.
	/// </param>
	public static string GetDogEnergy(short bones,short maxbones)
	{
		return bones.ToString()+"/"+maxbones.ToString();
	}
	
	/// <summary>
	/// Gets the dogs breed.
	/// </summary>
	/// <returns>
	/// The dogs breed.
	/// </returns>
	/// <param name='dogitem'>
	/// Dogitem.
	/// </param>
	public static string GetDogsBreed(int dogitem)
	{
		return DogsInfoConfig.instance.GetDogInfo(dogitem).Describe;
	}
	
	/// <summary>
	/// Gets the dogs status.
	/// </summary>
	/// <returns>
	/// The dogs status.
	/// </returns>
	/// <param name='state'>
	/// State.
	/// </param>
	public static string GetDogsStatus(byte state)
	{
		return state==0?DogsGameDefines.Attribute_Single_SHOW_Text:DogsGameDefines.Attribute_Married_SHOW_Text;
	}
	
	/// <summary>
	/// Gets the dog size.
	/// </summary>
	/// <returns>
	/// The dog size.
	/// </returns>
	/// <param name='GetTime'>
	/// Get time.
	/// </param>
	public static string GetDogSize(string GetTime)
	{
		int days=(GameTimeManager.instance.Local_Time -DateTime.Parse(GetTime)).Days;
		if(days<=20)
		{
			return DogsGameDefines.DogsSizeU;
		}
		else if(days<=45)
		{
			return DogsGameDefines.DogsSizeS;
		}
		else if(days <=90)
		{
			return DogsGameDefines.DogsSizeM;
		}
		else if(days <=150)
		{
			return DogsGameDefines.DogsSizeX;
		}else{
			return DogsGameDefines.DogsSizeXL;
		}
	}
	
	/// <summary>
	/// Gets the dog growth percent.
	/// </summary>
	/// <returns>
	/// The dog growth percent.
	/// </returns>
	/// <param name='GetTime'>
	/// Get time.
	/// </param>
	public static string GetDogGrowthPercent(string GetTime)
	{
		int days=(GameTimeManager.instance.Local_Time -DateTime.Parse(GetTime)).Days;
		
		if(days<=20)
		{
			return (days*100/20).ToString()+"%";
		}
		else if(days<=45)
		{
			return ((days-20)*100/25).ToString()+"%";
		}
		else if(days <=90)
		{
			return ((days-45)*100/45).ToString()+"%";
		}
		else if(days <=150)
		{
			return ((days-90)*100/60).ToString()+"%";
		}else{
			return "("+100+"%)";
		}
	}
	
	/// <summary>
	/// Gets the dog age.
	/// </summary>
	/// <returns>
	/// The dog age.
	/// </returns>
	/// <param name='GetTime'>
	/// Get time.
	/// </param>
	public static string GetDogAge(string GetTime)
	{
		return (DataAnalysis.GetGameTime() -DateTime.Parse(GetTime)).Days+DogsGameDefines.Attribute_Days_SHOW_Text;
	}
	
	/// <summary>
	/// Gets the name of the dog character.
	/// </summary>
	/// <returns>
	/// The dog character name.
	/// </returns>
	/// <param name='Traits1'>
	/// Traits1.
	/// </param>
	public static string GetDogCharacterName(int Traits1)
	{
		return DogsCharacterShowInfo.GetDogsCharacterName(Traits1);
	}
	
	/// <summary>
	/// Gets the dog hair.
	/// </summary>
	/// <returns>
	/// The dog hair.
	/// </returns>
	/// <param name='dogitem'>
	/// Dogitem.
	/// </param>
	public static string GetDogHair(int dogitem)
	{
		return DogsInfoConfig.instance.GetDogInfo(dogitem).Describe;
	}
	
	/// <summary>
	/// Gets the dog maturity.
	/// </summary>
	/// <returns>
	/// The dog maturity.
	/// </returns>
	/// <param name='maturity'>
	/// Maturity.
	/// </param>
	public static string GetDogMaturity(int maturity,int maxvalue)
	{
		return "XP "+maturity.ToString()+"/"+maxvalue.ToString();
	}
	
	/// <summary>
	/// Gets the dog maturity percent text.
	/// </summary>
	/// <returns>
	/// The dog maturity percent text.
	/// </returns>
	/// <param name='maturity'>
	/// Maturity.
	/// </param>
	public static string GetDogMaturityPercentText(int maturity,int maxvalue)
	{
		return ((int)(GetDogMaturityPercent(maturity,maxvalue)*100))+"%";
	}
	
	/// <summary>
	/// Gets the dog maturity percent.
	/// </summary>
	/// <returns>
	/// The dog maturity percent.
	/// </returns>
	/// <param name='maturity'>
	/// Maturity.
	/// </param>
	public static float GetDogMaturityPercent(int maturity,int maxvalue)
	{
		return ((float)maturity/(float)maxvalue);
	}
	
	/// <summary>
	/// Gets the dogs marry days.
	/// </summary>
	/// <returns>
	/// The dogs marry days.
	/// </returns>
	/// <param name='LastMarryTime'>
	/// Last marry time.
	/// </param>
	public static string GetDogsMarryDays(string LastMarryTime)
	{
		DateTime newmarrytime;
		if(DateTime.TryParse(LastMarryTime, out newmarrytime)){
			return DogsGameDefines.MARRY_DAYS+(DataAnalysis.GetGameTime()-DateTime.Parse(LastMarryTime)).Days+DogsGameDefines.Attribute_Days_SHOW_Text;
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is is preg.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is is preg; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='gender'>
	/// Gender.
	/// </param>
	/// <param name='FetationHealth'>
	/// Fetation health.
	/// </param>
	public static bool GetIsPreg(byte gender,byte FetationHealth)
	{
		if(gender==2 && FetationHealth > 50)
			return true;
		return false;
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance has preg.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance has preg; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='gender'>
	/// Gender.
	/// </param>
	/// <param name='MarryState'>
	/// Marry state.
	/// </param>
	public static bool HasPreg(byte gender,byte MarryState)
	{
		if(gender==2 && MarryState==3)
		{
			return true;
		}else{
			if( GameData.instance.ViewSelectDogInfo().Gender==2 && 
				MarryState==3)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Gets the dogs fetation.
	/// </summary>
	/// <returns>
	/// The dogs fetation.
	/// </returns>
	/// <param name='gender'>
	/// Gender.
	/// </param>
	/// <param name='FetationHealth'>
	/// Fetation health.
	/// </param>
	public static byte GetDogsFetation(byte gender,byte FetationHealth)
	{
		if(gender==2)
		{
			return FetationHealth;
		}else{
			return GameData.instance.ViewSelectDogInfo().FetationHealth;
		}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is dogs married.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is dogs married; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='MarryState'>
	/// Marry state.
	/// </param>
	public static bool GetIsDogsMarried(byte MarryState)
	{
		if(MarryState>0)
			return true;
		return false;
	}
	
	/// <summary>
	/// Gets the dog preg time.
	/// </summary>
	/// <returns>
	/// The dog preg time.
	/// </returns>
	/// <param name='MarryState'>
	/// Marry state.
	/// </param>
	/// <param name='LastParturitionTime'>
	/// Last parturition time.
	/// </param>
	public static string GetDogPregTime(byte MarryState,string LastParturitionTime)
	{
		if(MarryState==3)
		{
			return DataAnalysis.ComputeBirth(LastParturitionTime);
		}
		return " ";
	}
	
	/// <summary>
	/// Gets the state of the dog preg.
	/// </summary>
	/// <returns>
	/// The dog preg state.
	/// </returns>
	/// <param name='ispreg'>
	/// Is a preg.
	/// </param>
	/// <param name='MarryState'>
	/// Marry state.
	/// </param>
	public static string GetDogPregState(bool ispreg,byte MarryState)
	{
		if(MarryState==3)
		{
			if(ispreg)
				return DogsGameDefines.Pregnancy_State+DogsGameDefines.Pregnancy_State_1;
			else
				return DogsGameDefines.Pregnancy_State+DogsGameDefines.Pregnancy_State_2;
		}
		return DogsGameDefines.NO_PREGNANCY_INFO;
	}
	
	/// <summary>
	/// Gets the perc dogs clean.
	/// </summary>
	/// <returns>
	/// The perc dogs clean.
	/// </returns>
	/// <param name='clean'>
	/// Clean.
	/// </param>
	public static float GetPercDogsClean(byte clean)
	{
		return (clean/100f);
	}
	
	/// <summary>
	/// Gets the perc dogs food.
	/// </summary>
	/// <returns>
	/// The perc dogs food.
	/// </returns>
	/// <param name='food'>
	/// Food.
	/// </param>
	public static float GetPercDogsFood(byte food)
	{
		return (food/100f);
	}
	
	/// <summary>
	/// Gets the perc dogs water.
	/// </summary>
	/// <returns>
	/// The perc dogs water.
	/// </returns>
	/// <param name='water'>
	/// Water.
	/// </param>
	public static float GetPercDogsWater(byte water)
	{
		return (water/100f);
	}
	
	/// <summary>
	/// Gets the perc dogs mood.
	/// </summary>
	/// <returns>
	/// The perc dogs mood.
	/// </returns>
	/// <param name='mood'>
	/// Mood.
	/// </param>
	public static float GetPercDogsMood(byte mood)
	{
		return (mood/100f);
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is full state the specified mood food clean water.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is full state the specified mood food clean water; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='mood'>
	/// Mood.
	/// </param>
	/// <param name='food'>
	/// Food.
	/// </param>
	/// <param name='clean'>
	/// Clean.
	/// </param>
	/// <param name='water'>
	/// Water.
	/// </param>
	public static bool GetIsFullState(byte mood,byte food,byte clean,byte water)
	{
		if(mood < 100)
			return false;
		if(food < 100)
			return false;
		if(clean < 100)
			return false;
		if(water < 100)
			return false;
		return true;
	}
	
	/// <summary>
	/// Gets the next energy resume time.
	/// </summary>
	/// <returns>
	/// The next energy resume time.
	/// </returns>
	/// <param name='LastBonesCalcTime'>
	/// Last bones calc time.
	/// </param>
	public static DateTime GetNextEnergyResumeTime(string LastBonesCalcTime)
	{
		return DateTime.Parse(LastBonesCalcTime).AddMinutes(DogsGameDefines.Energy_Resume_Time);
	}
	
	/// <summary>
	/// Determines whether this instance has learn all motion the specified doguserid.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance has learn all motion the specified doguserid; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='doguserid'>
	/// Doguserid.
	/// </param>
	public static bool HasLearnAllMotion(int doguserid)
	{
		if(GameData.instance.GetCntDogInfoByDogID(doguserid).MotionList.Count < 19)
			return false;
		return true;
	}
	
	/// <summary>
	/// Determines whether this instance is is percent value full the specified percentvalue.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is is percent value full the specified percentvalue; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='percentvalue'>
	/// Percentvalue.
	/// </param>
	public static bool IsPercentValueFull(float percentvalue)
	{
		if(percentvalue*100>=100)
			return true;
		return false;
	}
	
	public static bool IsManturityFull(int maturity,int maxvalue)
	{
		return IsPercentValueFull(GetDogMaturityPercent(maturity,maxvalue));
	}
	
	/// <summary>
	/// Determines whether the specified gender_a gender_b is gender same
	/// </summary>
	/// <returns>
	/// <c>true</c> if the specified gender_a gender_b is gender same; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='gender_a'>
	/// Gender_a.
	/// </param>
	/// <param name='gender_b'>
	/// Gender_b.
	/// </param>
	public static bool CheckIsGenderSame(int gender_a,int gender_b)
	{
		if(gender_a==1 && gender_b==1)
			return true;
		else if(gender_a!=1 && gender_b!=1)
		 	return true;
		return false;
	}

	/// <summary>
	/// Gets the dog tired value.
	/// </summary>
	/// <returns>
	/// The dog tired value.
	/// </returns>
	/// <param name='RobFatigue'>
	/// Rob fatigue.
	/// </param>
	public static string GetDogTiredValue(int RobFatigue)
	{
		return (100-RobFatigue).ToString()+"%";
	}
	
	/// <summary>
	/// Gets the mix need card.
	/// </summary>
	/// <returns>
	/// The mix need card.
	/// </returns>
	/// <param name='basecharm'>
	/// Basecharm.
	/// </param>
	public static int GetMixUpNeedCard(int basecharm)
	{
		int itemadd=(basecharm-20)/40;
		if(5+itemadd>=5)
			return 5;
		return 3+itemadd;
	}
	
	public static int GetInheritNeedGold(int old_generation,int new_generation)
	{
		return 50000*(new_generation-old_generation);
	}
	
	/// <summary>
	/// Gets the dog attack.
	/// </summary>
	/// <returns>
	/// The dog attack.
	/// </returns>
	/// <param name='dog_info'>
	/// Dog_info.
	/// </param>
	public static int GetDogAttack(PtCntUserDogInfo dog_info)
	{
		if(dog_info.MarryState == 3) {
			return (int)(dog_info.C_Agile / 2);
		} else {
			return (int)dog_info.C_Agile;
		}
	}
	
	/// <summary>
	/// Gets the character add buff.
	/// </summary>
	/// <returns>
	/// The character add buff.
	/// </returns>
	/// <param name='source_c'>
	/// Source_c.
	/// </param>
	/// <param name='target_c'>
	/// Target_c.
	/// </param>
	public static float GetCharacterAddBuff(byte source_c,byte target_c,bool UseFairCard=false)
	{
		//公平牌效果
		if(UseFairCard)
			return 1;
		
		if(source_c != 0 && target_c != 0)
		{
			if (source_c - target_c == -1) {
				return(1.1f);
			} else if (source_c - target_c == 1) {
				return(0.9f);
			} else if (source_c == EnumDogCharacter.EDC_CharacterA && target_c == EnumDogCharacter.EDC_CharacterD) {
				return(0.9f);
			} else if (source_c == EnumDogCharacter.EDC_CharacterD && target_c == EnumDogCharacter.EDC_CharacterA) {
				return(1.1f);
			}
		}
		return(1f);
	}
	
	public static string GetDogCharcterType(byte id)
	{
		switch(id)
		{
			default:
				return " ";
			case EnumDogCharacter.EDC_CharacterA:
				return "A";
			case EnumDogCharacter.EDC_CharacterB:
				return "B";
			case EnumDogCharacter.EDC_CharacterC:
				return "C";
			case EnumDogCharacter.EDC_CharacterD:
				return "D";
		}
	}
	
	/// <summary>
	/// Gets the dog max fetationlosstimes.
	/// </summary>
	/// <returns>
	/// The dog max fetationlosstimes.
	/// </returns>
	/// <param name='totalborncharm'>
	/// Totalborncharm.
	/// </param>
	public static int GetDogMaxFetationlosstimes(int totalborncharm)
	{
		//配种，最低为3次掉胎
		int dailylosetimes=40*(20/totalborncharm);
		if(dailylosetimes<3)
			dailylosetimes=3;
		if(100 % dailylosetimes!=0){
			return 100/dailylosetimes+1;
		}
		return 100/dailylosetimes;
	}
	
	public static string GetSkinShaderName(bool HasPattern,bool HasCutOut,bool HasColor)
	{
		if(HasPattern && HasCutOut && HasColor)
			return "Custom/DecalCutoutHSL";
		
		else if(!HasPattern && HasCutOut && HasColor)
			return "Custom/CutoutHSL";
		
		else if(HasCutOut && !HasColor)
			return "Unlit/Transparent Cutout";
			
		else if(HasPattern && !HasCutOut && !HasColor)
			return "NewDecal";
		
		else if(HasPattern && !HasCutOut && HasColor)
			return "Custom/DecalHSL";
			
		else if(!HasPattern && !HasCutOut && HasColor)
			return "Custom/HSL";
			
		return "Unlit/Texture";
	}
}
