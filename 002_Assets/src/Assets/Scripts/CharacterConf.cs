/*
 * Loads character state tables from an "Items" XML root, once. The child whose ID is 0 lists state
 * descriptions, which go into StateInfo keyed by their own ID. Every other child is a character
 * whose children become StateData keyed by their Index attribute. These are stored in Characters
 * under the character's ID. Both dictionaries stay null until LoadConfig has run.
 */
using System;
using System.Xml;


public class StateData
{
	public int id;
	public int time;
	public int value;
}

public class CharacterData
{
	public int totalValue;
	public System.Collections.Generic.Dictionary<int, StateData> states;
}

public class StateDec
{
	public int ID;
	public string name;
	public int motionID;
}

public static class CharactorConfig
{ 
    public static System.Collections.Generic.Dictionary<int, CharacterData> Characters = null;
	public static System.Collections.Generic.Dictionary<int, StateDec> StateInfo;

	private static bool isload = false;

	//加载配置文件
	public static void  LoadConfig(string configFile)
	{
		if (isload)
			return ;
		isload=true;
        string contex = HelperTool.LoadTextAsset(configFile);
		
		XmlDocument xmlDoc =new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(contex);
		
		XmlNode node = xmlDoc.SelectSingleNode("Items");
		
		if (node.NodeType == XmlNodeType.Comment)
			return ;
		
		XmlElement xeRoot = (XmlElement)node;
        XmlNodeList nodeList = xeRoot.ChildNodes;
		int count = nodeList.Count;

		// Capacity count-1 leaves room for every child except the single ID 0 description block.
		Characters = new System.Collections.Generic.Dictionary<int, CharacterData>(count-1);

		for(int i=0; i < count; ++i)
		{
			CharacterData item = new CharacterData();
			XmlElement xeMessage = (XmlElement)nodeList[i];
			XmlNodeList items = xeMessage.ChildNodes;
			int childcount = items.Count;

			//状态配置项配置
			if(int.Parse(xeMessage.GetAttribute("ID")) == 0)
			{
				// A second ID 0 child would replace this dictionary and drop the earlier
				// descriptions.
				StateInfo = new System.Collections.Generic.Dictionary<int, StateDec>(childcount);

				for(int j=0; j<childcount; ++j)
				{
					XmlElement xeItem = (XmlElement)items[j];
					StateDec dec = new StateDec();
					dec.name = xeItem.GetAttribute("name");
					dec.ID = int.Parse(xeItem.GetAttribute("ID"));
					dec.motionID = int.Parse(xeItem.GetAttribute("motionID"));
					StateInfo.Add(dec.ID, dec);
				}
			}

			//人物
			else
			{
				item.states = new System.Collections.Generic.Dictionary<int, StateData>(childcount);
				for(int k=0; k<childcount; ++k)
				{
					StateData state = new StateData();		
					XmlElement xeItem = (XmlElement)items[k];
					int index = int.Parse(xeItem.GetAttribute("Index"));
					state.id = int.Parse(xeItem.GetAttribute("ID"));
					state.value = int.Parse(xeItem.GetAttribute("value"));
					state.time = int.Parse(xeItem.GetAttribute("time"));
					// totalValue is the sum over all states, e.g. values 10, 20 and 30 give 60.
					item.totalValue += state.value;
					// States are keyed by Index rather than by their ID, and a repeated Index
					// makes Add throw.
					item.states.Add(index, state);
				}
				
				int ID = int.Parse(xeMessage.GetAttribute("ID"));
				// Add throws if two characters share an ID.
				Characters.Add(ID, item);
			}			
		}
	}
}
