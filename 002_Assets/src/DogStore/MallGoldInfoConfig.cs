/*
 * Reads gold-pack entries from an XML text asset into a shared static list, once per run. Each
 * child of the root named "Data" becomes a MallGoldInfo built from its GoldNum and CashPrice
 * attributes, and other children are skipped.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public static class MallGoldInfoConfig  {
	public static ArrayList  MallGoldInfoList = new ArrayList();
	  
	  private static bool isload=false;

	  public class	MallGoldInfo{
		public int GoldNum;
		public float GoldPrice;
	}
	public static void LoadConfig(string configFile){
		// The flag is set before the parse, so any later call returns at once and keeps whatever
		// the first call added.
		if(isload)return ;
		isload=true;
		string file_content=HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(file_content);
		XmlNode root = doc.DocumentElement;
		foreach(XmlNode node in root.ChildNodes){
			if(node.Name != "Data")continue;

			MallGoldInfo info = new MallGoldInfo();
			info.GoldNum = System.Convert.ToInt32 (node.Attributes.GetNamedItem ("GoldNum").Value);
			info.GoldPrice = float.Parse (node.Attributes.GetNamedItem ("CashPrice").Value);

			MallGoldInfoList.Add(info);
		}
	}

}
