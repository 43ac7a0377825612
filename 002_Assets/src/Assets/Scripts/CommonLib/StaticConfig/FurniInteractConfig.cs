/*
 * Loads furniture interaction entries from the Data children of an XML text asset into a
 * dictionary keyed by interaction ID, once per run, and looks them up by ID.
 */
using System;
using System.Xml;
using UnityEngine;
using System.Collections.Generic;


public class FurniInteractConfig
{
	public class FunriInteractInfo
	{
		public byte interactID;
		public string interactName;
		public string icon;
		public byte dataType;
		public string[] point_list;
	}
	
	public static Dictionary<int, FunriInteractInfo> furniinteractlist = new Dictionary<int, FunriInteractInfo>();


	/// <summary>
	/// XML file is only loaded once.
	/// </summary>
	private static bool isload = false;

	/// <summary>
	/// Load furniture interactions from xml file.
	/// </summary>
	/// <param name="xmlfile">Xmlfile.</param>
	public static void LoadFromXml(string xmlfile)
	{
		if (isload == true)
			return;

		isload = true;
		
		string str = HelperTool.LoadTextAsset(xmlfile);

		System.Xml.XmlDocument doc = new XmlDocument();
		doc.LoadXml( str );

		XmlNode node = doc.DocumentElement;

		foreach( System.Xml.XmlNode childnode in node.ChildNodes )
		{
			if ( childnode.Name == "Data" )
			{
				FunriInteractInfo funriInfo = new FunriInteractInfo();
				// Prefixing "0" lets an empty attribute parse as 0 and leaves a number's value
				// unchanged: "12" becomes "012", which is 12.
				funriInfo.interactID = Convert.ToByte("0" + childnode.Attributes.GetNamedItem("InteractID").Value);
				funriInfo.interactName = childnode.Attributes.GetNamedItem("InteractName").Value;
				funriInfo.icon = childnode.Attributes.GetNamedItem("Icon").Value;
				funriInfo.dataType = Convert.ToByte("0" + childnode.Attributes.GetNamedItem("DataType").Value);
				string points = childnode.Attributes.GetNamedItem("InteractPoint").Value;
				funriInfo.point_list = HelperTool.SplitterString(points); 

				// Dictionary.Add throws on a repeated InteractID, which ends the load with the
				// later entries unread.
				furniinteractlist.Add((int)funriInfo.interactID, funriInfo);
			}

		}
	}

	public static FunriInteractInfo GetFurniInteractInfo(byte interactID)
	{
		// The byte ID widens to the int key; an ID that is not in the file throws
		// KeyNotFoundException.
		return furniinteractlist[interactID];
	}
}
