/*
 * Builds goods-exchange tables from an XML "Items" config and loads them only once. LoadConfig
 * turns each non-comment child element into a GoodsExchangeInfo and maps each consumed goods ID to
 * the target goods ID in GetGoodList. It then hands the collected list to DirectChooseSort, which
 * orders it by SortOrder and fills ExchangeGoodsList keyed by target ID.
 * Get_GoodsExchangeInfoByGetGood chains the two dictionaries, so LoadConfig must have run first.
 */
using System;
using System.Xml;
using UnityEngine;
using System.Collections.Generic;

public class GoodsExchangeConfig
{
	
	public class GoodsExchangeInfo
	{
		public bool CanUseCash;
		public int TargetGoodsID;
		public byte ExchangeWay;
		public string exchangetype;
		public int SortOrder;
		/// <summary>
		/// LoadConfig fills only indices 1 to 4, so indices 0 and 5 stay zero.
		/// </summary>
		public int[] UseGoodsID = new int[6];
		public int[] UseGoodsNum = new int[6];
	}
	/// <summary>
	/// key值是消耗物品ID，value值是得物ID
	/// </summary>
	public static Dictionary<int, int> GetGoodList = new Dictionary<int, int>();
	public static Dictionary<int, GoodsExchangeInfo> ExchangeGoodsList = new Dictionary<int, GoodsExchangeInfo>();
	static List<GoodsExchangeInfo> sortedList = new List<GoodsExchangeInfo>();
	
	/// <summary>
	/// XML file is only loaded once.
	/// </summary>
	private static bool isload = false;
	public static void LoadConfig(string configFile)
	{
		if (isload == true)
			return;
		isload = true;
		String data = HelperTool.LoadTextAsset(configFile);
		System.Xml.XmlDocument doc = new XmlDocument();
		doc.LoadXml(data);
	 
		XmlNode root = doc.SelectSingleNode("Items");
		
		if (root.NodeType == XmlNodeType.Comment)
		{
			return;
		}
		XmlElement rootEle = (XmlElement)root;
		XmlNodeList list = rootEle.ChildNodes;

		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i].NodeType == XmlNodeType.Comment)
			{
				continue;
			}
			XmlElement sub = (XmlElement)list[i];
			GoodsExchangeInfo gei = new GoodsExchangeInfo();

			gei.TargetGoodsID = Convert.ToInt32(sub.GetAttribute("TargetGoodsID"));
			gei.ExchangeWay = Convert.ToByte(sub.GetAttribute("ExchangeWay"));
			gei.exchangetype =sub.GetAttribute("exchangetype");
			gei.SortOrder = Convert.ToInt32(sub.GetAttribute("SortOrder"));
			if (sub.GetAttribute("CanUseCash") == "1")
			{
				gei.CanUseCash = true;
			}
			else
			{
				gei.CanUseCash = false;
			}
			
			for (int gi = 1; gi <= 4; gi++)
			{
				gei.UseGoodsID[gi] = Convert.ToInt32(sub.GetAttribute("UseGoodsID" + gi));
				gei.UseGoodsNum[gi] = Convert.ToInt32(sub.GetAttribute("UseGoodsNum" + gi));
				// If several items use the same consumed ID, it keeps the target of the last item
				// read.
				GetGoodList[gei.UseGoodsID[gi]] = gei.TargetGoodsID;
			}
			sortedList.Add(gei);
		}
		DirectChooseSort();
	}
	
	/// <summary>
	/// 排序
	/// </summary>
	private static void DirectChooseSort()
	{
		// Swaps whenever a smaller SortOrder turns up, which gives ascending order; for orders
		// 3,1,2 the passes give 1,3,2 and then 1,2,3.
		for (int i=0; i<sortedList.Count-1; i++)
		{
			GoodsExchangeInfo minInfo = sortedList[i];
			for (int j=i+1; j<sortedList.Count; j++)
			{
				if (sortedList[j].SortOrder < minInfo.SortOrder)
				{
					minInfo = sortedList[j];
					sortedList[j] = sortedList[i];
					sortedList[i] = minInfo;
				}
			}
		}

		foreach(GoodsExchangeInfo gi in sortedList)
		{
			// Dictionary.Add throws if two items share a TargetGoodsID.
			ExchangeGoodsList.Add(gi.TargetGoodsID, gi);
		}
	}


	public static GoodsExchangeInfo Get_GoodsExchangeInfoByGetGood( int good_id )
	{
		// Throws KeyNotFoundException if good_id was never a consumed ID or its target has no
		// entry.
		return ExchangeGoodsList[GetGoodList[good_id]];
	}
}
