/*
 * Keeps mall goods entries, parsed from XML into protocol.PtGoodsMallInfo objects, in a dictionary
 * keyed by GoodsID, and answers lookups on it. LoadFromXml reads a text asset once per run and
 * passes the text to LoadStringXMl. LoadStringXMl can also be called directly with XML text and
 * replaces the whole dictionary each time. The lookup methods only read the dictionary.
 */
using System;
using System.Xml;
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 商城管理
/// </summary>
public class GoodsMallManager
{
	
	/// <summary>
	/// 商品列表
	/// </summary>
	private static Dictionary<int, protocol.PtGoodsMallInfo> GoodsMallList = new Dictionary<int, protocol.PtGoodsMallInfo>();
	
	
	/// <summary>
	/// XML file is only loaded once.
	/// </summary>
	private static bool isload = false;

	/// <summary>
	/// Load  from xml file.
	/// </summary>
	/// <param name="xmlfile">Xmlfile.</param>
	public static void LoadFromXml(string xmlfile)
	{
		if (isload == true)
			return;

		isload = true;

		string str = HelperTool.LoadTextAsset(xmlfile);

		LoadStringXMl (str);
	}

	public static void LoadStringXMl(string contex)
	{
		//商城加载方式加入清理
		GoodsMallList.Clear();
		
		System.Xml.XmlDocument doc = new XmlDocument();
		doc.LoadXml(contex);
		XmlNode node = doc.DocumentElement;
		
		foreach( System.Xml.XmlNode childnode in node.ChildNodes )
		{
			if ( childnode.Name == "Data" )
			{
				protocol.PtGoodsMallInfo goodsinfo;
				goodsinfo = new protocol.PtGoodsMallInfo();
				goodsinfo.MallID = Convert.ToInt32(childnode.Attributes.GetNamedItem("MallID").Value);
				goodsinfo.ViewClass = childnode.Attributes.GetNamedItem("ViewClass").Value;
				goodsinfo.GoodsID = Convert.ToInt32(childnode.Attributes.GetNamedItem("GoodsID").Value);
				// NeedMallLevel, IsHotSell and IsNewSell go through Convert.ToByte, so their
				// values must lie between 0 and 255.
				goodsinfo.NeedMallLevel = Convert.ToByte(childnode.Attributes.GetNamedItem("NeedMallLevel").Value);
				goodsinfo.CurrCashPrice = Convert.ToInt32(childnode.Attributes.GetNamedItem("CurrCashPrice").Value);
				goodsinfo.CurrGoldPrice = Convert.ToInt32(childnode.Attributes.GetNamedItem("CurrGoldPrice").Value);
				goodsinfo.CurrGemPrice = Convert.ToInt32(childnode.Attributes.GetNamedItem("CurrGemPrice").Value);
				goodsinfo.IsHotSell = Convert.ToByte(childnode.Attributes.GetNamedItem("IsHotSell").Value);
				goodsinfo.IsNewSell = Convert.ToByte(childnode.Attributes.GetNamedItem("IsNewSell").Value);
				
				// Entries are keyed by GoodsID, not MallID, so lookups take a goods ID, and a
				// repeated GoodsID throws on Add.
				GoodsMallList.Add(goodsinfo.GoodsID, goodsinfo);
			}
			
		}
	}
	
	/// <summary>
	/// 物品信息
	/// </summary>
	/// <returns>物品信息.</returns>
	public static bool GoodsMall_IsExistDictInfo( int dictID )
	{
		return GoodsMallList.ContainsKey( dictID );
	}
	
	/// <summary>
	/// 获取物品信息
	/// </summary>
	/// <returns>物品消息.</returns>
	public static bool GoodsMall_GetDictInfo(int dictID, out protocol.PtGoodsMallInfo goodsinfo)
	{
		if (GoodsMallList.ContainsKey(dictID ) )
		{
			goodsinfo = GoodsMallList[dictID];
			return true;
		}
		
		// On a miss the out value is a new default object rather than null, so callers must test
		// the return value.
		goodsinfo = new protocol.PtGoodsMallInfo();
		
		return false;
	}
	
}
