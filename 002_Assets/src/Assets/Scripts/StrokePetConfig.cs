/*
 * Holds per-pet stroke interaction data read from XML and picks animation names for touches on a
 * named collider. LoadConfig runs once and turns each non-comment child of StrokeBlock into a
 * StrokeTypeData keyed by its petType attribute. GetStrokeDataList fills that object with one
 * StrokeData per collider element. All lookups search strokeList first by pet type and then by
 * collider name. The name getters pick a random entry from one of the collider's lists,
 * GetStrokeType returns its touch kind, and GetStrokeData returns the whole record.
 */
using UnityEngine;
using System.Xml;
using System.Collections;

public static  class  StrokePetConfig
{

	public class StrokeTypeData
	{
		public string strokeType = null;
		public ArrayList strokeDataList = new ArrayList();
	}

	public  class StrokeData
	{
		public string collierName = null;
		public ArrayList animationList = new ArrayList();
		public ArrayList horizontalList = new ArrayList();
		public int maxSpeed = 0;
		public int minSpeed = 0;
		public ArrayList clickList = new ArrayList();
		public ArrayList moveList = new ArrayList();
		public ArrayList verticalList = new ArrayList();
		public StrokeType curType;
	}
	
	/// <summary>
	/// Entries are kept in file order, and lookups scan this list linearly, so repeated pet types
	/// are all searched.
	/// </summary>
	private  static ArrayList strokeList = new ArrayList();
	public enum  StrokeType{ INVALID , STROKE , CLICK , DARG } ;
	private static bool  isload = false;

	public static void LoadConfig(string configFile)
	{
		if(isload)
			return;
		// The flag is set before parsing, so a load that throws is not retried.
		isload = true;

		string textStr = HelperTool.LoadTextAsset ( configFile);
		XmlDocument doc = new XmlDocument ();
		doc.LoadXml (textStr);
		XmlNode superElement = doc.SelectSingleNode("StrokeBlock");

		if( superElement.NodeType ==XmlNodeType.Comment)
			return ;

		XmlElement superElY = (XmlElement)superElement ;
		XmlNodeList nodelist = superElY.ChildNodes;
		
		for (int i = 0; i<nodelist.Count; i++)
		{
			// Comment nodes between pet blocks are skipped, and any other node must be an element
			// or the cast below throws.
			if(nodelist[i].NodeType == XmlNodeType.Comment)
				continue;
			
			XmlElement element = (XmlElement)nodelist[i];
			StrokeTypeData strokeTypeData = new StrokeTypeData();
			strokeTypeData.strokeType = element.GetAttribute("petType");
			strokeTypeData.strokeDataList = GetStrokeDataList(element);
			strokeList.Add(strokeTypeData);
		}
	}

	private static ArrayList GetStrokeDataList(XmlElement  subElement)
	{
		ArrayList dataList = new ArrayList();
		XmlNodeList nodelist = subElement.ChildNodes;
		for (int i = 0; i< nodelist.Count; ++i)
		{
			// Unlike LoadConfig, this loop does not skip comment nodes, so every child of a pet
			// block must be an element. Only elements named collider, in any letter case, are
			// kept.
			XmlElement element = (XmlElement) nodelist[i];
			string element_name = element.Name.ToLower();
			if(element_name == "collider")
			{
				StrokeData strokeData = new StrokeData();
				strokeData.maxSpeed =  HelperTool.ParseInt(element.GetAttribute("maxSpeed"),0); 
				strokeData.minSpeed = HelperTool.ParseInt(element.GetAttribute("minSpeed"),0);
				strokeData.collierName = element.GetAttribute("name");
				strokeData.horizontalList = HelperTool.ParseArrayList( element.GetAttribute("horizontalArray"), false );
				strokeData.verticalList = HelperTool.ParseArrayList( element.GetAttribute("verticalArray"), false );
				strokeData.animationList = HelperTool.ParseArrayList( element.GetAttribute("animationArray"), false);
				strokeData.clickList = HelperTool.ParseArrayList( element.GetAttribute("clickAnimArray"), false);
				strokeData.moveList = HelperTool.ParseArrayList( element.GetAttribute("moveAnimArray"), false);
				strokeData.curType = GetStrokeTypes(element.GetAttribute("strokeType"));
				dataList.Add(strokeData);
			}
		}
		
		return dataList;
	}

	private static  StrokeType GetStrokeTypes(string name)
	{
		// This is an exact, case-sensitive match against the enum member names, so "CLICK" maps to
		// CLICK but "click" or an empty attribute gives INVALID.
		if(name == StrokeType.CLICK.ToString())
			return StrokeType.CLICK;
		else if(name == StrokeType.DARG.ToString())
			return StrokeType.DARG;
		else if(name == StrokeType.STROKE.ToString())
			return StrokeType.STROKE;
		else
			return StrokeType.INVALID;
	}

	public static string  GetMoveStrokeName( string name ,string typeName)
	{
		string moveAnimName = string.Empty;
		// Returns string.Empty when no pet type or collider matches. When several colliders match,
		// each pick overwrites the previous one, so the last match wins.
		foreach( StrokeTypeData type in strokeList)
		{  
			if( type.strokeType == typeName )
			{
				for( int i = 0 ; i< type.strokeDataList.Count ;i++)
				{
					StrokeData colliderData = type.strokeDataList[i] as StrokeData;
					if( colliderData.collierName != name )
						continue;

					// Random.Range with ints excludes the maximum, so with 3 entries the index is
					// 0, 1 or 2. An empty list gives Range(0,0), which returns 0, and indexing it
					// throws.
					moveAnimName = colliderData.moveList[ UnityEngine.Random.Range(0,colliderData.moveList.Count )].ToString() ;
				}
			}
			else
				continue;
		}
		return moveAnimName;
	}

	public static string  GetClickStrokeName( string name ,string typeName)
	{
		// Uses the same search and last-match rule as GetMoveStrokeName, but picks from clickList.
		string clickAnimName = string.Empty;
		foreach( StrokeTypeData type in strokeList)
		{  
			if( type.strokeType == typeName )
			{
				for( int i = 0 ; i< type.strokeDataList.Count ;i++)
				{
					StrokeData colliderData = type.strokeDataList[i] as StrokeData;
					if( colliderData.collierName != name )
						continue;
					
					clickAnimName = colliderData.clickList[ UnityEngine.Random.Range(0,colliderData.clickList.Count )].ToString() ;
				}
			}
			else
				continue;
		}
		return clickAnimName;
	}

	public static string  GetStrokeVerticalName( string name , string typeName)
	{
		// Uses the same search and last-match rule, but picks from verticalList.
		string strokeAnimName = string.Empty;
		foreach( StrokeTypeData type in strokeList)
		{  
			if( type.strokeType == typeName )
			{
				for( int i = 0 ; i< type.strokeDataList.Count ;i++)
				{
					StrokeData colliderData = type.strokeDataList[i] as StrokeData;
					if( colliderData.collierName != name )
						continue;
					
					strokeAnimName = colliderData.verticalList[ UnityEngine.Random.Range(0,colliderData.verticalList.Count )].ToString() ;
				}
			}
			else
				continue;
		}
		return strokeAnimName;
	}

	public static string  GetStrokeHorizontalName( string name , string typeName)
	{
		// Uses the same search and last-match rule, but picks from horizontalList.
		string strokeAnimName = string.Empty;
		foreach( StrokeTypeData type in strokeList)
		{  
			if( type.strokeType == typeName )
			{
				for( int i = 0 ; i< type.strokeDataList.Count ;i++)
				{
					StrokeData colliderData = type.strokeDataList[i] as StrokeData;
					if( colliderData.collierName != name )
						continue;
					
					strokeAnimName = colliderData.horizontalList[ UnityEngine.Random.Range(0,colliderData.horizontalList.Count )].ToString() ;
				}
			}
			else
				continue;
		}
		return strokeAnimName;
	}

	public static  StrokeType  GetStrokeType( string name , string typeName)
	{
		// Returns at the first matching collider. INVALID covers both no match and an unrecognised
		// strokeType attribute, so callers cannot tell the two apart.
		foreach( StrokeTypeData type in strokeList)
		{  
			if( type.strokeType == typeName )
			{
				for( int i = 0 ; i< type.strokeDataList.Count ;i++)
				{
					StrokeData colliderData = type.strokeDataList[i] as StrokeData;
					if( colliderData.collierName == name )
						return colliderData.curType;
				}
			}
			else
				continue;
		}
		return StrokeType.INVALID;
	}

	public static  string  GetStrokeName( string name ,string typeName)
	{
		string strokeAnimName = string.Empty;
		foreach( StrokeTypeData type in strokeList)
		{  
			if( type.strokeType == typeName )
			{
				for( int i = 0 ; i< type.strokeDataList.Count ;i++)
				{
					StrokeData colliderData = type.strokeDataList[i] as StrokeData;
					if( colliderData.collierName != name )
						continue;
					
					strokeAnimName = colliderData.animationList[ UnityEngine.Random.Range(0,colliderData.animationList.Count )].ToString() ;
				}
			}
			else
				continue;
		}
		return strokeAnimName;
	}

	public static StrokeData GetStrokeData( string name ,string typeName)
	{
		// Returns the first match, or null. The stored instance is handed out, so changes made by
		// the caller alter the shared config.
		foreach( StrokeTypeData type in strokeList)
		{  
			if( type.strokeType == typeName )
			{
				for( int i = 0 ; i< type.strokeDataList.Count ;i++)
				{
					StrokeData colliderData = type.strokeDataList[i] as StrokeData;
					if( colliderData.collierName != name )
						continue;
					
					return colliderData ;
				}
			}
			else
				continue;
		}
		return null; 
	}
}
