/*
 * Reads the names of street animations from an XML file into ActionList and answers whether a
 * given animation name is among them. Every child of the Animation root must be an element. Its
 * name attribute is appended to the list, duplicates included, and repeated calls keep appending.
 */
using UnityEngine;
using System.Xml;
using System.Collections;

//街道动作加载器
public static class StreetAnimConfig
{
	public static  ArrayList ActionList = new ArrayList();

	public static void LoadConfig(string configFile)
	{
		string textStr = HelperTool.LoadTextAsset(configFile);
		XmlDocument doc = new XmlDocument ();
		doc.LoadXml (textStr);

		//（1）根节点  
		XmlNode root = doc.SelectSingleNode ("Animation");

		//(2)根节点的下一级子节点  
		XmlElement supelement = ( XmlElement )root;
		//将节点的元素放到逻辑上的节点里去
		XmlNodeList nodelist = supelement.ChildNodes;
		for ( int i = 0; i< nodelist.Count; ++i) {
			XmlElement element = ( XmlElement )nodelist[ i];

			string name = element.GetAttribute ("name");
			ActionList.Add (name);
		}
	}

	public static bool  isNeedLoad( string animName)
	{
		// This is a linear, case-sensitive ordinal comparison, and an empty list returns false.
		foreach ( string name in ActionList ) {
			if( name == animName)
				return true;
		}
		return false;
	}
}
