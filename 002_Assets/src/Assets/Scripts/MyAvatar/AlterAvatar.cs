/*
 * Dresses a pet model in clothing items and recolors or patterns its skin, keeping a record per
 * slot of what is worn. The constructor indexes the pet's active child transforms by name, and
 * both the clothing code and the body-part list look objects up in that index. Each change method
 * first loads the item into the shared cloth field and sets bone_path through ReturnBonePath, and
 * only then calls PutOnAvatar, which reads both. Items hide body parts through counts kept in
 * pet_hide_flag, and the washing pair takes all worn objects off and later brings them back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;
/// <summary>
/// Class alter avatar.
/// </summary>
public class AlterAvatar
{
    #region Field
	/// <summary>
	/// Item currently being applied; each change method sets it before PutOnAvatar reads its
	/// BagClass, GoodsName and GoodsID.
	/// </summary>
	private GoodsManager.ClothItem cloth;
	/// <summary>
	/// Set by ReturnBonePath and read by PutOnAvatarByMount; a bone string matching no case leaves
	/// the previous path in place.
	/// </summary>
	private string bone_path = string.Empty;
	/// <summary>
	/// The cloth_flag[10]={"head", "body", "eye", "foot", "neck"}||"head", "body", "eye", "foot", "neck", "Effect"
	/// </summary>
	private string[] cloth_flag;
	/// <summary>
	/// Item id worn in each slot, with -1 meaning empty; cloth_flag at the same index holds the
	/// unique id, or an empty string.
	/// </summary>
	private int[] cloth_flag_id;
	/// <summary>
	/// Per PET_HIDE_STATE index, how many worn items currently hide that body part; the part stays
	/// hidden while the count is above zero.
	/// </summary>
	private int[] pet_hide_flag;
	/// <summary>
	/// The worn item's Data07 value per slot, or 0 when the slot is empty; CheckShowOutFit compares
	/// these values.
	/// </summary>
	private int[] outfit;
	//0||dog_ear, 1||dog_body, 2||dog_foot, 3||dog_chest, 4||dog_head, 5||dog_eye 500904,500905||nothing,dog_eye
	private UnityEngine.GameObject[] pet_part_list;
	/// <summary>
	/// Return bones info
	/// </summary>
	private Dictionary<string,Transform> bonesInfoDict = new Dictionary<string,Transform>();
	/// <summary>
	/// The local pet.
	/// </summary>
	private UnityEngine.GameObject localPet;
	/// <summary>
	/// The local pet ear.
	/// </summary>
    private UnityEngine.GameObject localPetEar;
	/// <summary>
	/// The local pet body.
	/// </summary>
    private UnityEngine.GameObject localPetBody;
	/// <summary>
	/// The local pet foot.
	/// </summary>
    private UnityEngine.GameObject localPetFoot;
	/// <summary>
	/// The local pet chest.
	/// </summary>
    private UnityEngine.GameObject localPetChest;
	/// <summary>
	/// The local pet head.
	/// </summary>
    private UnityEngine.GameObject localPetHead;
	/// <summary>
	/// The local pet eye.
	/// </summary>
    private UnityEngine.GameObject localPetEye;
	/// <summary>
	/// The mesh filters.
	/// </summary>
	private SkinnedMeshRenderer meshFilters;
	/// <summary>
	/// The pet manager.
	/// </summary>
	private AllPetManager petManager;
	/// <summary>
	/// True while CheckShowOutFit has a spawned particle object on the pet manager.
	/// </summary>
	private bool Show_OFPS = false;
	private int User_Id;
	private int Dog_ID;
	private int Dog_ItemID;
    #endregion Field
    /// <summary>
    /// Order matters here: GetDogBonesInfo must fill bonesInfoDict before the part loop reads it.
    /// Each enum name is lowercased for the lookup, so DOG_EAR needs a child named "dog_ear"; a
    /// missing name throws KeyNotFoundException.
    /// </summary>
    public AlterAvatar(AllPetManager pm,GameObject pet,int dog_id,int user_id,int dog_itemid)
    {
		petManager = pm;
		localPet = pet;
		
		Cloth_Dict = new Dictionary<string, GameObject>();
		GetDogBonesInfo();
		pet_part_list = new GameObject[10];
		for(int i = 0;i < Enum.GetNames(typeof(PET_HIDE_STATE)).Length;i++)
		{
			pet_part_list[i] = bonesInfoDict[Enum.GetName(typeof(PET_HIDE_STATE),i).ToLower()].gameObject;
		}
		cloth_flag = new string[10];
		cloth_flag_id = new int[10];
		pet_hide_flag = new int[10];
		outfit = new int[10];
		// Every slot starts empty: no unique id, item id -1, no hidden parts and no outfit value.
		for(int i = 0;i < 10;i++)
		{
			cloth_flag[i] = string.Empty;
			cloth_flag_id[i] = -1;
			pet_hide_flag[i] = 0;
			outfit[i] = 0;
		}
		Dog_ID = dog_id;
		Dog_ItemID = dog_itemid;
		User_Id = user_id;
    }
	#region

	/// <summary>
	/// Gets or sets a Uer Id with value.
	/// </summary>
	public int UserId
	{
		
		get{ return User_Id; }
		
		set{ User_Id = value; }
		
	}
	#endregion
    #region Function
	/// <summary>
	/// GetComponentsInChildren includes localPet itself but, without includeInactive, skips
	/// inactive objects. When names repeat, the first transform found is kept and later ones are
	/// ignored.
	/// </summary>
	void GetDogBonesInfo()
	{
		Transform[] list = localPet.GetComponentsInChildren<Transform>();
		for(int i = 0;i < list.Length;i++)
		{
			if(!bonesInfoDict.ContainsKey(list[i].name))
				bonesInfoDict.Add(list[i].name,list[i]);
		}
	}
	/// <summary>
	/// Avatars init.
	/// </summary>
	/// <param name='equip_info'>
	/// Equip_info.
	/// </param>
	public void AvatarInit(protocol.PtCntUserDogEquipInfo equip_info)
	{
		// Applies an item the pet already wears, taken from equip info, with no sound and no
		// network call. ReturnBonePath has to run before PutOnAvatar because the mount path
		// parents the item to bone_path.
		cloth = GoodsManager.instance.Cloth_GetDictInfo(equip_info.EquipID);
		int avater_id = ReturnAvaterID(cloth.BagClass);
		ReturnBonePath(cloth.BONE);
		PutOnAvatar();
		
		cloth_flag[avater_id] = equip_info.UniqueID;
		cloth_flag_id[avater_id] = equip_info.EquipID;
		outfit[avater_id] = cloth.Data07;
	}
	public void ResetDogColor(Transform transform)
	{
		// Passing 0 makes PatternInit pick the shader variants without hue.
		ChangeDogColor(transform,0);
	}
	/// <summary>
	/// Change the dog color.
	/// </summary>
	/// <param name='transform'>
	/// Transform.
	/// </param>
	/// <param name='skin_color'>
	/// Skin_color.
	/// </param>
	public void ChangeDogColor(Transform transform, int skin_color)
	{
		// Reloads this dog's stored pattern list for the user and reapplies it with the given hue.
		PatternInit(AllPetManager.GetUserDogInfo(User_Id,Dog_ID).PatternList,skin_color);
	}
	/// <summary>
	/// Changes the pattern.
	/// </summary>
	/// <param name='list'>
	/// List.
	/// </param>
	public void PatternInit(PtCntUserDogPatternList list, int skin_color)
	{
		bool hasPattern = list != null && list.Count > 0;
		// Shader name used only when a pattern is applied, chosen once before any branch.
		string pettexture = DogsShowInfo.GetSkinShaderName(hasPattern,false,!(skin_color == 0));
		// Searches from the pet's parent with inactive objects included, so renderers beside
		// localPet are covered; localPet must have a parent.
		SkinnedMeshRenderer[] skinnedMeshRendererList = localPet.transform.parent.GetComponentsInChildren<SkinnedMeshRenderer>(true);
		// First case, no hue and no pattern: only the shaders on matching part renderers are
		// swapped, then the method returns.
		if(skin_color == 0 && (list == null || list.Count == 0))
		{
			for(int i = 0;i < skinnedMeshRendererList.Length;i++)
			{
				// A renderer matches if its object is one of the six dog parts or carries the same
				// name as the pet manager's object.
				if((skinnedMeshRendererList[i].gameObject.name == "dog_body")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_chest")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_ear")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_eye")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_foot")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_head")||
				   (skinnedMeshRendererList[i].gameObject.name == petManager.name))
				{
					Material[] mats = skinnedMeshRendererList[i].materials;
					for(int k = 0;k < mats.Length;k++)
					{
			        	// Reading .materials gives instanced copies named with " (Instance)",
			        	// which is why both suffixes are tested; such materials get the
			        	// single-channel shader variant.
			        	bool isSingleChannel = mats[k].name.EndsWith("_a") || mats[k].name.EndsWith("_a (Instance)") || mats[k].name.Contains("Cutout");
			        	string shaderStr = DogsShowInfo.GetSkinShaderName(false,isSingleChannel,!(skin_color == 0));
		        		Shader shader = Shader.Find(shaderStr);
						mats[k].shader = shader;
					}
				}
			}
			return;
		}
		// Second case, a hue with no pattern. Head, eye and tongue skip the shader swap. Each
		// object is activated for the change and then put back to its earlier active state. With
		// no pattern, the pattern block below does nothing.
		if(list == null || list.Count < 1)
		{
			for(int i = 0;i < skinnedMeshRendererList.Length;i++)
			{
				if((skinnedMeshRendererList[i].gameObject.name == "dog_body")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_chest")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_ear")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_eye")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_foot")||
				   (skinnedMeshRendererList[i].gameObject.name == "dog_head")||
				   (skinnedMeshRendererList[i].gameObject.name == petManager.name))
				{
					if (( skinnedMeshRendererList[i].gameObject.name != "dog_head")&&
						(skinnedMeshRendererList[i].gameObject.name != "dog_eye")&&
						(skinnedMeshRendererList[i].gameObject.name != "dog_tongue")) 
					{
						Material[] mats = skinnedMeshRendererList[i].materials;
						for(int k = 0;k < mats.Length;k++)
						{
							bool isActive = skinnedMeshRendererList[i].gameObject.activeSelf;
							skinnedMeshRendererList[i].gameObject.SetActive(true);
			            	bool isSingleChannel = mats[k].name.EndsWith("_a") || mats[k].name.EndsWith("_a (Instance)") ||	mats[k].name.Contains("Cutout");
			            	string shaderStr = DogsShowInfo.GetSkinShaderName(false,isSingleChannel,!(skin_color == 0));
							Shader shader = Shader.Find(shaderStr);
							mats[k].shader = shader;
				            // The hue is passed as a float, so skin_color 3 becomes _Hue 3.0.
				            skinnedMeshRendererList[i].materials[k].SetFloat("_Hue", skin_color);
							skinnedMeshRendererList[i].gameObject.SetActive(isActive);
						}
					}
					// The head goes through HelperTool.DogHeadProcess with a copy of the first
					// renderer's shared material and the pattern flag false.
					if(skinnedMeshRendererList[i].gameObject.name == "dog_head")
						HelperTool.DogHeadProcess(skinnedMeshRendererList[i],skin_color,false,new Material(skinnedMeshRendererList[0].sharedMaterial));
				}
			}
		}
		// Third case, a pattern is present. The break at the end of the loop body means only the
		// first entry in the list is applied. If the pattern shader cannot be found, Shader.Find
		// returns null and the method returns with no pattern set.
		if(hasPattern)
		{
			foreach (PtCntUserDogPatternInfo info in list)
			{
				Shader shader = Shader.Find (pettexture);
				if (shader == null) 
				{
					return;
				}
				// Unlike the earlier cases, this searches only under localPet and not under its
				// parent.
				SkinnedMeshRenderer[] skinnedMeshRendererList1 = localPet.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				// Template material cloned from the first renderer; it carries the pattern shader,
				// decal texture and optional color to each part.
				Material newMaterial = new Material(skinnedMeshRendererList1[0].sharedMaterial);
				newMaterial.shader = shader;
				Texture newPatternTexture = HelperTool.NewTexture2DRes("01_Arts/pattern/" + info.C_PatternName);
				// PatternPos "0.2,0.5" gives decal offset (0.2, 0.5); "0.2,0.5,1,0,0" also sets
				// _Color to (1,0,0,0). More than two parts needs at least five, otherwise indexing
				// throws. float.Parse uses the current culture.
				string[] substring = info.PatternPos.Split(',');
				Vector2 textureOffset = new Vector2(float.Parse(substring[0]), float.Parse(substring[1]));
				if(substring.Length > 2)
				{
					Vector4 color = new Vector4(float.Parse(substring[2]), float.Parse(substring[3]), float.Parse(substring[4]),0);
					newMaterial.SetVector("_Color", color);
				}
				newMaterial.SetTexture ("_DecalTex",newPatternTexture);
				for (int i = 0; i < skinnedMeshRendererList1.Length; ++i)
				{
					if((skinnedMeshRendererList1[i].gameObject.name == "dog_body")||
					   (skinnedMeshRendererList1[i].gameObject.name == "dog_chest")||
					   (skinnedMeshRendererList1[i].gameObject.name == "dog_ear")||
					   (skinnedMeshRendererList1[i].gameObject.name == "dog_eye")||
					   (skinnedMeshRendererList1[i].gameObject.name == "dog_foot")||
					   (skinnedMeshRendererList1[i].gameObject.name == "dog_head")||
					   (skinnedMeshRendererList1[i].gameObject.name == petManager.name))
					{
						if (( skinnedMeshRendererList1[i].gameObject.name != "dog_head")&&
						    (skinnedMeshRendererList1[i].gameObject.name != "dog_eye")) 
						{
							// A renderer with one material gets a fresh copy of the template as
							// its shared material, while keeping its own main texture.
							if (skinnedMeshRendererList1[i].materials.Length == 1)
							{
								newMaterial.shader = shader;
								// The main texture is captured before the swap, because the
								// replacement material carries the template's texture.
								Texture mainTexture = skinnedMeshRendererList1[i].sharedMaterial.mainTexture;
								skinnedMeshRendererList1[i].sharedMaterial = new Material(newMaterial);
								bool isActive = skinnedMeshRendererList1[i].gameObject.activeSelf;
								skinnedMeshRendererList1[i].gameObject.SetActive(true);
								if(skin_color != 0 && skinnedMeshRendererList1[i].gameObject.name != "dog_tongue")
				   					skinnedMeshRendererList1[i].sharedMaterial.SetFloat("_Hue",skin_color);
								skinnedMeshRendererList1[i].sharedMaterial.SetTexture ("_MainTex",mainTexture);
								skinnedMeshRendererList1[i].sharedMaterial.SetTexture ("_DecalTex",newPatternTexture);
								skinnedMeshRendererList1[i].sharedMaterial.SetTextureOffset ("_DecalTex",textureOffset);
								skinnedMeshRendererList1[i].gameObject.SetActive(isActive);
							}
							else
							{
								// A renderer with several materials is handled per slot: materials
								// named "_a" keep their material but switch to the single-channel
								// pattern shader, and the rest are replaced by the template.
								Material[] materials = skinnedMeshRendererList1[i].materials;
								for(int k = 0;k < materials.Length;k++)
								{
									if (materials[k].name.EndsWith("_a") || materials[k].name.EndsWith("_a (Instance)"))
									{
										materials[k] = skinnedMeshRendererList1[i].sharedMaterials[k];
										skinnedMeshRendererList1[i].materials[k].shader = Shader.Find(DogsShowInfo.GetSkinShaderName(true,true,true));
										skinnedMeshRendererList1[i].materials[k].mainTexture = skinnedMeshRendererList1[i].sharedMaterials[k].mainTexture;
										if(skinnedMeshRendererList1[i].materials[k].shader.name.Contains("Decal")&&newMaterial.HasProperty("_DecalTex"))
										{
											Texture tempNewPatternTexture = newMaterial.GetTexture ("_DecalTex");
											skinnedMeshRendererList1[i].materials[k].SetTexture ("_DecalTex",tempNewPatternTexture);
											skinnedMeshRendererList1[i].materials[k].SetTextureOffset ("_DecalTex",newMaterial.GetTextureOffset("_DecalTex"));
											if(newMaterial.HasProperty("_Color")){
												skinnedMeshRendererList1[i].materials[k].SetVector ("_Color", newMaterial.GetVector ("_Color"));
											}
										}
										skinnedMeshRendererList1[i].materials[k].SetFloat("_Hue",skin_color);
									}
									else
									{
										// The array is assigned back because Unity's materials
										// property returns a copy, so changing the returned array
										// alone does not change the renderer.
										Material[] partMaterials = skinnedMeshRendererList1[i].materials;
										partMaterials[k] = newMaterial;
										skinnedMeshRendererList1[i].materials = partMaterials;
										skinnedMeshRendererList1[i].materials[k].shader = newMaterial.shader;
										skinnedMeshRendererList1[i].materials[k].mainTexture = skinnedMeshRendererList1[i].sharedMaterials[k].mainTexture;
										// Decal texture, offset and color are copied only when the
										// resulting shader's name contains "Decal".
										if(skinnedMeshRendererList1[i].materials[k].shader.name.Contains("Decal") &&newMaterial.HasProperty("_DecalTex")){							
											Texture tempNewPatternTexture = newMaterial.GetTexture ("_DecalTex");
											skinnedMeshRendererList1[i].materials[k].SetTexture ("_DecalTex",tempNewPatternTexture);
											skinnedMeshRendererList1[i].materials[k].SetTextureOffset ("_DecalTex",newMaterial.GetTextureOffset("_DecalTex"));
											if(newMaterial.HasProperty("_Color")){
												skinnedMeshRendererList1[i].materials[k].SetVector ("_Color", newMaterial.GetVector ("_Color"));
											}
										}
										skinnedMeshRendererList1[i].materials[k].SetFloat("_Hue",skin_color);
									}
								}
							}
						}
						// The head again goes through DogHeadProcess, this time with the pattern
						// flag set and the template material.
						if(skinnedMeshRendererList1[i].gameObject.name == "dog_head")
							HelperTool.DogHeadProcess(skinnedMeshRendererList1[i],skin_color,true,newMaterial);
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Sets the scale of the pet.
	/// </summary>
	public void SetPetScale(string date)
	{
		// The pet's age in whole days is checked against inclusive ranges in
		// GrowInfoConfig.mInfoList, and the first match wins. For example, 10 days with a cell
		// from 7 to 14 of size 0.9 gives scale (0.9, 0.9, 0.9); no match leaves the scale
		// unchanged. A null or empty date sets scale 0.8 only in the kennel scene.
		if(date != null && date != string.Empty)
		{
			TimeSpan timeSpan = GameTimeManager.instance.Local_Time - DateTime.Parse(date);
			foreach(GrowInfoConfig.GrowCell cell in GrowInfoConfig.mInfoList)
			{
				if(timeSpan.Days >= cell.from && timeSpan.Days <= cell.to)
				{
					localPet.transform.localScale = new Vector3(cell.size,cell.size,cell.size);
					break;
				}
			}
		}
		else if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEKENNEL)
			localPet.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
	}
	/// <summary>
	/// Changes the avatar.
	/// </summary>
	/// <param name='avater_id'>
	/// Avater_id.
	/// </param>
	public void ChangeAvatar(int avater_id,string uniqueid)
	{
		// avater_id here is an item id, not a slot; the slot comes from the item's BagClass.
		// Wearing the same unique id removes the item (off sound, DogWearDown, slot cleared). A
		// different item in the slot is taken off, then the new one is put on and sent with
		// DogWearUp. An empty slot only puts on.
		cloth = GoodsManager.instance.Cloth_GetDictInfo(avater_id);
		int avater_id_ = ReturnAvaterID(cloth.BagClass);
		ReturnBonePath(cloth.BONE);
		if(cloth_flag[avater_id_] != string.Empty)
		{
			if(cloth_flag[avater_id_] == uniqueid)
				GameData.instance.PutOff_Cloth.Play();
			PutOffAvater(cloth_flag_id[avater_id_]);
			// 脱衣服
			NetControl.instance.netbase.DogWearDown(Dog_ID,cloth_flag_id[avater_id_],cloth_flag[avater_id_]);
		}
		if(cloth_flag[avater_id_] == string.Empty || cloth_flag[avater_id_] != uniqueid)
		{
			GameData.instance.PutOn_Cloth.Play();
			PutOnAvatar();
			// 穿衣服
			NetControl.instance.netbase.DogWearUp(Dog_ID,avater_id,uniqueid);
		}
		// Slot bookkeeping runs after the object changes, because the checks above read the slot's
		// old contents.
		if(cloth_flag[avater_id_] == uniqueid)
		{
			cloth_flag[avater_id_] = string.Empty;
			cloth_flag_id[avater_id_] = -1;
			outfit[avater_id_] = 0;
		}
		else
		{
			cloth_flag[avater_id_] = uniqueid;
			cloth_flag_id[avater_id_] = avater_id;
			outfit[avater_id_] = cloth.Data07;
		}
		// Only this overload reevaluates the outfit particle effect.
		CheckShowOutFit();
	}
	/// <summary>
	/// Change the Avatar only used for change lookDlg不修改，进入新手引导时是不走服务器流程的，所以创建狗时此处尝试换装无法保留更换的装饰
	/// </summary>
	/// <param name='avater_id'>
	/// Avater_id.
	/// </param>
	public void ChangeAvatar(int avater_id)
	{
		// Local overload with no sounds and no network calls. It compares by item id, so the same
		// item toggles off. cloth_flag is always left empty, which means GetAvatarInfoForConfig
		// and the washing methods skip these items.
		cloth = GoodsManager.instance.Cloth_GetDictInfo(avater_id);
		int avater_id_ = ReturnAvaterID(cloth.BagClass);
		ReturnBonePath(cloth.BONE);
		if(cloth_flag_id[avater_id_] != -1)
			PutOffAvater(cloth_flag_id[avater_id_]);
		if(cloth_flag_id[avater_id_] == -1 || cloth_flag_id[avater_id_] != avater_id)
		{
			PutOnAvatar();
		}
		if(cloth_flag_id[avater_id_] == avater_id)
		{
			cloth_flag[avater_id_] = string.Empty;
			cloth_flag_id[avater_id_] = -1;
			outfit[avater_id_] = 0;
		}
		else
		{
			cloth_flag[avater_id_] = string.Empty;
			cloth_flag_id[avater_id_] = avater_id;
			outfit[avater_id_] = cloth.Data07;
		}
	}
	/// <summary>
	/// Changes the avatar for sure.只有服务器返回狗信息时调用
	/// </summary>
	/// <param name='avater_id'>
	/// Avater_id.
	/// </param>
	/// <param name='uniqueid'>
	/// Uniqueid.
	/// </param>
	public void ChangeAvatarForSure(int avater_id,string uniqueid)
	{
		// Syncs to server state. The same item with a nonempty unique id keeps its object and only
		// updates the unique id. The same item with an empty unique id is removed and the slot
		// cleared. A different item replaces the old one, and an empty slot just puts the item on.
		cloth = GoodsManager.instance.Cloth_GetDictInfo(avater_id);
		int avater_id_ = ReturnAvaterID(cloth.BagClass);
		ReturnBonePath(cloth.BONE);
		if(cloth_flag_id[avater_id_] != -1)
		{
			if(cloth_flag_id[avater_id_] != avater_id || uniqueid == string.Empty)
				PutOffAvater(cloth_flag_id[avater_id_]);
		}
		if(cloth_flag_id[avater_id_] == -1 || cloth_flag_id[avater_id_] != avater_id)
		{
			PutOnAvatar();
		}
		if(cloth_flag_id[avater_id_] == avater_id)
		{
			if(uniqueid == string.Empty)
			{
				cloth_flag[avater_id_] = string.Empty;
				cloth_flag_id[avater_id_] = -1;
				outfit[avater_id_] = 0;
			}
			else
			{
				cloth_flag[avater_id_] = uniqueid;
			}
		}
		else
		{
			cloth_flag[avater_id_] = uniqueid;
			cloth_flag_id[avater_id_] = avater_id;
			outfit[avater_id_] = cloth.Data07;
		}
	}
	/// <summary>
	/// Returns the avater ID.
	/// </summary>
	/// <returns>
	/// The avater I.
	/// </returns>
	/// <param name='AvaterClass'>
	/// Avater class.
	/// </param>
	private int ReturnAvaterID(string AvaterClass)
	{
		// Matching ignores case, so "Neck" gives slot 4. Any unknown class falls back to slot 0,
		// the same as head, and slots 5 to 9 are never returned.
		switch(AvaterClass.ToLower())
		{
			case "head":
				return 0;
			case "body":
				return 1;
			case "eye":
				return 2;
			case "foot":
				return 3;
			case "neck":
				return 4;
		}
		return 0;
	}
	/// <summary>
	/// Returns the bone path.
	/// </summary>
	/// <returns>
	/// The bone path.
	/// </returns>
	/// <param name='bone'>
	/// Bone.
	/// </param>
	private void ReturnBonePath(string bone)
	{
		// Unlike ReturnAvaterID, this match is case-sensitive.
		switch(bone)
		{
			case "head":
				bone_path = DogsGameDefines.CLOTH_HEAD_PATH;
				break;
			case "body":
				bone_path = DogsGameDefines.CLOTH_BODY_PATH;
				break;
			case "eye":
				bone_path = DogsGameDefines.CLOTH_EYE_PATH;
				break;
			case "foot":
				bone_path = DogsGameDefines.CLOTH_FOOT_PATH;
				break;
			case "neck":
				bone_path = DogsGameDefines.CLOTH_NECK_PATH;
				break;
		}
	}
	/// <summary>
	/// Puts the on avatar.
	/// </summary>
	private void PutOnAvatar()
	{
		// An exact, case-sensitive comparison: only "body" and "foot" use the skinned dress path,
		// and every other class, including "Body", is mounted on a bone.
		if(cloth.BagClass == "body"|| cloth.BagClass == "foot")
			PutOnAvatarByDress();
		else
			PutOnAvatarByMount();
	}
	/// <summary>
	/// Puts the on avatar by mount.
	/// </summary>
	private void PutOnAvatarByMount()
	{
		Debuger.Log("PutOnAvatarByMount");
		// For BagClass "Head" and GoodsName "X", the prefab path is "01_GameObject/Dress/head/X".
		string avater_path = "01_GameObject/Dress/" + cloth.BagClass.ToLower () + "/" + cloth.GoodsName;
		GameObject avater_obj = HelperTool.NewGameObject(avater_path);
		// The object is named after the item so PutOffAvater and GetAvatarInfoForConfig can find
		// it by name.
		avater_obj.name = cloth.GoodsName;
		GameObject obj = HelperTool.FindChildGameObject(localPet,bone_path);
		// After parenting to the bone, the local position, rotation and scale come from the
		// adjustment entry for this dog item and goods id, so they are relative to that bone.
		avater_obj.transform.parent = obj.transform;
		
		AvatarAdjustConfig.AvatarAdjustInfo info = AvatarAdjustConfig.GetAvatarAdjustInfo(Dog_ItemID,cloth.GoodsID);
		avater_obj.transform.localPosition = info.Position;
		avater_obj.transform.localEulerAngles = info.Rotation;
		avater_obj.transform.localScale = info.Scale;
		ShowHidePetPart(true,info.cutpartlist);
	}
	/// <summary>
	/// Puts the on avatar by dress.
	/// </summary>
	private void PutOnAvatarByDress()
	{
		Debuger.Log("PutOnAvatarByDress");
		string avater_path = "01_GameObject/Dress/" + cloth.BagClass.ToLower () + "/" + cloth.GoodsName;
		GameObject avater_obj = HelperTool.NewGameObject(avater_path);
		avater_obj.name = cloth.GoodsName;
		// The dress's skinned mesh is rebound to the pet's own transforms by the bone names in
		// AvatarBonesConfig, so it deforms with the pet's skeleton. The list order must match the
		// mesh's bone indices, and every name must exist in bonesInfoDict or a
		// KeyNotFoundException is thrown.
		SkinnedMeshRenderer avater_skinned_mesh_renderer = avater_obj.GetComponentInChildren<SkinnedMeshRenderer>();
		avater_obj.transform.parent = localPet.transform;
		// Only the root object's layer is set; its children keep their own layers.
		avater_obj.layer = DogsGameDefines.CLOTH_FOOT_LAYER;
		AvatarBonesConfig.AvatarBonesInfo avatarBonesInfo = AvatarBonesConfig.GetAvatarBonesDictInfo(cloth.GoodsID);
		Transform[] bonesInfo = new Transform[avatarBonesInfo.bonesinfolist.Length];
		for(int i = 0;i < avatarBonesInfo.bonesinfolist.Length;i++)
		{
			bonesInfo[i] = bonesInfoDict[avatarBonesInfo.bonesinfolist[i]];
		}
		avater_skinned_mesh_renderer.bones = bonesInfo;
		// Recomputes the renderer's bounds each frame from the rebound bones, including while it
		// is off screen.
		avater_skinned_mesh_renderer.updateWhenOffscreen = true;
		
		AvatarAdjustConfig.AvatarAdjustInfo info = AvatarAdjustConfig.GetAvatarAdjustInfo(Dog_ItemID,cloth.GoodsID);
		ShowHidePetPart(true,info.cutpartlist);
	}
	/// <summary>
	/// Puts the off avater.
	/// </summary>
	/// <param name='avatar_id'>
	/// Avatar_id.
	/// </param>
	private void PutOffAvater(int avatar_id)
	{
		// Destroy is deferred to the end of the frame, so the object can still be found by name
		// during the rest of this frame. The counts are decremented with the same cutpartlist used
		// at put-on, which keeps pet_hide_flag balanced.
		GoodsManager.ClothItem cloth_temp = GoodsManager.instance.Cloth_GetDictInfo(avatar_id);
		GameObject.Destroy(HelperTool.FindChildGameObject(localPet,cloth_temp.GoodsName));
		AvatarAdjustConfig.AvatarAdjustInfo info = AvatarAdjustConfig.GetAvatarAdjustInfo(Dog_ItemID,avatar_id);
		ShowHidePetPart(false,info.cutpartlist);
	}
	/// <summary>
	/// Gets the avatar info for config.
	/// </summary>
	public void GetAvatarInfoForConfig()
	{
		// Logs one attribute line per occupied slot from 0 to 4, using each item's current local
		// transform; cutear is always written as "0".
		for(int i = 0;i < 5;i++)
		{
			if(cloth_flag[i] == string.Empty)
				continue;
			string cloth_str = string.Empty;
			GoodsManager.ClothItem cloth_ = GoodsManager.instance.Cloth_GetDictInfo(cloth_flag_id[i]);
			GameObject cloth_obj;
			
			cloth_str += "<avatar ID=\"" + cloth_.GoodsID + "\" " +"name=\"" + cloth_.GoodsName + "\" " +"position=\"";
			cloth_obj = HelperTool.FindChildGameObject(localPet,cloth_.GoodsName);
			cloth_str += ConvertVector3ToString(cloth_obj.transform.localPosition);
			cloth_str += "\" rotation=\"";
			cloth_str += ConvertVector3ToString(cloth_obj.transform.localEulerAngles);
			cloth_str += "\" scale=\"";
			cloth_str += ConvertVector3ToString(cloth_obj.transform.localScale);
			cloth_str += "\" cutear=\"0\"/>";
			Debuger.Log(cloth_str);
		}
	}
	/// <summary>
	/// Objects hidden for washing, keyed by name; a second, different object with a taken name is
	/// stored under name + "_c" + instance id, so both come back.
	/// </summary>
	Dictionary<string,GameObject> Cloth_Dict;
	public void PutOffAllClothForWashing()
	{
		Debuger.Log("PutOffAllClothForWashing");
		// Covers all 10 slots, but skips any slot whose unique id is empty.
		for(int i = 0;i < 10;i++)
		{
			if(cloth_flag[i] == string.Empty)
				continue;
			GoodsManager.ClothItem cloth_ = GoodsManager.instance.Cloth_GetDictInfo(cloth_flag_id[i]);
			
			GameObject cloth_obj = HelperTool.FindChildGameObject(localPet,cloth_.GoodsName);
			Debuger.Log("PutOffAllClothForWashing|" + cloth_obj.name);
			// The returned transforms include the root and all active descendants, and each of
			// them is deactivated.
			Transform[] temp = cloth_obj.GetComponentsInChildren<Transform>();
			foreach(Transform transform_ in temp)
			{
				transform_.gameObject.SetActive(false);
				if(!Cloth_Dict.ContainsKey(transform_.name))
					Cloth_Dict.Add(transform_.name,transform_.gameObject);
				else if(!Cloth_Dict[transform_.name].Equals(transform_.gameObject))
					Cloth_Dict[transform_.name + "_c" + transform_.gameObject.GetInstanceID()] = transform_.gameObject;
			}
		}
		// Parts hidden by clothing are shown while the clothes are off, and pet_hide_flag is left
		// unchanged so PutOnAllClothForWashing can hide them again.
		foreach(int i in  Enum.GetValues(typeof(PET_HIDE_STATE)))
		{
			if(pet_hide_flag[i] > 0)
				pet_part_list[i].SetActive(true);
		}
		// The particle system is stopped and cleared but not destroyed, so PutOnAllClothForWashing
		// can Play it again.
		if(Show_OFPS && petManager.mOutFitPS != null)
		{
			petManager.mOutFitPartSystem.Stop();
			petManager.mOutFitPartSystem.Clear();
		}
	}
	/// <summary>
	/// The effect shows when slots 0 to 4 all hold the same nonzero outfit value. For example,
	/// outfit 7,7,7,7,7 spawns "01_Particles/Dress/cloth_7", while 7,7,0,7,7 does not. Nothing
	/// happens unless the result differs from Show_OFPS, so at most one instance exists at a time.
	/// </summary>
	public void CheckShowOutFit()
	{
		bool temp_bool = false;
		temp_bool = outfit[0] == 0 ? false:true;
		if(temp_bool)
		{
			for(int i = 0;i < 4;i++)
			{
				if(outfit[i] != outfit[i + 1])
				{
					temp_bool = false;
					break;
				}
			}
		}
		if(temp_bool == Show_OFPS)
			return;
		
		if(temp_bool)
		{
			petManager.mOutFitPS = HelperTool.NewGameObject("01_Particles/Dress/cloth_" + outfit[0]);
			petManager.mOutFitPartSystem = petManager.mOutFitPS.GetComponentInChildren<ParticleSystem>();
			petManager.mOutFitPSTransform = petManager.mOutFitPS.transform;
			petManager.mOutFitPSTransform.parent = localPet.transform;
		}else
			UnityEngine.Object.DestroyImmediate(petManager.mOutFitPS);
		Show_OFPS = temp_bool;
	}
	
	/// <summary>
	/// Puts the on all cloth for washing.
	/// </summary>
	public void PutOnAllClothForWashing()
	{
		Debuger.Log("PutOnAllClothForWashing");
		// Unity's overloaded null check skips objects destroyed since they were stored; clearing
		// the dictionary afterwards lets the next wash start empty.
		foreach(GameObject go in Cloth_Dict.Values)
		{
			if(go != null)
			go.SetActive(true);
		}	
		Cloth_Dict.Clear();
		// Hides again the parts whose counts show they are still covered by worn items.
		foreach(int i in  Enum.GetValues(typeof(PET_HIDE_STATE)))
		{
			if(pet_hide_flag[i] > 0)
				pet_part_list[i].SetActive(false);
		}
		if(Show_OFPS && petManager.mOutFitPS != null)
		{
			petManager.mOutFitPartSystem.Play();
		}
	}
	#region String_Convert
	/// <summary>
	/// Converts the vector3 to string.
	/// </summary>
	/// <returns>
	/// The vector3 to string.
	/// </returns>
	/// <param name='vec'>
	/// Vec.
	/// </param>
	private string ConvertVector3ToString(Vector3 vec)
	{
		string vec_str = string.Empty;
		vec_str += vec.x.ToString() + ",";
		vec_str += vec.y.ToString() + ",";
		vec_str += vec.z.ToString();
		return vec_str;
	}
	#endregion
	/// <summary>
	/// Resets the dog id and item id.
	/// </summary>
	/// <param name='dog_id'>
	/// Dog_id.
	/// </param>
	/// <param name='dog_itemid'>
	/// Dog_itemid.
	/// </param>
	public void DogInfoReSet(int dog_id,int dog_itemid)
	{
		// Changes only the ids used by later adjustment lookups and network calls; objects already
		// worn are not rebuilt.
		Dog_ID = dog_id;
		Dog_ItemID = dog_itemid;
	}

	#region PetPart
	/// <summary>
	/// Shows or hides the pet parts covered by a cloth.
	/// </summary>
	/// <param name='isputon'>
	/// Isputon.
	/// </param>
	private void ShowHidePetPart(bool isputon,string[] petpartlist)
	{
		// ShowPetPart runs first so the separate part objects are active. A name such as "ear"
		// becomes "DOG_EAR", which is index 0. Put-on hides the part on the change from 0 to 1,
		// and put-off shows it when the count returns to 0, so two items hiding the ears keep them
		// hidden until both are off. An unknown name makes Enum.Parse throw.
		ShowPetPart();
		foreach(string petName in petpartlist)
		{
			PET_HIDE_STATE hide_state = (PET_HIDE_STATE) Enum.Parse(typeof(PET_HIDE_STATE), "DOG_" + petName.ToUpper());
			if(isputon)
			{
				if(pet_hide_flag[(int)hide_state] == 0)
	   				pet_part_list[(int)hide_state].SetActive(false);
				pet_hide_flag[(int)hide_state]++;
			}
			else
			{
				pet_hide_flag[(int)hide_state]--;
				if(pet_hide_flag[(int)hide_state] == 0)
					pet_part_list[(int)hide_state].SetActive(true);
			}
		}
		petManager.RecordObject();
	}
	/// <summary>
	/// Shows the pet part.
	/// </summary>
	public void ShowPetPart()
	{
		// Does nothing if localPet has no SkinnedMeshRenderer. Otherwise that renderer is disabled
		// and every object in the pet manager's objs list is activated; the loop count comes from
		// the AllPetManager on localPet, and the elements come from petManager.
		meshFilters = localPet.GetComponent<SkinnedMeshRenderer>();
		if(meshFilters ==  null)
			return;
		meshFilters.enabled = false;
		for(int i = 0; i < localPet.GetComponent<AllPetManager>().objs.Count;i++)
		{
    		petManager.objs[i].SetActive(true);
    	}
	}
	/// <summary>
	/// Combines the mesh.
	/// </summary>
	public void CombineMesh()
	{
		// ShowPetPart runs first so the parts are active before HelperTool.MeshCombine is called.
		ShowPetPart();
		HelperTool.MeshCombine(localPet);
	}
	#endregion
	#region Hide Cloth
	public void HideMyDogClothBySetting()
	{
	}
	#endregion
	/// <summary>
	/// These values index pet_part_list and pet_hide_flag. The constructor looks each name up
	/// lowercased as a child object name, and ShowHidePetPart builds "DOG_" plus the uppercased
	/// part name to parse it.
	/// </summary>
	private enum PET_HIDE_STATE
	{
		DOG_EAR = 0,
		DOG_BODY = 1,
		DOG_FOOT = 2,
		DOG_CHEST = 3,
		DOG_HEAD = 4,
		DOG_EYE = 5,
	}
    #endregion Field
}
