/*
 * Static tables of task definitions, task conditions and task rewards, each filled once from its
 * own XML file. Each loader sets its flag, reads the text asset and turns every root child named
 * Data into a record, ignoring other children. Tasks and conditions are keyed by TaskID in
 * single-entry dictionaries. Rewards are grouped into an ArrayList per TaskID, so one task can
 * carry several rewards. The three loaders are independent and can run in any order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml;


public class TaskManager {
	#region 内部类
	public class TaskInfo
	{
		public int TaskID;
		public string TaskName;
		public int TaskType;
		public int PreTaskID;
		public int NeedRoleLevel;
		public int FinishableCash;
		public string TaskDesc;
	}

	public class TaskCondInfo
	{
		public int TaskID;
		public int CondID;
		public int CondType;
		public string Param1;
		public int Param2;
		public int Param3;
		public string CondDesc;
	}

	public class TaskAwardInfo
	{
		public int TaskID ;
		public int GoodsID ;
		public int Num ;
		public string AwardDesc ;
	}

	#endregion

	#region 属性
	public static Dictionary<int, TaskInfo> TaskInfo_List = new Dictionary<int,TaskInfo>();
	public static Dictionary<int , TaskCondInfo> TaskCondInfo_List = new Dictionary<int,TaskCondInfo>();
	public static Dictionary<int, ArrayList> TaskAwardInfo_List = new Dictionary<int,ArrayList>();

	/// <summary>
	/// Loaders set these flags before parsing and never clear the tables. Resetting a flag to false
	/// would make the next load hit existing keys and throw.
	/// </summary>
	public static bool taskinfo_isload = false;
	public static bool taskcondinfo_isload = false;
	public static bool taskawardinfo_isload = false;
	#endregion 

	#region 函数


	public static void TaskInfo_LoadFromXml(string xmlfile)
	{
		if(taskinfo_isload)
			return;
		taskinfo_isload = true;

		string textstr=HelperTool.LoadTextAsset(xmlfile);

		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textstr);
		XmlNode root = xmlDoc.DocumentElement;

		foreach(XmlNode xn in root.ChildNodes)
		{
			if (xn.Name == "Data")
			{
				TaskInfo  pinfo = new TaskInfo();
				pinfo.TaskID = Convert.ToInt32(xn.Attributes.GetNamedItem( "TaskID").Value);
				// The name and description attributes are chosen by LocalizationManager, so the
				// XML holds one attribute per language.
				pinfo.TaskName = xn.Attributes.GetNamedItem( LocalizationManager.GetTaskName()).Value;
				pinfo.TaskType = Convert.ToInt32(xn.Attributes.GetNamedItem( "TaskType").Value);
				// Prefixing "0" lets an empty attribute parse as 0, and "12" becomes "012", which
				// is 12. A missing attribute still throws, because GetNamedItem returns null.
				pinfo.PreTaskID = Convert.ToInt32( "0"+ xn.Attributes.GetNamedItem( "PreTaskID").Value);
				pinfo.NeedRoleLevel = Convert.ToInt32("0"+ xn.Attributes.GetNamedItem( "NeedRoleLevel").Value);
				// There is no "0" prefix here, so this attribute must be present and numeric.
				pinfo.FinishableCash = Convert.ToInt32( xn.Attributes.GetNamedItem( "FinishableCash").Value);
				pinfo.TaskDesc = xn.Attributes.GetNamedItem(LocalizationManager.GetTaskDesc()).Value;
				// A repeated TaskID makes Add throw ArgumentException.
				TaskInfo_List.Add(pinfo.TaskID, pinfo);
			}
		}
	}

	public static void TaskAwardInfo_LoadFromXml( string xmlfile)
	{
		if(taskawardinfo_isload)
			return;
		taskawardinfo_isload = true;

		string textstr = HelperTool.LoadTextAsset(xmlfile);
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textstr);
		XmlNode root = xmlDoc.DocumentElement;
		
		foreach(XmlNode xn in root.ChildNodes)
		{
			if (xn.Name == "Data")
			{
				TaskAwardInfo  pinfo = new TaskAwardInfo();
				pinfo.TaskID = Convert.ToInt32(xn.Attributes.GetNamedItem( "TaskID").Value);
				pinfo.GoodsID = Convert.ToInt32(xn.Attributes.GetNamedItem( "GoodsID").Value);
				pinfo.Num = Convert.ToInt32(xn.Attributes.GetNamedItem( "Num").Value );
				pinfo.AwardDesc = xn.Attributes.GetNamedItem( "AwardDesc").Value;
				// Reward rows for the same TaskID are appended in file order.
				if( TaskAwardInfo_List.ContainsKey(pinfo.TaskID) ){
					TaskAwardInfo_List[pinfo.TaskID].Add( pinfo );
				}
				else
				{
					ArrayList ListTaskAwardInfo = new ArrayList();
					ListTaskAwardInfo.Add(pinfo);
					TaskAwardInfo_List.Add(pinfo.TaskID , ListTaskAwardInfo );
				}
			}
		}
	}

	public static void TaskCondInfo_LoadFromXml( string xmlfile)
	{
		if(taskcondinfo_isload)
			return;
		taskcondinfo_isload = true;

		string textstr = HelperTool.LoadTextAsset(xmlfile);
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textstr);
		XmlNode root = xmlDoc.DocumentElement;

		foreach(XmlNode xn in root.ChildNodes)
		{
			if (xn.Name == "Data")
			{
				TaskCondInfo  pinfo = new TaskCondInfo();
				pinfo.TaskID = Convert.ToInt32(xn.Attributes.GetNamedItem( "TaskID").Value);
				pinfo.CondID = Convert.ToInt32(xn.Attributes.GetNamedItem( "CondID").Value);
				pinfo.CondType = Convert.ToInt32(xn.Attributes.GetNamedItem( "CondType").Value);
				pinfo.Param1 = xn.Attributes.GetNamedItem( "Param1").Value;
				// Uses the same "0" prefix so an empty Param2 or Param3 reads as 0.
				pinfo.Param2 = Convert.ToInt32( "0"+ xn.Attributes.GetNamedItem( "Param2").Value );
				pinfo.Param3 = Convert.ToInt32("0"+ xn.Attributes.GetNamedItem( "Param3").Value );
				pinfo.CondDesc = xn.Attributes.GetNamedItem( LocalizationManager.GetTaskCondDesc() ).Value;
				// Keyed by TaskID alone, so each task holds one condition. A second row with that
				// TaskID throws even if its CondID differs.
				TaskCondInfo_List.Add(pinfo.TaskID, pinfo);
			}
		}
	}
	#endregion

}
