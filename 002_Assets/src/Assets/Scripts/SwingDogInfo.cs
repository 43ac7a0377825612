/*
 * Describes item groups that have a price and an optional refresh cooldown, and works out when
 * each group next refreshes. LoadConfig reads one SwingDogInfo per child of Items into the shared
 * list. Both time methods parse a "groupid=time;" string into the SwingDogsTime scratch table,
 * clearing it first, then add the group's CoolingTime in seconds to its stored time. Groups with
 * no stored time fall back to the current game time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using protocol;

/// <summary>
/// 猫狗商店上的物品信息
/// </summary>
public class SwingDogInfo
{
	static public List<SwingDogInfo> SwingDogInfoList = new List<SwingDogInfo>();
	/// <summary>
	/// This scratch map from group id to time text is rebuilt by each call that parses a time
	/// string.
	/// </summary>
	static Dictionary<int ,string > SwingDogsTime = new Dictionary<int, string>();
	public int GroupID;
	public int Price;               //本组物品的价格
	public DateTime UpdateTime;        //物品的下次时间
	public double CoolingTime;      //刷新冷却时间
	public bool HasCooling;         //是否有刷新冷却时间
	public string MayGetText;         //可能物品
	public int UnSucessCount = 0;	//达到条件失败数
	public int FailCount = 0;		//赠送失败数

	public static void LoadConfig(string configFile)
	{
		string textStr = HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(textStr);

		XmlNode superElement = doc.SelectSingleNode("Items");
		XmlElement sup = (XmlElement)superElement;
		XmlNodeList nodelist = sup.ChildNodes;
		for (int i = 0; i < nodelist.Count; i++)
		{
			XmlElement element = (XmlElement)nodelist[i];
			SwingDogInfo info = new SwingDogInfo();
			info.GroupID = int.Parse(element.GetAttribute("GroupID"));       
			info.CoolingTime = double.Parse(element.GetAttribute("CoolingTime"));   
			info.Price = int.Parse(element.GetAttribute("Price"));
			// A CoolingTime of 0 or less means the group has no timed refresh.
			info.HasCooling = info.CoolingTime > 0;
			// The attribute name for this text comes from LocalizationManager, so each language
			// reads its own attribute.
			info.MayGetText = element.GetAttribute(LocalizationManager.GetSwingDogMayget());
			SwingDogInfoList.Add(info);
		}
	}

	/// <summary>
	/// Linear search in which the first group with that id wins, returning null when the id is
	/// unknown.
	/// </summary>
	public static SwingDogInfo GetSwingDogInfo(int groupid) {
		for (int i = 0; i < SwingDogInfoList.Count; i++)
		{
			if(SwingDogInfoList[i].GroupID == groupid)
				return SwingDogInfoList[i];
		}
		return null;
	}

	// "1=2012-3-40:6:5;2=2012-3-40:6:5;"
	public static List<SwingDogInfo> GetSwingDogInfoList(string swingdongtime)
	{
		Debuger.Log("上次刷新物时间： " + swingdongtime);
		// For "1=T1;2=T2;" this yields "1=T1", "2=T2" and an empty last piece. That empty piece
		// has a single part and is skipped.
		string[] strs = swingdongtime.Split(';');
		SwingDogsTime.Clear();
		for (int i = 0; i < strs.Length; i++)
		{
			string[] str = strs[i].Split('=');
			if (str.Length >= 2)
			{
				// A non-numeric id throws FormatException, and a repeated id makes Add throw
				// ArgumentException.
				int groupid = int.Parse(str[0]);
				string time = str[1];
				SwingDogsTime.Add(groupid, time);
			}
		}
		for (int i = 0; i < SwingDogInfoList.Count; i++)
		{
			if (SwingDogsTime.ContainsKey(SwingDogInfoList[i].GroupID) && SwingDogInfoList[i].HasCooling)
			{
				// The result is written onto the shared objects. For example, a stored time plus a
				// CoolingTime of 3600 gives a refresh one hour later.
				SwingDogInfoList[i].UpdateTime = DataAnalysis.ConvertDateTime(SwingDogsTime[SwingDogInfoList[i].GroupID]) + TimeSpan.FromSeconds(SwingDogInfoList[i].CoolingTime);
			}
			else
			{
				// A group missing from the string, or one without cooling, counts as refreshable
				// now.
				SwingDogInfoList[i].UpdateTime = DataAnalysis.GetGameTime();
			}
		}
		// This is the same static list, not a copy.
		return SwingDogInfoList;
	}

	public static DateTime GetUpdateTime(string swingdongtime, int groudid)
	{
		string[] strs = swingdongtime.Split(';');
		SwingDogsTime.Clear();
		for (int i = 0; i < strs.Length; i++)
		{
			string[] str = strs[i].Split('=');
			if (str.Length >= 2)
			{
				int groupid = int.Parse(str[0]);
				string time = str[1];
				SwingDogsTime.Add(groupid, time);
			}
		}
		if (SwingDogsTime.ContainsKey(groudid) && GetSwingDogInfo(groudid) != null)
		{
			// Unlike GetSwingDogInfoList, this does not check HasCooling, so a CoolingTime of 0
			// returns the stored time unchanged.
			return DataAnalysis.ConvertDateTime(SwingDogsTime[groudid]) + TimeSpan.FromSeconds(GetSwingDogInfo(groudid).CoolingTime);
		}
		return DataAnalysis.GetGameTime();
	}
}
