/*
 * Reads collider entries from an XML text asset once, then uses their names to pick among mouse
 * raycast hits. LoadConfig fills the shared colliderList. GetDynamicColliders, IsCollider and
 * GetShourtRayPos only read that list, so they find nothing until LoadConfig has run.
 * GetShourtRayPos also leaves its chosen hit in currentShortestRay.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

public static class DynamicColliderConfig
{
	public class ColliderData
	{
		public String colliderName; 
		public String skeletonName; 
		public Vector3 adjustPos;
		public Vector3 adjustRot;
	}
	public static ArrayList colliderList = new ArrayList(); 
	/// <summary>
	/// Reset to distance -1 at the start of each GetShourtRayPos call; -1 means that no matching
	/// hit has been found yet.
	/// </summary>
	public static RaycastHit currentShortestRay;

	private static bool isload = false;
	public static void LoadConfig(string configFile)
	{
		if (isload == true)
			return;
		isload = true;
		String data = HelperTool.LoadTextAsset(configFile);
		System.Xml.XmlDocument doc = new XmlDocument();
		doc.LoadXml(data);
	 
		XmlNode root = doc.SelectSingleNode("DynamicColliders");
		
		if (root.NodeType == XmlNodeType.Comment)
		{
			return;
		}
		XmlElement rootEle = (XmlElement)root;
		XmlNodeList list = rootEle.ChildNodes;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i].NodeType == XmlNodeType.Comment)
			{
				continue;
			}
			// Every child that is not a comment is cast to an element; absent attributes come back
			// from GetAttribute as empty strings.
			XmlElement sub = (XmlElement)list[i];
			ColliderData cd = new ColliderData();
			cd.colliderName = sub.GetAttribute("name"); 
			cd.skeletonName = sub.GetAttribute("strokeName"); 
			 
			cd.adjustPos= HelperTool.ParseVector3(sub.GetAttribute("position"));
			cd.adjustRot = HelperTool.ParseVector3(sub.GetAttribute("rotation"));
			colliderList.Add(cd);
		}

	}
	public static ArrayList GetDynamicColliders()
	{
		ArrayList NameList = new ArrayList();
		for (int i = 0; i < colliderList.Count; ++i)
		{
			ColliderData cd = (ColliderData)colliderList[i];
			NameList.Add(cd.colliderName); 

		}
		return NameList;
	}
	
	public static Vector3 GetShourtRayPos(string name)
	{
	 	RaycastHit[] hits;
		if (newGameMain.instance.ClickRayDis>0)
		{
			hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(GameInput.mousePosition), newGameMain.instance.ClickRayDis);
		}
		else
		{
			hits = new RaycastHit[0];
		}
		currentShortestRay.distance = -1; 
		for (int i = hits.Length - 1; i >= 0; --i)
		{
			// A hit counts only when its transform's object has the requested name and its
			// collider's object name was loaded from the config. The nearest such hit wins: hits
			// at distances 4.2 and 1.5 give the point at 1.5.
			if (hits[i].transform.gameObject.name != name)
				continue;
			if (IsCollider(hits[i].collider.gameObject.name))
			{ 
				if (currentShortestRay.distance == -1)
				{
					currentShortestRay = hits[i];
				}
				else if (currentShortestRay.distance > hits[i].distance)
				{
					currentShortestRay = hits[i];
				}
			}
		}
		if (currentShortestRay.distance > -1)
		{
 
			return currentShortestRay.point;
		}
		else
		{
			// Also returned when ClickRayDis is zero or negative, because no ray is cast then.
			return Vector3.zero;
		}
	}

	public static bool IsCollider(String name)
	{
		foreach (ColliderData cd in colliderList)
		{
			if (cd.colliderName == name)
				return true;
		}
		return false;
	}

}
