/*
 * Holds player title rows read from an XML file whose root is Items, one PlayerTitleInfo per child
 * element, kept in a static list in file order. Lookup is by position in that list, not by the
 * TitleID attribute.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class PlayerTitleInfo
{
    public int PlayerTitleId;
    public string TitleName;
    public DatonionDogState AddType;
    public int AddValue;

    private static List<PlayerTitleInfo> TitleConfigList = new List<PlayerTitleInfo>();
	
    public static void LoadConfig(string configFile){

        string context = HelperTool.LoadTextAsset(configFile);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(context);

        XmlNode xmlNodeList = xmlDoc.SelectSingleNode("Items");
        XmlElement nodes = (XmlElement)xmlNodeList;
        XmlNodeList lists = nodes.ChildNodes;
        for (int i = 0; i < lists.Count; i++)
        {
            XmlElement xmlnode = (XmlElement)lists[i];
            PlayerTitleInfo ltInfo = new PlayerTitleInfo();
            ltInfo.PlayerTitleId = int.Parse(xmlnode.GetAttribute("TitleID"));
            // The attribute name comes from LocalizationManager, so the title text is read from
            // whichever language column it selects.
            ltInfo.TitleName = xmlnode.GetAttribute(LocalizationManager.GetTitleDesc());
            // AddBuffType is read as an integer and cast to DatonionDogState; int.Parse throws
            // FormatException if the attribute is empty.
            ltInfo.AddType = (DatonionDogState)int.Parse(xmlnode.GetAttribute("AddBuffType"));
            ltInfo.AddValue = int.Parse(xmlnode.GetAttribute("AddValue"));
            TitleConfigList.Add(ltInfo);
        }
    }
	
    /// <summary>
    /// id is a zero-based list index, e.g. 2 returns the third row loaded, whatever its TitleID;
    /// out-of-range ids return null.
    /// </summary>
    public static PlayerTitleInfo GetPlayerTitleInfo(int id)
    {
        if (id >= 0 && id < TitleConfigList.Count)
        {
            return TitleConfigList[id];
        }
        else
        {
            return null;
        }
    }
}
