/*
 * Loads park region rows once from an XML Items file into a dictionary keyed by RegionID, then
 * answers existence checks and lookups by id or by name. The description column is chosen by
 * LocalizationManager.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public static class PtParkRegionInfoConfig
{
    public class RegionInfo
    {
        public int RegionID;
        public string RegionName;
        public int CaptureTools;
        public string Describe;
        public byte unlock;
    }

    /// <summary>
    /// Keyed by RegionInfo.RegionID; filled only by LoadConfig.
    /// </summary>
    public static Dictionary<int, RegionInfo> InfoList = new Dictionary<int, RegionInfo>();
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

            RegionInfo info = new RegionInfo();
            info.RegionID = int.Parse(xmlnode.GetAttribute("RegionID"));
            info.RegionName = xmlnode.GetAttribute("RegionName");
            info.CaptureTools = int.Parse(xmlnode.GetAttribute("CaptureTools"));
            info.Describe = xmlnode.GetAttribute(LocalizationManager.GetParkInfoConfig());
            // byte.Parse accepts only 0 to 255 and throws OverflowException outside that range.
            info.unlock = byte.Parse(xmlnode.GetAttribute("unlock"));
            // A repeated RegionID makes Dictionary.Add throw ArgumentException.
            InfoList.Add(info.RegionID, info);
        }

    }
    /// <summary>
    /// Callers can check with this first, since GetParkRegionInfo indexes the dictionary directly
    /// and throws KeyNotFoundException for an unknown id.
    /// </summary>
    public static bool IsExistParkRegionInfo(int region_id)
    {
        return InfoList.ContainsKey(region_id);
    }
    public static RegionInfo GetParkRegionInfo(int region_id)
    {
        return InfoList[region_id];
    }
    /// <summary>
    /// Scans for the first exact RegionName match, stores it in ri and returns true; on no match ri
    /// is left as passed in and false is returned.
    /// </summary>
    public static bool IsIntheList(string name, ref RegionInfo ri)
    {
        foreach (KeyValuePair<int, RegionInfo> info in InfoList)
        {
            if (info.Value.RegionName == name)
            {
                ri = info.Value;
                return true;
            }

        }
        return false;
    }
}
