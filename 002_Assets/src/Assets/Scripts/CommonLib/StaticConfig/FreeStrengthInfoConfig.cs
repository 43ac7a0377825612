/*
 * Loads free-strength channel entries from the root's Data children of an XML text asset into
 * FreeStrengthInfoList, once per run.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

public static class FreeStrengthInfoConfig
{
    public class ChannelInfo
    {
        public int ChannelID;
        public String ChannelName;
        public String ChannelDesc;
        public String ChannelIcon;
        public EChannelType ChannelType;
    }
    
    public enum EChannelType
    {
        Unknown,
        Tapjoy,
        YouMi,
        Admob,
        Unity,
    }
    
    public static ArrayList FreeStrengthInfoList = new ArrayList();
    
    private static bool isload = false;
    public static void LoadConfig(string configFile)
    {
        if (isload == true)
            return;
        isload = true;
        String data = HelperTool.LoadTextAsset(configFile);
        System.Xml.XmlDocument doc = new XmlDocument();
        doc.LoadXml(data);

        XmlNode root = doc.DocumentElement;

        foreach(System.Xml.XmlNode node in root.ChildNodes)
        {
            // Only elements named Data are read; a comment's Name is "#comment", so the name test
            // alone already skips comments.
            if(node.Name != "Data" || node.NodeType == XmlNodeType.Comment)
                continue;
            
            ChannelInfo info = new ChannelInfo();
            info.ChannelID = Convert.ToInt32(node.Attributes.GetNamedItem("ChannelID").Value);
            // Channel 1 takes the first set of display texts from DogsGameDefines; any other ID
            // takes the second set.
            if( info.ChannelID == 1)
            {
                info.ChannelName = DogsGameDefines.ChannelName1;
                info.ChannelDesc = DogsGameDefines.ChannelDesc1;
            }
            else
            {
                info.ChannelName = DogsGameDefines.ChannelName2;
                info.ChannelDesc = DogsGameDefines.ChannelDesc2;
            }
            info.ChannelIcon = node.Attributes.GetNamedItem("ChannelIcon").Value;
            // Enum.Parse matches the attribute against the EChannelType member names, so "Admob"
            // gives EChannelType.Admob. A name outside the enum throws ArgumentException and ends
            // the load with isload already set.
            info.ChannelType = (EChannelType)Enum.Parse(typeof(EChannelType), node.Attributes.GetNamedItem("ChannelType").Value);
            
            FreeStrengthInfoList.Add(info);
        }

    }

}
