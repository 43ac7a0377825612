/*
 * DogsCharacterShowInfo holds one dog character's display data and also owns a static list of them
 * parsed from an "Items" XML root. The name and description are read from attributes whose names
 * LocalizationManager supplies, so the language at load time decides the text. The getters index
 * the list by position in the file, not by CharacterID. There is no load flag, so each LoadConfig
 * call appends another full set of entries.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class DogsCharacterShowInfo
{
    public int CharacterID;
    public string CharacterName;
    public string CharacterIcon;
    public string Describe;

    private static string CharacterPrefabPath = "New Prefab/dogscharacter/";

    private static List<DogsCharacterShowInfo> CharacterConfigList = new List<DogsCharacterShowInfo>();

    public static void LoadConfig(string configFile)
    {
        string contex = HelperTool.LoadTextAsset(configFile);

        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(contex);
        // Every child of Items is cast to an element; a comment or text node here makes the cast
        // throw.
        XmlNode node = xml.SelectSingleNode("Items");
        XmlElement xeRoot = (XmlElement)node;
        XmlNodeList nodeList = xeRoot.ChildNodes;
        int count = nodeList.Count;
        for (int i = 0; i < count; i++)
        {
            XmlElement xeItem = (XmlElement)nodeList[i];
            DogsCharacterShowInfo item = new DogsCharacterShowInfo();
            // CharacterID is stored but never used for lookup; the getters treat the index as the
            // key.
            item.CharacterID = int.Parse(xeItem.GetAttribute("CharacterID"));
            // The attribute name itself comes from LocalizationManager, so one XML file can hold
            // several languages side by side.
            item.CharacterName = xeItem.GetAttribute(LocalizationManager.GetChactraterName());
            item.Describe = xeItem.GetAttribute(LocalizationManager.GetChactraterInfo());
            // The icon path is the folder prefix plus the attribute, e.g. "a" gives "New
            // Prefab/dogscharacter/a".
            item.CharacterIcon = CharacterPrefabPath + xeItem.GetAttribute("CharacterIcon");
            CharacterConfigList.Add(item);
        }
    }

    public static DogsCharacterShowInfo GetDogsCharacterShowInfo(int id)
    {
        // An id outside 0..Count-1 returns null here and an empty string in the other getters.
        if (id >= 0 && id < CharacterConfigList.Count)
        {
            return CharacterConfigList[id];
        }
        else
        {
            return null;
        }
    }
    public static string GetDogsCharacterName(int id)
    {
        if (id >= 0 && id < CharacterConfigList.Count)
        {
            return CharacterConfigList[id].CharacterName;
        }
        else
        {
            return string.Empty;
        }
    }

    public static string GetDogsCharacterDescribe(int id)
    {
        if (id >= 0 && id < CharacterConfigList.Count)
        {
            return CharacterConfigList[id].Describe;
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 获得一只狗的图标, 加载路径: "New Prefab/dogscharacter/"
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string GetDogsCharacterIcon(int id)
    {
        if (id >= 0 && id < CharacterConfigList.Count)
        {
            return CharacterConfigList[id].CharacterIcon;
        }
        else
        {
            return string.Empty;
        }
    }
}
