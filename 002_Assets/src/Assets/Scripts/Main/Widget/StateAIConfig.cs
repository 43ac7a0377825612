/*
 * Reads state names once from an XML file rooted at StateClass into two lists, one for Furniture
 * groups and one for Free groups. Each child element of a group contributes one StateData holding
 * its name attribute. The two query methods then test whether a given name appears in one list or
 * the other.
 */
using System.Xml;
using System.Collections;
using System.Collections.Generic;

public static class StateAIConfig
{
    public class StateData
    {
        public string name;
    };

    static Dictionary<string, int> ky;
    /// <summary>
    /// Both lists hold StateData objects, boxed in non-generic ArrayLists.
    /// </summary>
    public static ArrayList FurnitureList = new ArrayList();
    public static ArrayList FreeList = new ArrayList();

    private static bool isload = false;
    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;
        string context = HelperTool.LoadTextAsset(configFile);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(context);
        XmlNode xmlNodeList = xmlDoc.SelectSingleNode("StateClass");
        if (xmlNodeList.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement nodes = (XmlElement)xmlNodeList;
        XmlNodeList lists = nodes.ChildNodes;
        // AddArray keeps its value between groups, so children of a group whose element name is
        // neither Furniture nor Free go into whichever list was selected last.
        ArrayList AddArray = null;
        for (int i = 0; i < lists.Count; i++)
        {
            XmlElement xmlnode = (XmlElement)lists[i];
            switch (xmlnode.Name)
            {
                case "Furniture":
                    AddArray = FurnitureList;
                    break;
                case "Free":
                    AddArray = FreeList;
                    break;
            }

            XmlElement xmlArray = xmlnode;
            XmlNodeList xmlList = xmlArray.ChildNodes;
            for (int j = 0; j < xmlList.Count; j++)
            {
                StateData StateData = new StateData();
                XmlElement xmlParam = (XmlElement)xmlList[j];
                StateData.name = xmlParam.GetAttribute("name");
                AddArray.Add(StateData);                    
            }
        }

    }

    /// <summary>
    /// Exact, case-sensitive name match against the furniture list.
    /// </summary>
    public static bool IsFurniInter(string name)
    {
        foreach (StateData data in FurnitureList)
        {
            if (data.name == name)
                return true;
        }
        return false;
    }


    /// <summary>
    /// Returns false for "Move" and "Move_walk" even when they are in the free list; any other
    /// listed name returns true.
    /// </summary>
    public static bool IsFree(string name)
    {
        foreach (StateData data in FreeList)
        {
            if ((data.name == name) && (data.name != "Move") && (data.name != "Move_walk"))
                return true;
        }
        return false;
    }


}
