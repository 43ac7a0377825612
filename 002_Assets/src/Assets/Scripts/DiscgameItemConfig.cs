/*
 * Parses the "items" XML root once into two static lists of disc-game items chosen by their type
 * attribute. "balloon" entries keep color, isDouble, seconds and times, while "area" entries keep
 * score and size. Both kinds store a prefab name. GetBalloonData and GetAreaData return the first
 * entry with the given color or size, or null.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class DiscgameItemConfig
{
    public static ArrayList balloonList = new ArrayList();
    public static ArrayList areaList = new ArrayList();

    static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
            return;
        isload = true;
		
		string contex = HelperTool.LoadTextAsset(configFile);

		XmlDocument xmlDoc =new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(contex);
		
		XmlNode node = xmlDoc.SelectSingleNode("items");
		
		if (node.NodeType == XmlNodeType.Comment)
			return ;
		XmlElement xeRoot = (XmlElement)node;
        XmlNodeList nodeList = xeRoot.ChildNodes;
		for(int i=0; i < nodeList.Count; ++i)
		{
			if (nodeList[i].NodeType == XmlNodeType.Comment)
				continue;
			
            // The record is created and its type and prefab read before the type is known, so the
            // shared fields are filled for both kinds.
            ItemData data = new ItemData();
			XmlElement xeItem = (XmlElement)nodeList[i];
            data.type = xeItem.GetAttribute("type");
            data.prefab = xeItem.GetAttribute("prefab");

            // Elements with any other type are parsed but added to neither list, so they cannot be
            // looked up.
            if (data.type == "balloon")
            {
                data.color = xeItem.GetAttribute("color");
                // Fallbacks passed to the parse helpers are false for isDouble and 0 for seconds
                // and times.
                data.isDouble = HelperTool.ParseBool(xeItem.GetAttribute("isDouble"), false);
                data.seconds = HelperTool.ParseFloat(xeItem.GetAttribute("seconds"), 0f);
                data.times = HelperTool.ParseFloat(xeItem.GetAttribute("times"), 0f);
                balloonList.Add(data);
            }
            else if (data.type == "area")
            {
                // An area reads only score and size; its balloon fields stay at default values.
                data.score = HelperTool.ParseFloat(xeItem.GetAttribute("score"), 0f);
                data.size = xeItem.GetAttribute("size");
                areaList.Add(data);
            }
		}
    }

    /// <summary>
    /// Compares color with exact string equality, so "Red" and "red" are different keys.
    /// </summary>
    public static ItemData GetBalloonData(string color)
	{
        foreach (ItemData data in balloonList)
        {
            if(data.type == "balloon" && data.color == color)
                return data;
        }
        return null;
	}

    /// <summary>
    /// The first area in file order with this size wins if several share it.
    /// </summary>
    public static ItemData GetAreaData(string size)
    {
        foreach (ItemData data in areaList)
        {
            if (data.type == "area" && data.size == size)
                return data;
        }
        return null;
    }

    public class ItemData
    {
        public string type;                     // 类型;
        public string color;                    // 颜色;
        public bool isDouble;                   // 烟花是否为隔开型
        public float score;                     // 分值;
        public string size;                     // 大小，用于V区域;
        public string prefab;                   // 预设体名称;
        public float seconds;                   // 秒时间，用于烟花;
        public float times;                     // 次数次数，用于烟花。  比如黄烟次数为4， 一圈消除 3次;
    }; 
}
