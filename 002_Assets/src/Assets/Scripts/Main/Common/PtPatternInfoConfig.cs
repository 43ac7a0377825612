/*
 * Keeps a list of pattern rows parsed from XML text and searches it by pattern name or id.
 * LoadConfig reads the text asset once and hands the text to LoadStringXML. LoadStringXML can also
 * be called on its own, and it clears and refills the list each time. Both lookups scan the list
 * in file order.
 */
using System.Xml;
using System.Collections.Generic;

public static class PtPatternInfoConfig
{
    public class PatternInfo
    {
        public int PatternID ;                         //花纹ID
        public string PatternName ;                    //花纹名字
        public int PatternType ;                       //花纹类型
        public int CashPrice ;                         //魅卡价格
        public int GoldPrice ;                         //购买金币价格
        public int OwnSeconds ;                   //This property is deprecated！//拥有持续秒数
        public int UpgradCharm;                        //升级提升魅力
    }

    /// <summary>
    /// Filled in file order by LoadStringXML; lookups return the first row that matches.
    /// </summary>
    public static List<PatternInfo> patternInfoList = new List<PatternInfo>();

    private static bool isload = false;
    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string context = HelperTool.LoadTextAsset(configFile);

        // Only this path is guarded by isload; direct calls to LoadStringXML always reparse.
        LoadStringXML(context);
    }
    /// <summary>
    /// 通过花纹名称获取花纹ID
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static int GetPatternItemID(string name)
    {
        // Returns 0 when no pattern has that exact name.
        foreach (PatternInfo info in patternInfoList)
        {
            if (info.PatternName==name)
            {
                return info.PatternID;
            }

        }
        return 0;
    }

    public static void LoadStringXML(string contex)
    {
        // Clearing first means each call replaces the list rather than appending to it.
        patternInfoList.Clear();
        XmlDocument xmlDoc = null;
        xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(contex);
        XmlNode xmlNodeList = xmlDoc.SelectSingleNode("Items");
        // A comment-typed node here leaves the list empty.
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
            PatternInfo info = new PatternInfo();
            // All numeric attributes use int.Parse, so a missing one throws FormatException and
            // leaves the list holding only the rows parsed so far.
            info.PatternID = int.Parse(xmlnode.GetAttribute("PatternID"));
            info.PatternName = xmlnode.GetAttribute("PatternName");
            info.PatternType = int.Parse(xmlnode.GetAttribute("PatternType"));
            info.GoldPrice = int.Parse(xmlnode.GetAttribute("GoldPrice"));
            info.CashPrice = int.Parse(xmlnode.GetAttribute("CashPrice"));
            info.UpgradCharm = int.Parse(xmlnode.GetAttribute("UpgradCharm"));
            patternInfoList.Add(info);
        }
    }

    /// <summary>
    /// Linear search returning the first row with that PatternID, or null.
    /// </summary>
    public static PatternInfo GetPatternInfoByID(int ID)
    {
        foreach (PatternInfo info in patternInfoList)
        {
            if (info.PatternID == ID)
            {
                return info;

            }

        }
        return null;
    }
}
