/*
 * Loads per-item avatar adjustments from XML into a two-level dictionary, once per process. Each
 * item is keyed by dog item id and holds avatars keyed by their own ID, with a position, rotation,
 * scale and optional cut list. Because both levels use Dictionary.Add, a repeated item id or a
 * repeated avatar ID within one item throws during loading. GetAvatarAdjustInfo indexes both
 * levels directly, so an unknown key throws KeyNotFoundException instead of returning null.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public static class   AvatarAdjustConfig
{

    public class AvatarAdjustData
    {
        public int Dog_ItemID = 0;
        public string Dog_ItemName;
        public Dictionary<int,AvatarAdjustInfo> AvatarAdjustList = new Dictionary<int,AvatarAdjustInfo>();
        
    }

    public class  AvatarAdjustInfo
    {
        public int ID = 0;
        public string Name;

        public Vector3 Position;
        public Vector3 Rotation;
        public Vector3 Scale;
        /// <summary>
        /// Stays an empty array unless the avatar element has a non-empty cut attribute.
        /// </summary>
        public string[] cutpartlist = new string[]{};
    }
    
    /// <summary>
    /// Private, so GetAvatarAdjustInfo is the only way to read it.
    /// </summary>
    private static Dictionary<int, AvatarAdjustData> AvatarAdjustDataList = new Dictionary<int, AvatarAdjustData>();

    private static bool isload = false;

    public static void LoadingConfig(string configpath)
    {
        if (isload)
        {
            return;
        }
        // Set before parsing, so any later call returns immediately.
        isload = true;
        string file = HelperTool.LoadTextAsset(configpath);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(file);

        XmlNode xmlsnRoot = doc.SelectSingleNode("AvatarAdjustList");
        if (xmlsnRoot.NodeType == XmlNodeType.Comment)
        {
            return;
        }

        XmlElement rootElement = (XmlElement)xmlsnRoot;
        XmlNodeList childNodeList = rootElement.ChildNodes;
        for (int i = 0; i < childNodeList.Count; i++)
        {
            // 忽略注释
            if (childNodeList[i].NodeType == XmlNodeType.Comment)
                continue;

            XmlElement xe = (XmlElement)childNodeList[i];
            AvatarAdjustData data = new AvatarAdjustData();

            // A missing dog_itemid attribute arrives as "", which Convert.ToInt32 rejects with a
            // FormatException.
            data.Dog_ItemID = Convert.ToInt32(xe.GetAttribute("dog_itemid"));
            data.Dog_ItemName = xe.GetAttribute("dog_itemname");
            data.AvatarAdjustList = LoadPartList(xe);

            AvatarAdjustDataList.Add(data.Dog_ItemID,data);
            
        }
    }


    private static Dictionary<int,AvatarAdjustInfo> LoadPartList(XmlElement node)
    {
        Dictionary<int, AvatarAdjustInfo> result = new Dictionary<int, AvatarAdjustInfo>();
        XmlNodeList xnl = node.ChildNodes;
        for (int i = 0; i < xnl.Count; i++)
        {
            // The as-cast skips comments and any other non-element nodes without throwing.
            XmlElement xe = xnl[i] as XmlElement;
            if (xe == null)
                continue;
            string nodename = xe.Name.ToLower();
            if (nodename == "avatar")
            {
                AvatarAdjustInfo info = new AvatarAdjustInfo();
                info.ID = Convert.ToInt32(xe.GetAttribute("ID"));
                info.Name = xe.GetAttribute("name");

                info.Position = HelperTool.ParseVector3(xe.GetAttribute("position"));
                info.Rotation = HelperTool.ParseVector3(xe.GetAttribute("rotation"));
                info.Scale = HelperTool.ParseVector3(xe.GetAttribute("scale"));

                string cutstr = xe.GetAttribute("cut");
                // The empty check keeps the default empty array when the attribute is absent.
                if (cutstr.Length > 0)
                {
                    info.cutpartlist = HelperTool.SplitterString(cutstr);
                }
                result.Add(info.ID,info);
            }
        }
        return result;
    }

    public static AvatarAdjustInfo GetAvatarAdjustInfo(int dog_itemid,int avatar_id)
    {
        // Looks up the item first and then the avatar within it. Both lookups throw
        // KeyNotFoundException when their key is missing.
        return AvatarAdjustDataList[dog_itemid].AvatarAdjustList[avatar_id];        
    }



}
