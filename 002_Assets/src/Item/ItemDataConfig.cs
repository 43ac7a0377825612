/*
 * Reads item definitions from an XML text asset into a static list, once per run. Each non-comment
 * child of the "ItemData" element becomes an ItemData. Its ID is parsed with a fallback of 0, and
 * each text field takes the first piece of its split attribute.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class ItemDataConfig {
	public class ItemData
	{
		public  int    ID;
		//类型
		public  string type;
		//道具名字
		public  string displayName;
		//道具属性
		public  string usetype;
		//图片
		public  string texture;
	}
	
	public static ArrayList ItemDataList=new ArrayList(); 
	private static bool isload = false;
	
	
	public static void LoadConfig(string configFile)  //游戏数据的读取
	{
		// Later calls return at once, even if the first call stopped part way.
		if(isload) return;
		isload = true;
		
		string file_content=HelperTool.LoadTextAsset(configFile);
		XmlDocument doc=new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(file_content);
		
		XmlNode xn=doc.SelectSingleNode("ItemData");
		if(xn.NodeType == XmlNodeType.Comment)
		{
			return;
		}
		XmlElement xe=(XmlElement)xn;
		XmlNodeList xnl=xe.ChildNodes;
		for(int i=0;i<xnl.Count;i++)
		{
			// Skipping comment children keeps the XmlElement cast below from failing on them.
			if(xnl[i].NodeType == XmlNodeType.Comment)
			{
				continue;
			}
			
			XmlElement element = (XmlElement)xnl[i];
			ItemData data = new ItemData();
			
			data.ID = HelperTool.ParseInt(element.GetAttribute("ID"),0);
			string[] array1 = HelperTool.SplitterString(element.GetAttribute("type"));
			string[] array2 = HelperTool.SplitterString(element.GetAttribute("displayName"));
			string[] array3 = HelperTool.SplitterString(element.GetAttribute("usetype"));
			string[] array4 = HelperTool.SplitterString(element.GetAttribute("texture"));
			// Only the first piece of each split attribute is kept, and the rest are dropped.
			data.type = array1[0];
			data.displayName = array2[0];
			data.usetype = array3[0];
			data.texture=array4[0];
			
			
			ItemDataList.Add(data);
		}
	}
}
