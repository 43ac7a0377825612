/*
 * Loads login-streak rewards from XML once into a Hashtable keyed by the number of consecutive
 * days. Each "Data" child of the root gives cash, gold and gem amounts plus a goods ID string.
 * Callers check IsExistDictAwardInfo before GetDictAwardInfo to find the reward for a streak
 * length.
 */
using System;
using System.Collections;
using System.Xml;


public static class ContinuousLoginAwardInfoConfig
{
    public static Hashtable ContinuousLoginAwardList = new Hashtable();
    private static bool isload = false;
    public class ContinuousLoginAwardInfo
    {
        public int ContinuousDay = 0;
        public int AwardCash = 0;
        public int AwardGold = 0;
        public int AwardGem = 0;
        public string AwardGoodsID;
    }

    // 读入 Xml 文件
    public static void LoadFromXml(string xmlfile)
    {
        if (isload)
            return;
        isload = true;
        string contex = HelperTool.LoadTextAsset(xmlfile);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(contex);
        XmlNode rootNode = xmlDoc.DocumentElement;/// 读取根节点  items
        foreach (XmlNode itemChild in rootNode.ChildNodes)
        {
            if(itemChild.Name=="Data")
            {
                ContinuousLoginAwardInfo ContinuousLoginAwardInfotmp = new ContinuousLoginAwardInfo();
                // Prefixing "0" lets an empty attribute parse as 0: "" becomes "0" and gives 0,
                // while "7" becomes "07" and gives 7.
                ContinuousLoginAwardInfotmp.ContinuousDay = System.Convert.ToInt32("0" + itemChild.Attributes.GetNamedItem("ContinuousDay").Value);
                ContinuousLoginAwardInfotmp.AwardCash = System.Convert.ToInt32("0" + itemChild.Attributes.GetNamedItem("AwardCash").Value);
                ContinuousLoginAwardInfotmp.AwardGold = System.Convert.ToInt32("0" + itemChild.Attributes.GetNamedItem("AwardGold").Value);
                ContinuousLoginAwardInfotmp.AwardGem = System.Convert.ToInt32("0" + itemChild.Attributes.GetNamedItem("AwardGem").Value); 
                // The goods ID is kept as raw text, unparsed.
                ContinuousLoginAwardInfotmp.AwardGoodsID = itemChild.Attributes.GetNamedItem("AwardGoodsID").Value;
                // Keys are boxed ints, and a repeated ContinuousDay makes Hashtable.Add throw.
                ContinuousLoginAwardList.Add(ContinuousLoginAwardInfotmp.ContinuousDay, ContinuousLoginAwardInfotmp);
            }
        }
    }

    /// <summary>
    /// An int argument boxes to an equal key, so a day loaded as 7 matches 7 here.
    /// </summary>
    public static bool IsExistDictAwardInfo(int ContinuousDay)
    {
        return ContinuousLoginAwardList.ContainsKey(ContinuousDay);
    }

    public static ContinuousLoginAwardInfo GetDictAwardInfo(int ContinuousDay)
    {
        // For a missing day the Hashtable indexer yields null, so this returns null rather than
        // throwing.
        return (ContinuousLoginAwardInfo)ContinuousLoginAwardList[ContinuousDay];
    }
}
