/*
 * Loads location rows once from an XML Items file into a dictionary keyed by LbsAddrID, plus a
 * list of the same ids in file order. The continent, country and city attribute names come from
 * LocalizationManager, so place names follow the active language. Rows without a country are left
 * out of both collections. The id list exists so RandomPostion can pick an entry uniformly.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public class AddrInfoData
{
    public int LbsAddrID;
    public string Continent;
    public string Country;
    public string City;
    public int InteractDropID;
    public int OccupyRateBase;
    public int OccupyRate;
};

public class PtLbsAddrInfoConfig
{
    public static Dictionary<int, AddrInfoData> AddrInfoDict= new Dictionary<int, AddrInfoData>();
    /// <summary>
    /// Holds the same ids as AddrInfoDict, in load order, giving RandomPostion an indexable
    /// collection.
    /// </summary>
    public static List<int> AddrIDList = new List<int>();
    private static bool isload = false;
    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        // Attribute names are fetched once before the loop and reused for every row.
        string ContainsString = LocalizationManager.GetLbsAddrContaint();
        string CountryString = LocalizationManager.GetLbsAddrCountry(); 
        string CityString = LocalizationManager.GetLbsAddrCity();

        AddrIDList.Clear();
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

            AddrInfoData info = new AddrInfoData();
            info.LbsAddrID = int.Parse(xmlnode.GetAttribute("LbsAddrID"));
            info.Continent = xmlnode.GetAttribute(ContainsString);
            info.Country = xmlnode.GetAttribute(CountryString);
            // Rows whose localized country is empty are skipped before any numeric parsing, so
            // they never reach either collection.
            if (info.Country.Length < 1)
            {
                continue;
            }
            info.City = xmlnode.GetAttribute(CityString);
            info.InteractDropID = int.Parse(xmlnode.GetAttribute("InteractDropID"));
            info.OccupyRateBase = int.Parse(xmlnode.GetAttribute("OccupyRateBase"));
            info.OccupyRate = int.Parse(xmlnode.GetAttribute("OccupyRate"));
            // A repeated LbsAddrID makes Dictionary.Add throw ArgumentException.
            AddrInfoDict.Add(info.LbsAddrID,info);
            AddrIDList.Add(info.LbsAddrID);
        }

    }
    /// <summary>
    /// Direct index, so an unknown id throws KeyNotFoundException.
    /// </summary>
    public static AddrInfoData GetAddrInfoDataByDictID(int LbsID)
    {
            return AddrInfoDict[LbsID];
     }
    /// <summary>
    /// Joins country and city with one space, e.g. Country "X" and City "Y" give "X Y"; returns
    /// null for unknown ids.
    /// </summary>
    public static string GetLBSCityName(int LbsID)
    {
        if (AddrInfoDict.ContainsKey(LbsID))
            return AddrInfoDict[LbsID].Country + " " + AddrInfoDict[LbsID].City ;
        else
            return null;
    }

    /// <summary>
    /// Random.Range with int arguments excludes the maximum, so each loaded id is equally likely;
    /// with an empty list the index 0 is out of range.
    /// </summary>
    public static AddrInfoData RandomPostion()
    {
        return AddrInfoDict[AddrIDList[UnityEngine.Random.Range(0, AddrIDList.Count)]];
    }
}
