using System;
using System.Xml;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game strategy config.
/// </summary>
public class GameStrategyConfig
{
	/// <summary>
	/// The game strategy texts list.
	/// </summary>
	private static List<string> GameStrategyList = new List<string> ();

	/// <summary>
	/// XML file is only loaded once.
	/// </summary>
	private static bool isload = false;

	/// <summary>
	/// Load  strategy from xml file.
	/// </summary>
	/// <param name="xmlfile">Xmlfile.</param>
	public static void LoadFromXml(string xmlfile)
	{
		if (isload == true)
			return;

		isload = true;
		
		string rsx = LocalizationManager.GetGameStrategy ();
		string str = HelperTool.LoadTextAsset(xmlfile);

		int id;
		string text;

		System.Xml.XmlDocument doc = new XmlDocument();
		doc.LoadXml( str );
		XmlNode node = doc.DocumentElement;

		foreach( System.Xml.XmlNode childnode in node.ChildNodes)
		{
			if ( childnode.Name == "Item" )
			{
				id = Convert.ToInt32(childnode.Attributes.GetNamedItem("ID").Value);
				text = childnode.Attributes.GetNamedItem(rsx).Value;
				
				GameStrategyList.Add(text);
			}
		}
	}
	
	/// <summary>
	/// Gets the random context.
	/// </summary>
	/// <returns>The random context.</returns>
	public static string GetRandomContext ()
	{
		return GameStrategyList [UnityEngine.Random.Range (0, GameStrategyList.Count)];
	}
}
