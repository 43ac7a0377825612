/*
 * Loads street event definitions once from XML into StreetEventInfoList, keyed by EventID. Only
 * root children named Data become entries. Each attribute is read by name, and a missing one makes
 * GetNamedItem return null, so reading its Value throws.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using protocol;

public class StreetEventConfig
{
	public class StreetEventInfo
	{
		public int 		EventID;
		public EnumStreetEventType EventType;
		public string 	EventDesc;
		public string 	statename;
		public int 		positionz1;
		public int 		positionz2;
		public string 	mesh;
		public float 	distance;
	}

	public static  Dictionary<int, StreetEventInfo> StreetEventInfoList = new Dictionary<int, StreetEventInfo>();
	private static bool streetevent_isload = false;


	public static void StreetEventInfo_LoadFromXml(string xmlfile) {

		if(streetevent_isload)
			return;

		// The flag is set before parsing, so if parsing throws, later calls do not retry the load.
		streetevent_isload = true;

		string textStr = HelperTool.LoadTextAsset ( xmlfile);
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml (textStr);

		XmlNode root = xmlDoc.DocumentElement;
		
		foreach ( XmlNode xn in root.ChildNodes) {
			if (xn.Name == "Data") {
				StreetEventInfo  info = new StreetEventInfo();
				info.EventID = Convert.ToInt32(xn.Attributes.GetNamedItem("EventID").Value);
				// EventType is read as a byte and then cast to the enum, so values outside 0 to
				// 255 make Convert.ToByte throw OverflowException.
				info.EventType = (EnumStreetEventType)Convert.ToByte(xn.Attributes.GetNamedItem("EventType").Value);
				info.EventDesc = xn.Attributes.GetNamedItem("EventID").Value;
				info.statename = xn.Attributes.GetNamedItem("statename").Value;
				info.positionz1 = Convert.ToInt32(xn.Attributes.GetNamedItem("positionz1").Value);
				info.positionz2 = Convert.ToInt32(xn.Attributes.GetNamedItem("positionz2").Value);
				info.mesh= xn.Attributes.GetNamedItem("mesh").Value;
				// Distance is stored in tenths, so an attribute of 25 becomes 2.5f.
				info.distance = Convert.ToInt32(xn.Attributes.GetNamedItem("distance").Value)/10f;
				// A repeated EventID makes Dictionary.Add throw ArgumentException.
				StreetEventInfoList.Add(info.EventID, info);
			}
		}
	}
	
}
