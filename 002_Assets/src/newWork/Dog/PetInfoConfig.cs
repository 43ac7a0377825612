/*
 * Reads an XML config whose root Config element holds one element per pet, and appends the parsed
 * results to the shared static petInfoList. Each pet's child elements give an item's name,
 * position, Euler rotation and lock flag. LoadConfig walks the root's children and hands each one
 * to LoadInfo, which builds one PetInfoData. Nothing here clears the list, so each load adds to
 * the entries already there.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using UnityEngine;
using protocol;

/// <summary>
/// 玩具狗及身上物品位置信息
/// 读取XML文件
/// </summary>
public static class PetInfoConfig
{
    public class ItemData
    {
        public string name;
        public Vector3 position;
        public Quaternion rotation;
        public bool lockBone;
    }

    public class PetInfoData
    {
        public string mName;
        public List<ItemData> petInfo = new List<ItemData>();
    }

    public static List<PetInfoData> petInfoList = new List<PetInfoData>();

    public static void LoadConfig(string configFile)
    {
        string str = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(str);

        XmlNode root = doc.SelectSingleNode("Config");
        XmlElement rootelm = (XmlElement)root;
        XmlNodeList xnl = rootelm.ChildNodes;

        for (int i = 0; i < xnl.Count; ++i)
        {
            // Every child is cast to XmlElement, so the children here must all be elements.
            XmlElement xe = (XmlElement)xnl[i];
            LoadInfo(xe);
        }
    }

    public static void LoadInfo(XmlElement element)
    {
        PetInfoData newData = new PetInfoData();
        newData.mName = element.GetAttribute("name");
        XmlNodeList xnl = element.ChildNodes;
        for (int i = 0; i < xnl.Count; ++i)
        {
            XmlElement xe = (XmlElement)xnl[i];
            ItemData item = new ItemData();
            item.name = xe.GetAttribute("name");
            // The invariant culture makes "1.5" parse the same on every device locale.
            item.position.x = float.Parse(xe.GetAttribute("x"), CultureInfo.InvariantCulture);
            item.position.y = float.Parse(xe.GetAttribute("y"), CultureInfo.InvariantCulture);
            item.position.z = float.Parse(xe.GetAttribute("z"), CultureInfo.InvariantCulture);
            Vector3 angle;
            angle.x = float.Parse(xe.GetAttribute("rotatex"), CultureInfo.InvariantCulture);
            angle.y = float.Parse(xe.GetAttribute("rotatey"), CultureInfo.InvariantCulture);
            angle.z = float.Parse(xe.GetAttribute("rotatez"), CultureInfo.InvariantCulture);
            // Angles are in degrees; a rotatey of 90 turns the item a quarter turn about the
            // vertical axis.
            item.rotation = Quaternion.Euler(angle);
            // The lock attribute must read true or false (case-insensitive), or the parse throws.
            item.lockBone = bool.Parse(xe.GetAttribute("lock"));
            newData.petInfo.Add(item);
        }
        // Entries keep file order, and duplicate names become separate entries.
        petInfoList.Add(newData);
    }

}
