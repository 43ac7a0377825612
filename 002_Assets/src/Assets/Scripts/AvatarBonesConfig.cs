/*
 * Loads an XML file of goods into a static dictionary, once per run, and serves lookups from it.
 * Each "Data" child of the root becomes an AvatarBonesInfo keyed by its GoodsID attribute. Its
 * AvatarBonesInfo attribute is stored split on commas.
 */
using System;
using System.Collections.Generic;
using System.Xml;


public class AvatarBonesConfig
{
    static Dictionary<int, AvatarBonesInfo> AvatarBonesDict = new Dictionary<int, AvatarBonesInfo>();
    static bool isload = false;

    public static void LoadFromXml(string xmlfile)
    {
        if (isload)
            return;
        // The flag is set before parsing, so a load that throws part way is not retried and leaves
        // the dictionary partly filled.
        isload = true;
        string contex = HelperTool.LoadTextAsset(xmlfile);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.LoadXml(contex);
        XmlNode rootNode = xmlDoc.DocumentElement;/// 读取根节点  items
        foreach (XmlNode itemChild in rootNode.ChildNodes)
        {
            if(itemChild.Name == "Data")
            {
                AvatarBonesInfo abinfo = new AvatarBonesInfo();
                abinfo.goodid = Convert.ToInt32(itemChild.Attributes.GetNamedItem("GoodsID").Value);
                // "a,b,c" becomes three entries; an empty attribute gives one empty entry.
                abinfo.bonesinfolist = itemChild.Attributes.GetNamedItem("AvatarBonesInfo").Value.Split(',');
                // A repeated GoodsID makes Add throw.
                AvatarBonesDict.Add(abinfo.goodid,abinfo);
            }
        }
    }

    public static AvatarBonesInfo GetAvatarBonesDictInfo(int id)
    {
        // An id that was never loaded makes the indexer throw KeyNotFoundException instead of
        // returning null.
        return AvatarBonesDict[id];
    }

    public class AvatarBonesInfo
    {
        public int goodid = 0;
        public string[] bonesinfolist;
    }
}
