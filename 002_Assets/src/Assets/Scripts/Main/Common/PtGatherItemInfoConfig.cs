/*
 * Loads gather item definitions from an XML text asset into a static dictionary keyed by item ID,
 * then answers lookups by ID or by item name. LoadConfig must run before the getters; until it
 * does, every lookup returns its default of null, 0 or false. Name-based lookups scan the whole
 * dictionary and return the first match in enumeration order.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
public static class PtGatherItemInfoConfig
{
    public class GatherInfo
    {
        public int GatherItemID;
        public string GatherItemName;
        public int GatherItemType;
        public int ParkGatherAppearRate;
        public int HomeTakeAwardGold;
        public int HomeTakeAwardGoodsID;
        public int HomeTakeAwardGoodsRate;
        public int HomeTakeAppearRate;
        public int HomeTakeUnitTimes;
        public string Describe;
        public bool fly;
        public float speed;
    }
    public static Dictionary<int, GatherInfo> GatherDict = new Dictionary<int, GatherInfo>();
    /// <summary>
    /// Set before parsing begins, so any later call returns at once, even if this load threw
    /// partway through.
    /// </summary>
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
        // A comment node here makes the load stop with an empty dictionary.
        if (xmlNodeList.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement nodes = (XmlElement)xmlNodeList;
        XmlNodeList lists = nodes.ChildNodes;
        for (int i = 0; i < lists.Count; i++)
        {
            // Comment children are skipped; every other child is cast to XmlElement and read as
            // one item.
            if ((lists[i].NodeType == XmlNodeType.Comment))
            {
                continue;
            }
            XmlElement xmlnode = (XmlElement)lists[i];

            GatherInfo info = new GatherInfo();
            // Each numeric attribute must parse, or the exception ends the load with only the
            // earlier items stored.
            info.GatherItemID = int.Parse(xmlnode.GetAttribute("GatherItemID"));
            info.GatherItemName = xmlnode.GetAttribute("GatherItemName");
            info.GatherItemType = int.Parse(xmlnode.GetAttribute("GatherItemType"));
            info.ParkGatherAppearRate = int.Parse(xmlnode.GetAttribute("ParkGatherAppearRate"));
            info.HomeTakeAwardGoodsRate = int.Parse(xmlnode.GetAttribute("HomeTakeAwardGoodsRate"));
            info.HomeTakeAwardGold = int.Parse(xmlnode.GetAttribute("HomeTakeAwardGold"));
            info.HomeTakeAwardGoodsID = int.Parse(xmlnode.GetAttribute("HomeTakeAwardGoodsID"));
            info.HomeTakeAppearRate = int.Parse(xmlnode.GetAttribute("HomeTakeAppearRate"));
            info.HomeTakeUnitTimes = int.Parse(xmlnode.GetAttribute("HomeTakeUnitTimes"));
            // The attribute name comes from LocalizationManager, so the description is taken in
            // whichever language is current at load time.
            info.Describe = xmlnode.GetAttribute(LocalizationManager.GetGatherInfo());
            info.fly = bool.Parse(xmlnode.GetAttribute("fly"));
            // Invariant culture makes "1.5" parse the same on devices whose locale uses a comma
            // decimal separator.
            info.speed = float.Parse(xmlnode.GetAttribute("speed"), System.Globalization.CultureInfo.InvariantCulture);



            // Add throws if two items share a GatherItemID.
            GatherDict.Add(info.GatherItemID, info);
        }

    }
    public static string GetGatherItemIconName(int id)
    {
        if (GatherDict.ContainsKey(id))
            return GatherDict[id].GatherItemName;
        else
            return null;
    }

    public static string GetGatherItemDescribe(int id)
    {
        if (GatherDict.ContainsKey(id))
            return GatherDict[id].Describe;
        else
            return null;
    }
    /// <summary>
    /// The out-style speed is written only when the name matches; otherwise it keeps the caller's
    /// value and false is returned.
    /// </summary>
    public static bool GetGatherItemFlyFlag(string name, ref float speed)
    {
        foreach (KeyValuePair<int, GatherInfo> info in GatherDict)
        {
            if (info.Value.GatherItemName == name)
            {
                speed = info.Value.speed;
                return info.Value.fly;
            }

        }
        return false;
    }
    public static bool IsIntheList(string name)
    {
        foreach (KeyValuePair<int, GatherInfo> info in GatherDict)
        {
            if (info.Value.GatherItemName == name)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns 0 for an unknown ID.
    /// </summary>
    public static int GetGatherCaptureCount( int ID)
    {
        if (GatherDict.ContainsKey(ID))
            return GatherDict[ID].HomeTakeUnitTimes;
        else
            return 0;
    }
    /// <summary>
    /// Returns 0 when no item has that name.
    /// </summary>
    public static int GetGatherItemID(string name)
    {
        foreach (KeyValuePair<int, GatherInfo> info in GatherDict)
        {
            if (info.Value.GatherItemName == name)
            {
                return info.Value.GatherItemID;
            }
        }
        return 0; 
    }
}
