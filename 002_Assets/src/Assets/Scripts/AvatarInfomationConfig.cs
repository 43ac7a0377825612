/*
 * Parses the "AvatarInfo" XML root once into a static list of avatar records. Each non-comment
 * child element supplies ID, type, name, skin, FBX model name and position, rotation and scale
 * vectors. Both getters scan the list in load order and return the first match.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public static class AvatarInfomationConfig
{
    public static ArrayList avatarInfoList = new ArrayList();

	private static bool isload = false;

	//加载配置文件
	public static void LoadConfig(string configFile)
	{
		if (isload)
			return ;
		// The flag is raised before the text is read, so later calls return at once even if this
		// load fails.
		isload=true;
        string contex = HelperTool.LoadTextAsset(configFile);
		
		XmlDocument xmlDoc =new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(contex);
		
		XmlNode node = xmlDoc.SelectSingleNode("AvatarInfo");
		
		if (node.NodeType == XmlNodeType.Comment)
			return ;
		
		XmlElement xeRoot = (XmlElement)node;
        XmlNodeList nodeList = xeRoot.ChildNodes;
		for(int i=0; i < nodeList.Count; ++i)
		{
			// Comment nodes between items are skipped; every other child is treated as an element.
			if (nodeList[i].NodeType == XmlNodeType.Comment)
				continue;
			
			XmlElement xeItem = (XmlElement)nodeList[i];
            AvatarInfomation info = new AvatarInfomation();
			
			// -1 is the fallback handed to ParseInt, so a record with a bad or missing ID carries
			// -1.
			info.ID = HelperTool.ParseInt(xeItem.GetAttribute("ID"),-1);

			info.type = xeItem.GetAttribute("type");

            info.name = xeItem.GetAttribute("name");

            info.skin = xeItem.GetAttribute("skin");

            info.modelName = xeItem.GetAttribute("FBX");

            // The field is spelled "positon" but it is filled from the "position" attribute.
            info.positon = HelperTool.ParseVector3(xeItem.GetAttribute("position"));

            info.rotation = HelperTool.ParseVector3(xeItem.GetAttribute("rotation"));

            info.scale = HelperTool.ParseVector3(xeItem.GetAttribute("scale"));

            avatarInfoList.Add(info);
		}
	}

    /// <summary>
    /// Linear search by ID that returns null when no record matches; with duplicate IDs the
    /// earliest loaded record wins.
    /// </summary>
    public static AvatarInfomation GetAvatarInfomation(int ID)
	{
        for (int i = 0; i < avatarInfoList.Count; i++)
		{
            AvatarInfomation info = (AvatarInfomation)avatarInfoList[i];
			if(info.ID == ID)
			{
				return info;
			}
		}
		return null;
	}

    /// <summary>
    /// Returns the name of the first record whose type equals the argument, or an empty string when
    /// none does.
    /// </summary>
    public static string GetAvatarNameByType(string type)
    {
        foreach (AvatarInfomation info in avatarInfoList)
        {
            if (info.type == type)
                return info.name;
        }
        return string.Empty;
    }

    public class AvatarInfomation
    {
        public int ID;                          // ID;
        public string type;                    // 类型;
        public string name;                    // 名称;
        public string modelName;               // 模型
        public string skin;                    //皮肤路径
        public Vector3 positon;                //位置信息
        public Vector3 rotation;               //旋转信息
        public Vector3 scale;                  //缩放
    }; 
}
