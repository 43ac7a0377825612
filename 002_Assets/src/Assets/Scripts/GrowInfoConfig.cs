/*
 * Loads growth stages from an XML text asset into a shared list, then maps a day count to its
 * stage and builds that stage's text with a percent of progress through it.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Globalization;

public static class GrowInfoConfig
{
    public class GrowCell
    {
        public int from;
        public int to;
        public float size;
        public string describe;
    }

    /// <summary>
    /// LoadConfig appends without clearing, so entries from earlier loads stay and are matched
    /// first.
    /// </summary>
    public static ArrayList mInfoList = new ArrayList();

    public static void LoadConfig(string configFile)
    {
        string xmlstring = HelperTool.LoadTextAsset(configFile);
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(xmlstring);

        XmlNode xmlNode = xmlDoc.SelectSingleNode("Items");

        XmlElement xmlItem = (XmlElement)xmlNode;
        XmlNodeList xnl = xmlItem.ChildNodes;

        for (int i = 0; i < xnl.Count; ++i)
        {
            XmlElement propertyE = (XmlElement)xnl[i];

            GrowCell gc = new GrowCell();
            gc.from = int.Parse(propertyE.GetAttribute("from"));
            gc.to = int.Parse(propertyE.GetAttribute("to"));
            gc.size = float.Parse(propertyE.GetAttribute("size"), CultureInfo.InvariantCulture);
            // The attribute name comes from LocalizationManager, so the description follows the
            // current language.
            gc.describe = propertyE.GetAttribute(LocalizationManager.GetGrowInfoDescribe());
            mInfoList.Add(gc);
        }
    }

    public static GrowCell GetGrowthInfo(int Days)
    {
        foreach (GrowCell item in mInfoList)
        {
            if (Days >= item.from && Days <= item.to)
                return item;
        }
        // No range matched, so the last loaded stage is used; an empty list throws here.
        return (GrowCell)mInfoList[mInfoList.Count - 1];
    }

    public static string GetGrowthProcessText(int days)
    {
        GrowCell gc = GetGrowthInfo(days);

        // Integer math truncates; for example, from=10, to=20 and days=15 gives 100*5/10 = 50.
        int totalProcess = 100 * (days - gc.from) / (gc.to - gc.from);
        Debuger.Log(gc.describe + "(" + totalProcess + "%)");
        return (gc.describe + "(" + totalProcess + "%)");
    }
}
