/*
 * Keeps the paging state for world broadcast and comment lists in one lazily created shared
 * instance, and reacts to server replies about them. List replies record the page, page count and
 * session through SetDate. They then either hand the whole page to UIChatBroad, cut entries
 * already shown and hand over the rest, or ask UIChatBroad for a later page through
 * ContinueGetData. The paging fields can be snapshotted and restored through the backup methods,
 * and ClearDataInfo zeroes them. Failure replies show the server's parsed error text in UIHouse's
 * exception window.
 */
using UnityEngine;
using System.Collections;
using protocol.BroadProto.ClientRequest;
using protocol;


public class NetBroad:IClientNetDataManager,IDataBackUp<ClientNetApplyDataInfo>,IReceiveRequest
{
	#region singleton
	private static NetBroad sInstance;
	/// <summary>
	/// Built on first read; every later read returns that same object.
	/// </summary>
	public static NetBroad instance
	{
		get {
			if (sInstance == null) {
				sInstance = new NetBroad ();
			}
			return sInstance;
		}
	}
	#endregion
	//单条消息消息大小
	private byte max_page_count = 2;
	
	//总右大小
	private byte max_surface_item_count = 5;//客户端需要看到的消息大小
	
	private int  cur_read_page;
	
	private int  total_page;


	#region have backup
	
	private ClientNetApplyDataInfo last_backup=new ClientNetApplyDataInfo();
	
	#endregion
	#region Property
	private int cursessionid=0;	
	
	
	private int surface_point_item=0;
	
	/// <summary>
	/// Boundary ID that later pages are compared against in the list handlers; zero means no
	/// boundary, so a page is shown as it arrives.
	/// </summary>
	private long request_mood=0;
	
	public long RequestMood
	{
		get{return request_mood;}
		set{request_mood=value;}
	}
	
	public int Cur_Read_Page
	{
		get{return cur_read_page;}
		set{cur_read_page=value;}
	}
	
	public int Total_Page
	{
		get{return total_page;}
		set{total_page=value;}
	}

	
	public  byte One_Show_Page_Count
	{
		get{return max_page_count;}
	}
	
	public  byte Max_Surface_Item_Count
	{
		get{return max_surface_item_count;}
	}
	
	public int CurSessionId
	{
		get{return cursessionid;}
		set{cursessionid=value;}
	}
	
	public int Surface_Point_Item
	{
		get{return surface_point_item;}
	}
	
	
	#endregion
	
	/// <summary>
	/// A null list is dropped; otherwise the list goes to UIChatBroad when its panel exists,
	/// together with whether the current page is the last one.
	/// </summary>
	public void SortData(System.Collections.ArrayList List,int sessionID,bool isdataend)
	{
		if(List==null)
			return;
		if(UIChatBroad.instance!=null)
			UIChatBroad.instance.ShowMesgData(List,sessionID,isdataend,cur_read_page==total_page);
	}
	
	public void GetDataOk(int session_id)
	{
		if(UIChatBroad.instance!=null)
		UIChatBroad.instance.SendBoradSucess(session_id);
	}
	
	public void CannotGetData(int exception_value)
	{

		UIChatBroad.instance.WorldMesg_OpCloseConectingWaiting(false);
	}
	

	/// <summary>
	/// Page 0, or a page past total_page, is ignored; this also covers total_page being -1 after an
	/// empty reply.
	/// </summary>
	public void ContinueGetData( int page_no )
	{
		Debuger.Log ("page_no"+page_no+
		            "total+page"+total_page);
		if (page_no == 0 || page_no > total_page) //包含获取出错的情况 
			return;
		UIChatBroad.instance.Apply_OnePage (page_no);
	}

	
		
	/// <summary>
	/// The list handlers call this before anything reads cur_read_page, so ContinueGetData and
	/// SortData see the page just received.
	/// </summary>
	private void SetDate(byte page_no,byte totalpage,int sessionID)
	{
		cur_read_page = page_no;
		total_page = totalpage;
		cursessionid=sessionID;
	}
	
	private void SetDate( int sessionID)
	{
	
		cursessionid=sessionID;
	}
	
	/// <summary>
	/// Zeroes every paging field and the boundary; the two fixed caps stay as they are.
	/// </summary>
	public void ClearDataInfo()
	{
		request_mood=0;
		cur_read_page=0;
		total_page=0;
		cursessionid=0;
		surface_point_item=0;
	}
	
	#region Backupable
	public bool HasBackUp {
		get{return true;}
	}
	/// <summary>
	/// Copies each paging field into a new object with BackID 0, so later changes here leave the
	/// snapshot untouched.
	/// </summary>
	public ClientNetApplyDataInfo BackUpData ()
	{
		ClientNetApplyDataInfo temp=new ClientNetApplyDataInfo();
		temp.cur_read_page=cur_read_page;
		temp.cursessionid=cursessionid;
		temp.BackID=0;
		temp.request_mood=request_mood;
		temp.surface_point_item=surface_point_item;
		temp.total_page=total_page;
		
		return temp;
	
	}
	
	public void RevertToBack (ClientNetApplyDataInfo i)
	{
		request_mood=i.request_mood;
		cur_read_page=i.cur_read_page;
		total_page=i.total_page;
		cursessionid=i.cursessionid;
		surface_point_item=i.surface_point_item;
	}
	
	/// <summary>
	/// Only one snapshot is kept, and each call replaces it; RevertToLast before any call restores
	/// a freshly constructed ClientNetApplyDataInfo.
	/// </summary>
	public void BackOnce ()
	{
		last_backup= BackUpData ();
	}
	
	public void RevertToLast ()
	{
		RevertToBack (last_backup);
	}
	#endregion
	#region 世界消息广播
	#region IReceiveRequest 成员


	public void On_RS2C_GetUserBroadListOK(string langType,byte gettype,byte pageno,byte totalpage,PtCntUserBroadList broadlist,int sessionID)
	{
		Debuger.Log("On_RS2C_GetUserBroadListOK"+broadlist.Count+"page"+total_page+"pageno"+pageno);
		SetDate(pageno,totalpage,sessionID);
		if(broadlist.Count>0)
		{
			if(pageno==1||request_mood==0)//拉取第一页或者没有设置心情,直接显示
			SortData(broadlist,sessionID,true);
			else
			{
				// Skips pinned entries (SetTop 1). If request_mood is below ID minus 4 plus the
				// index, the boundary lies further on. For request_mood 100 and a first ID of 120,
				// (116-100)/10+1 gives 2, so page cur_read_page+2 is requested. If request_mood is
				// above the ID, the earlier entries are cut. Otherwise the next entry is checked.
				for ( int i = 0 ; i < broadlist.Count; i++ )
				{
					PtCntUserBroadInfo brodaitem=(PtCntUserBroadInfo)broadlist[i];
					if(brodaitem.SetTop==1)
						continue;
					else if(request_mood<brodaitem.BroadID-(Max_Surface_Item_Count-1)+i)//判断最后0也不在
					{
						int next_get_page=(int)((brodaitem.BroadID-(Max_Surface_Item_Count-1)+i-request_mood)/10+1);
						ContinueGetData(cur_read_page+next_get_page);
						break;
					}
					else if(request_mood>brodaitem.BroadID)
					{
						//剔除重复数据
						//加入1条数据
						if(i==0)
						{SortData(broadlist,sessionID,true);break;}
						// Example: with request_mood 100 and IDs 102 then 99, the first entry only
						// continues and the second cuts one leading entry. The data is marked
						// ended only when no pages remain.
						broadlist.RemoveRange(0,i);
						if(cur_read_page<total_page)
							SortData(broadlist,sessionID,false);
						else
							SortData(broadlist,sessionID,true);
						break;
					}
					else
						continue;
				}
				
			}
		}else
		{
			// An empty page sets total_page to -1, so later ContinueGetData calls return without
			// asking, then closes the waiting indicator.
			total_page=-1;
			CannotGetData(1);
		}


	}

	/// <summary>
	/// Shows the server's error text when the house UI exists and leaves the paging state
	/// unchanged.
	/// </summary>
	public void On_RS2C_GetUserBroadListFail(PtKeyValueInfo errinfo,string langType, byte gettype, byte pageno,int sessionID)
	{
		Debuger.Log("On_RS2C_GetUserBroadListFail");
		if(UIHouse.instance!=null)
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
		
	}

	public void On_RS2C_SendUserBroadFail(PtKeyValueInfo errinfo,string langType, string broadContext,int sessionID)
	{
		Debuger.Log("On_RS2C_SendUserBroadFail"+errinfo.Key+"~~");
		if(UIHouse.instance!=null)
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
		
	}

	public void On_RS2C_SendUserBroadOK(PtCntUserBroadInfo userbroad,int sessionID)
	{
		GetDataOk(sessionID);
		Debuger.Log("On_RS2C_SendUserBroadOK");
	}

	/// <summary>
	/// Pushes a newly sent broadcast to the message bar, only while that bar exists.
	/// </summary>
	public void On_RS2C_HasOneSendUserBroad(PtCntUserBroadInfo userbroad,int sessionID)
	{
		Debuger.Log("On_RS2C_HasOneSendUserBroad");
		if(UIWMessageBar.instance!=null)
			UIHouse.OneShowHideObjShow(UIWMessageBar.instance,userbroad);
	}

	public void On_RS2C_HasOneDelUserBroad(long broadid,string deltime,int sessionID)
	{
		Debuger.Log("On_RS2C_HasOneDelUserBroad");
	}

	public void On_RS2C_HasOneShieldUserBroad(long broadid,string shieldtime,int sessionID)
	{
	}

	public void On_RS2C_HasOneUnShieldUserBroad(long broadid,string broadContext,string shieldtime,int sessionID)
	{}

	public void On_RS2C_HasOneSetTopUserBroad(long broadid,string settoptime,int sessionID)
	{}

	public void On_RS2C_HasOneUnsetTopUserBroad(long broadid,string settoptime,int sessionID)
	{
	}

	public void On_RS2C_CommentUserBroadFail(PtKeyValueInfo errinfo,long broadid,string commentContext,int sessionID)
	{
		Debuger.Log("On_RS2C_CommentUserBroadFail");
		if(UIHouse.instance!=null)
		UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
	}

	public void On_RS2C_CommentUserBroadOK(PtCntUserBroadCommentInfo broadcomment,int sessionID)
	{
		Debuger.Log("On_RS2C_CommentUserBroadOK");
		GetDataOk(sessionID);
	}

	public void On_RS2C_HasOneCommentUserBroad( PtCntUserBroadCommentInfo broadcomment,int sessionID)
	{
		Debuger.Log("On_RS2C_HasOneCommentUserBroad");
	}

	public void On_RS2C_HasOneDelUserBroadComment(long broadid,int commentid,string deltime,int sessionID)
	{
		Debuger.Log("On_RS2C_HasOneDelUserBroadComment");
	}

	public void On_RS2C_HasOneShieldUserBroadComment(long broadid,int commentid,string shieldtime,int sessionID)
	{
	}

	public void On_RS2C_HasOneUnShieldUserBroadComment(long broadid,int commentid,string commentContext,string shieldtime,int sessionID)
	{
	}

	public void On_RS2C_GetUserBroadCommentOK(long broadid,byte pageno,byte totalpage,PtCntUserBroadCommentList commentlist,int sessionID)
	{
		Debuger.Log("On_RS2C_GetUserBroadCommentOK");
		SetDate(pageno,totalpage,sessionID);
		if(commentlist.Count>0)
		{
			if(pageno==1||request_mood==0)//拉取第一页直接显示
				SortData(commentlist,sessionID,true);
			else
			{
				// Reached only with a nonzero request_mood, so this catches negative values: it
				// logs and shows nothing.
				if(request_mood<=0)
				{Debuger.Log("forget set minus");return;}
				for ( int i = 0 ; i < commentlist.Count; i++ )
				{
					PtCntUserBroadCommentInfo brodaitem=(PtCntUserBroadCommentInfo)commentlist[i];
					// Same test as the broadcast list, written as ID minus 5 plus 1, with no
					// pinned entries to skip; entries between the two bounds only log, and the
					// loop goes on.
					if(request_mood<brodaitem.CommentID-Max_Surface_Item_Count+1+i)//判断最后0也不在
					{						
						int next_get_page=(int)((brodaitem.CommentID-Max_Surface_Item_Count+1+i-request_mood)/10+1);
						
						ContinueGetData(cur_read_page+next_get_page);
						
						break;
					}
					else if(request_mood>brodaitem.CommentID)
					{
						if(i==0)
						{SortData(commentlist,sessionID,true);break;}
						commentlist.RemoveRange(0,i);
						if(cur_read_page<total_page)
							SortData(commentlist,sessionID,false);
						else
							SortData(commentlist,sessionID,true);
						break;
					}
					else
					{
						Debuger.Log("!!!!!!!!!!!!minida"+request_mood);
					}
				}
				
			}
		}else
		{
			total_page=-1;
			CannotGetData(1);
		}
	}

	public void On_RS2C_GetUserBroadCommentFail(PtKeyValueInfo errinfo,long broadid, byte pageno, int sessionID)
	{
		Debuger.Log("On_RS2C_GetUserBroadCommentFail");
		if(UIHouse.instance!=null)
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value),true);
	}
	#endregion	
	
	
	#endregion
	
}
