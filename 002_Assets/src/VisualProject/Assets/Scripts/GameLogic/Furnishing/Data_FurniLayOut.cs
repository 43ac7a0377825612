/*
 * Builds each piece of scene furniture's interaction data and answers queries about which
 * interaction points are free. A SCENE_FURNI built with a FurniControl reads the item's unpowered
 * and powered interaction lists from GoodsManager and FurniInteractConfig. It turns each entry
 * into an INTERACT_TYPE_1 group of INTERACT_TYPE_2 source/target point pairs found under the
 * furniture's "pos" child. Exist_InteractPoint then reads the pairs' used flags to hand out free
 * points, and the Get_ methods pick a powered or unpowered interaction type. MAP_CROORD holds
 * house grid coordinates with a range check and clamp.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class INTERACT_TYPE_1
{
	public byte  interact_type;
	public byte  usepower;
	public List<INTERACT_TYPE_2> interactpointlist = new List<INTERACT_TYPE_2>();
	public INTERACT_TYPE_1()
	{
	}
#region 访问耗电道具对应的交互方式是否被占用
	/// <summary>
	/// True when every point in the group is used. An empty point list also counts as occupied,
	/// because the loop stops at i == 0 == Count.
	/// </summary>
	public bool  occupy
	{
		get
		{
			int i= 0;
			for(;i < interactpointlist.Count && interactpointlist[i].used;++i)
			{

			}
			if(i < interactpointlist.Count)
				return  false;
			return  true;


		}
	}
#endregion
}
public  class INTERACT_TYPE_2
{
	/// <summary>
	/// Read by occupy and Exist_InteractPoint to skip points that are already taken.
	/// </summary>
	public  bool 		used;
	public  GameObject 	source_point;
	public  GameObject 	target_point;
	public INTERACT_TYPE_2()
	{
	}
}
public  class SCENE_FURNI
{
	public  EnumGoodsClass furni_class;
	public  string 	furni_unique;
	public  int  	funri_id;

	System.DateTime fdt;
	/// <summary>
	/// The setter writes the value through to furni_control as well, so furni_control must be
	/// assigned before this property is set.
	/// </summary>
	public System.DateTime furni_drop_time
	{
		get {
			return fdt;
		}
		set
		{
			fdt=value;
			furni_control.Furni_Drop_Time=value;
		}
	}
	public FurniControl furni_control;
	public List<INTERACT_TYPE_1>  furni_interact_list;
	public GameObject furni_boom;
	public byte HasBeenStolen = (byte)EnumBool.IB_YES;

	public SCENE_FURNI()
	{
		furni_interact_list=new List<INTERACT_TYPE_1>();
	}
	public SCENE_FURNI(EnumGoodsClass good_class,string unique,int itemid,FurniControl fc)
	{
		furni_class=good_class;
		furni_unique=unique;

		funri_id=itemid;
		furni_control=fc;
		furni_interact_list=new List<INTERACT_TYPE_1>();

		// Runs after furni_control is assigned, because the setter writes through to it; the
		// far-future date is the initial value.
		furni_drop_time=new DateTime(2099,12,31);

		FurniInteractInfoInit(itemid, fc.gameObject);
	}
	void  FurniInteractInfoInit(int furni_id,GameObject fc)
	{
		GameObject point= fc.transform.FindChild("pos").gameObject;
		// Looks up the funri_id field rather than the furni_id parameter, so the constructor must
		// assign funri_id before this call.
		GoodsManager.FurniItem furni_item=GoodsManager.instance.Furni_GetDictInfo(funri_id);
		// Passing true also collects inactive descendants. The list includes "pos" itself and is
		// searched by name for "boom" and for source points below.
		Component[] all_gos=point.GetComponentsInChildren(typeof(Transform),true);
		foreach(Component go in all_gos)
		{
			if(go.name=="boom")
			{
				furni_boom=go.gameObject;
				break;
			}
		}
		foreach(byte noPowerId in furni_item.noPowerList)
		{
			INTERACT_TYPE_1 interact=new INTERACT_TYPE_1();
			interact.interact_type=noPowerId;
			FurniInteractConfig.FunriInteractInfo funri_interact_info =FurniInteractConfig.GetFurniInteractInfo(noPowerId);
			// A point-type interaction yields one pair from the first two names, looked up as
			// direct children of "pos". Other types yield one entry per name, with the furniture
			// root as target.
			if(funri_interact_info.dataType==(int)EnumDataType.ENUM_DATATYPE_FURNI_POINT)
			{
				INTERACT_TYPE_2  interact_type_2=new INTERACT_TYPE_2();
				interact_type_2.source_point=point.transform.FindChild(funri_interact_info.point_list[0]).gameObject;
				interact_type_2.target_point=point.transform.FindChild(funri_interact_info.point_list[1]).gameObject;
				interact.interactpointlist.Add(interact_type_2);
			}
			else
			{
				for(int i=0; i < funri_interact_info.point_list.Length; ++i)
				{
					INTERACT_TYPE_2  interact_type_2=new INTERACT_TYPE_2();
					interact_type_2.target_point=fc;
					// If no descendant has the name, source_point stays null.
					foreach(Component tmpgo in all_gos)
					{
						if(tmpgo.name==funri_interact_info.point_list[i])
						{
							interact_type_2.source_point=tmpgo.gameObject;
							break;
						}
					}
					interact.interactpointlist.Add(interact_type_2);
				}
			}
			furni_interact_list.Add(interact);
		}
		// Same construction as the unpowered loop above, but each group also records its usepower
		// value.
		foreach(FURNI_INTERACT_INSTRUCT_INFO interactinfo_power in furni_item.powerList)
		{
			INTERACT_TYPE_1 interact=new INTERACT_TYPE_1();
			interact.interact_type=interactinfo_power.interact_id;
			interact.usepower=interactinfo_power.usepowervalue;
			FurniInteractConfig.FunriInteractInfo funri_interact_info =FurniInteractConfig.GetFurniInteractInfo(interactinfo_power.interact_id);
			if(funri_interact_info.dataType==(int)EnumDataType.ENUM_DATATYPE_FURNI_POINT)
			{
				INTERACT_TYPE_2  interact_type_2=new INTERACT_TYPE_2();
				interact_type_2.source_point=point.transform.FindChild(funri_interact_info.point_list[0]).gameObject;
				interact_type_2.target_point=point.transform.FindChild(funri_interact_info.point_list[1]).gameObject;
				interact.interactpointlist.Add(interact_type_2);


			}
			else
			{
				for(int i=0; i < funri_interact_info.point_list.Length; ++i)
				{
					INTERACT_TYPE_2  interact_type_2=new INTERACT_TYPE_2();
					interact_type_2.target_point=fc;
					foreach(Component tmpgo in all_gos)
					{
						if(tmpgo.name==funri_interact_info.point_list[i])
						{
							interact_type_2.source_point=tmpgo.gameObject;
							break;
						}
					}
					interact.interactpointlist.Add(interact_type_2);
				}
			}
			furni_interact_list.Add(interact);
			
		}
		
	}
	/// <summary>
	/// 根据物件交互类型是否又未被占用的交互点，有则返回在一个链表里,没有或该物件交互被占用返回false
	/// </summary>
	/// <returns>The interact point.</returns>
	/// <param name="interact_point_list">输出交互点列表</param>
	/// <param name="occupy_id_list">输出交互点对应在物件交互类型里的ID.</param>
	public bool  Exist_InteractPoint(byte instruct_id,out  ArrayList interact_point_list,out ArrayList occupy_id_list)
	{
		interact_point_list=new ArrayList();
		occupy_id_list= new ArrayList();
		bool exist=false;
		int i= -1;
		foreach(INTERACT_TYPE_1 interact_type in furni_interact_list)
		{
			++i;
			// An instruct_id of 0 matches every interaction type.
			if(interact_type.interact_type==instruct_id || instruct_id==0)
			{
				// One fully occupied matching type makes the whole call return false, even if
				// earlier types already supplied points.
				if(interact_type.occupy)
				{
					return false;
				}
				int j= -1;
				foreach(INTERACT_TYPE_2 interact_type_2 in interact_type.interactpointlist)
				{
					++j;
					if(!interact_type_2.used)
					{
						interact_point_list.Add(interact_type_2);
						string instruct = instruct_id==0?interact_type.interact_type.ToString()+",":string.Empty;
						// Ids are "group,point", or "type,group,point" when all types are queried;
						// e.g. instruct_id 0, type 5 at group 1, first free point at index 2 gives
						// "5,1,2".
						occupy_id_list.Add(instruct+i+","+j);
						break;
					}
					
				}
				if(interact_point_list.Count>0)
					exist=true;
				
			}
			
		}
		
		return 	exist;
	}
	/// <summary>
	/// 返回第0个电道具的交互值
	/// </summary>
	/// <returns>The power interact.</returns>
	/// <param name="usepower">> 0.</param>
	public byte Get_PowerInteract(ref byte usepower)
	{
		foreach(INTERACT_TYPE_1 interact_type in furni_interact_list)
		{
			// Returns the first group with power use and writes its value to usepower. When there
			// is none, 0 is returned and usepower is left unchanged.
			if(interact_type.usepower>0)
			{
				usepower=interact_type.usepower;
				return interact_type.interact_type;
			}
			
		}
		return 0;
	}
    public byte Get_NoPowerInteract()
    {
        foreach (INTERACT_TYPE_1 interact_type in furni_interact_list)
        {
            // usepower is a byte, so this matches only zero. It returns the first unpowered type,
            // or 0 when there is none.
            if (interact_type.usepower <= 0)
            {
                return interact_type.interact_type;
            }
        }
        return 0;
    }
}
/// <summary>
/// 地图格子坐标
/// </summary>
public class	MAP_CROORD
{
	public int x;
	public int y;
	public MAP_CROORD()
	{

	}
	/// <summary>
	/// 是否在地图上
	/// </summary>
	public bool isOut()
	{
		// Returns true when the cell lies within 1..WIDTH and 1..HEIGHT inclusive, and false when
		// it lies outside.
		if(x<=0 || y<=0 || x>DogsGameDefines.HOUSE_CROORD_WIDTH || y>DogsGameDefines.HOUSE_CROORD_HEIGHT)
			return false;
		return true;
	}
	/// <summary>
	/// 修正坐标在范围内
	/// </summary>
	public  void  Revise()
	{
		// Clamps each axis to the 1-based grid; e.g. x = 0 becomes 1, and x = WIDTH + 3 becomes
		// WIDTH.
		x=x<=0?1:x;
		x=x>DogsGameDefines.HOUSE_CROORD_WIDTH?DogsGameDefines.HOUSE_CROORD_WIDTH:x;
		y=y<=0?1:y;
		y=y>DogsGameDefines.HOUSE_CROORD_HEIGHT?DogsGameDefines.HOUSE_CROORD_HEIGHT:y;
	}
}


public class FurniInterInfo
{
	public string occupy_point_id;//交互点id
	public bool isTakeCoin;//该交互是否获取金币
	public Vector3       source_point;//起始交互点位置
	public Vector3       target_point;//目标交互点位置
	public string        furni_unique;//目标家具id
	public string        interact_type;//目标家具交互类型
}
