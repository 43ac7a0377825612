/*
 * Keeps the prize lists of lucky-draw wheels, filled either from an XML file or from a server item
 * list. TurnplateList is a list of lists whose outer index is the GroupID itself. Both fill paths
 * therefore pad it with empty lists up to that index before adding. Turnplate_GetInfo scans one
 * group for an entry by ID.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;
using protocol;
public class TurnplateConfig
{
    public TurnplateConfig() 
    {
    
    }

    public static List<List<TURNPLATE_INFO>> TurnplateList = new List<List<TURNPLATE_INFO>>();
   
	/// <summary>
	/// Guards only the XML load, since ReSetTurnplateFromServer neither checks nor sets it.
	/// </summary>
	private static bool isload = false;
	
	public static void LoadFromXml(string xmlfile) {
        if(isload)
            return;
	    isload = true;
		string textstr=HelperTool.LoadTextAsset(xmlfile);

		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textstr);
		XmlNode root = xmlDoc.DocumentElement;
	
		foreach(XmlNode xn in root.ChildNodes)
		{
			if (xn.Name == "Data")
			{
				TURNPLATE_INFO info = new TURNPLATE_INFO();
				info.GroupID = Convert.ToInt32( xn.Attributes.GetNamedItem("GroupID").Value );
				info.ID = Convert.ToInt32( xn.Attributes.GetNamedItem("ID").Value );
				info.DrawItemID = Convert.ToInt32(xn.Attributes.GetNamedItem("DrawItemID").Value); 
				info.DrawItemName = xn.Attributes.GetNamedItem("DrawItemName").Value;
				info.GiveNum = Convert.ToInt32(xn.Attributes.GetNamedItem("GiveNum").Value);

				// Starting empty with GroupID 3, this adds four lists for indices 0 to 3. Indices
				// 0 to 2 stay empty until their rows arrive.
				while(TurnplateList.Count <= info.GroupID){
					TurnplateList.Add(new List<TURNPLATE_INFO>());
				}

			    TurnplateList[info.GroupID].Add( info );
			}
		}
	}
	
	
	public static TURNPLATE_INFO Turnplate_GetInfo(int groupid ,int id)
	{
		// groupid must already have a list, or indexing throws ArgumentOutOfRangeException. Null
		// is returned only for an unknown id inside an existing group.
		for( int i=0; i<TurnplateList[groupid].Count ;i++ ){
			if( id == TurnplateList[groupid][i].ID )
				return TurnplateList[groupid][i] ;
		}
		return null ;
	}

	//从服务器端重新设置转盘数值
	public static void ReSetTurnplateFromServer(int groupid , PtLuckyDrawItemList lucklist){
        while (TurnplateList.Count <= groupid) {
            TurnplateList.Add(new List<TURNPLATE_INFO>());
        }
        // Server data replaces the group's entries entirely. DrawItemName is not set on this path,
        // so it stays null.
        TurnplateList[groupid].Clear();

		foreach( PtLuckyDrawItemInfo info in lucklist )
		{
		    TURNPLATE_INFO gdi = new TURNPLATE_INFO();
		    gdi.GroupID = groupid;
			gdi.ID = info.ID;
			gdi.DrawItemID = info.DrawItemID;
			gdi.GiveNum =  info.GiveNum;
		    TurnplateList[groupid].Add(gdi);
		}
	}

	
}
