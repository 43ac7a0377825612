/*
 * DiamondInfo describes one purchasable diamond pack: store product IDs, display name, amount and
 * price. DiamondInfoConfig fills a static list from the "DIAMOND" XML root once and looks packs up
 * by their main ProductID. The price is fixed at load time from the language setting.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class DiamondInfo
{
    public string ProductID;
    public string ProductID_Ali;
    public string ProductID_Aibei;
    public string ItemName;
    public float Price;
    public int Num;
}

public static class DiamondInfoConfig
{
    public static ArrayList DiamondInfoList = new ArrayList();

    private static bool isload = false;

    //加载配置文件
    public static void LoadConfig(string configFile)
    {
        if (isload)
            return;
        isload = true;
        string contex = HelperTool.LoadTextAsset(configFile);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(contex);

        XmlNode node = xmlDoc.SelectSingleNode("DIAMOND");

        if (node.NodeType == XmlNodeType.Comment)
            return;

        XmlNodeList xmlNodelist = node.ChildNodes;
        for (int i = 0; i < xmlNodelist.Count; i++)
        {
            if (xmlNodelist[i].NodeType == XmlNodeType.Comment)
                continue;

            XmlElement xeItem = (XmlElement)xmlNodelist[i];
            DiamondInfo dinfo = new DiamondInfo();

            dinfo.ProductID = xeItem.GetAttribute("ProductID");

            dinfo.ProductID_Ali = xeItem.GetAttribute("ProductID_Ali");

            dinfo.ProductID_Aibei = xeItem.GetAttribute("ProductID_Aibei");

            dinfo.ItemName = xeItem.GetAttribute("ItemName");

            // Num must be a valid integer; int.Parse throws otherwise.
            dinfo.Num = int.Parse(xeItem.GetAttribute("Num"));

			// Under Chinese the CNY attribute is used, otherwise USD; switching language after
			// loading does not change stored prices.
			dinfo.Price = LocalizationManager.LanguageSign == LocalizationManager.LanguageType.CHINESE ? float.Parse(xeItem.GetAttribute("CNY")) : float.Parse(xeItem.GetAttribute("USD"));

            DiamondInfoList.Add(dinfo);
        }
    }

    /// <summary>
    /// Matches only ProductID, not the Ali or Aibei IDs.
    /// </summary>
    public static DiamondInfo GetDiamondInfoByID(string ID)
    {
        foreach (DiamondInfo di in DiamondInfoList)
        {
            if (di.ProductID == ID)
                return di;
        }
        // A miss returns a fresh empty record, not null: strings null, Price 0 and Num 0.
        return new DiamondInfo();
    }
}
