/*
 * Reads the experience needed for each role level once from an XML Items file into a fixed
 * 200-slot array indexed by level minus one. Levels absent from the file keep the value 0.
 */
using System;
using System.Xml;

public class RoleLevelNeedExpConfig
{
    public static int[] LevelNeedExp = new int[200];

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
        XmlNode xmlNodeList = xmlDoc.SelectSingleNode("Items");
        if (xmlNodeList.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement nodes = (XmlElement)xmlNodeList;
        XmlNodeList lists = nodes.ChildNodes;
        for (int i = 0; i < lists.Count; i++)
        {
            if (lists[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }

            XmlElement xmlnode = (XmlElement)lists[i];

            // GetAttribute returns an empty string for a missing attribute, and Convert.ToInt32
            // throws FormatException on it.
            int level = Convert.ToInt32(xmlnode.GetAttribute("Level"));
            int NeedExp = Convert.ToInt32(xmlnode.GetAttribute("NeedExp"));

            // Level 1 goes to index 0; any level outside 1 to 200 throws IndexOutOfRangeException.
            LevelNeedExp[level- 1] = NeedExp;
        }
    }

}
