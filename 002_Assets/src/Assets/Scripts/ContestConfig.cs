/*
 * Reads the "Anim" XML root into animation names for a contest. Each "Action" child adds its name
 * to animList, while "Win" and "Defeat" set single names, with a later element overwriting an
 * earlier one. GetRandomAnim then draws one Action name at random.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml;

public static class ContestConfig
{
	public static ArrayList animList = new ArrayList();
	public static string mWinAnim;
	public static string mDefeatAnim;
	private static bool isload = false;
	
	//加载配置文件
	public static void LoadConfig(string configFile)
	{
		if (isload)
			return ;
		isload=false;

		// Clearing first makes each call rebuild the list instead of appending to earlier entries.
		animList.Clear();

        string contex = HelperTool.LoadTextAsset(configFile);

		XmlDocument xmlDoc =new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(contex);
		
		XmlNode node = xmlDoc.SelectSingleNode("Anim");
		
		if (node.NodeType == XmlNodeType.Comment)
			return ;
		
		XmlElement xeRoot = (XmlElement)node;
        XmlNodeList nodeList = xeRoot.ChildNodes;
		int itemcount = nodeList.Count;
		
		for(int i=0; i < itemcount; ++i)
		{
			if (nodeList[i].NodeType == XmlNodeType.Comment)
				continue;
			
			XmlElement xeItem = (XmlElement)nodeList[i];

			if(xeItem.Name == "Action")
			{
				string name = xeItem.GetAttribute("name");
				animList.Add(name);
			}
			else if(xeItem.Name == "Win")
			{
				mWinAnim = xeItem.GetAttribute("name");
			}
			else if(xeItem.Name == "Defeat")
			{
				mDefeatAnim = xeItem.GetAttribute("name");
			}
		}
	}

	public static string GetRandomAnim()
	{
		// The integer Range excludes its maximum, so with three names the index is 0, 1 or 2; an
		// empty list gives index 0 and the indexer throws.
		int index = UnityEngine.Random.Range(0, animList.Count);

		return (string)animList[index];
	}
}
