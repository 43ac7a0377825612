/*
 * Loads a pet catalogue once from an XML text asset into a static dictionary keyed by pet ID, then
 * answers lookups by ID or by name. LoadConfig must run before any getter; until then every lookup
 * returns its empty result (empty string or null). Each child element of the PetList root becomes
 * one PetInfo, and its own Tail and Eye child elements fill the two animation fields. Lookups by
 * name scan every entry, while lookups by ID use the dictionary directly.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public static class PetListCofig
{
    /// <summary>
    /// Keyed by PetInfo.ID; filled only by LoadConfig.
    /// </summary>
    public static Dictionary<int, PetInfo> petList = new Dictionary<int, PetInfo>();

    /// <summary>
    /// The flag is set before any parsing, so every later LoadConfig call returns at once, whatever
    /// file name it is given.
    /// </summary>
    private static bool isload = false;
    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;
        string context = HelperTool.LoadTextAsset(configFile);

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(context);
        XmlNode xmlNodeList = xmlDoc.SelectSingleNode("PetList");
        // A comment-typed node here ends loading with the dictionary left empty.
        if (xmlNodeList.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement nodes = (XmlElement)xmlNodeList;
        XmlNodeList lists = nodes.ChildNodes;
        for (int i = 0; i < lists.Count; i++)
        {
            // XML comments between pet elements are skipped so that only elements get cast and
            // parsed.
            if (lists[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement xmlnode = (XmlElement)lists[i];

            PetInfo info = new PetInfo();

            // Numeric attributes go through HelperTool.ParseInt with -1 as the fallback argument,
            // and IsInDogHouse goes through ParseBool with true as its fallback argument.
            info.ID = HelperTool.ParseInt(xmlnode.GetAttribute("ID"), -1);
            info.Name = xmlnode.GetAttribute("name");
            info.Mesh = xmlnode.GetAttribute("Mesh");
            info.Money = HelperTool.ParseInt(xmlnode.GetAttribute("Money"), -1);
            info.InFormation = xmlnode.GetAttribute("InFormation");
            info.IsInDogHouse = HelperTool.ParseBool(xmlnode.GetAttribute("IsInDogHouse"),true);


            XmlNodeList parameters = xmlnode.ChildNodes;
            for (int j = 0; j < parameters.Count; j++)
            {
                XmlElement xmlArg = (XmlElement)parameters[j];
                // Only Tail and Eye children are read, each for its anim attribute; children with
                // any other element name are ignored.
                switch (xmlArg.Name)
                {
                    case "Tail":
                        info.mTailAnim = xmlArg.GetAttribute("anim");
                        break;
                    case "Eye":
                        info.mEyeAnim = xmlArg.GetAttribute("anim");
                        break;
                }
            }

            // Dictionary.Add throws ArgumentException on a repeated ID, so each pet ID must appear
            // once in the file.
            petList.Add(info.ID, info);
        }
    }

    public static string GetPetName(int ID)
    {
        if (petList.ContainsKey(ID))
        {
            return petList[ID].Name;
        }
        return string.Empty;
    }

    public static string GetMeshName(int ID)
    {
        if (petList.ContainsKey(ID))
        {
            return petList[ID].Mesh;
        }
        return string.Empty;
    }

    /// <summary>
    /// Linear scan returning the mesh of the first entry whose Name matches exactly; if two pets
    /// share a name, which one wins depends on dictionary enumeration order.
    /// </summary>
    public static string GetMeshName(string name)
    {

        foreach (KeyValuePair<int, PetInfo> info in petList)
        {
            if (info.Value.Name == name)
            {
                return info.Value.Mesh;
            }
        }
        return string.Empty;
    }

    public static PetInfo GetPetInfo(int ID)
    {
        if (petList.ContainsKey(ID))
        {
            return petList[ID]; ;
        }
        return null;
    }

    /// <summary>
    /// Same scan as GetMeshName(string), but returns the whole entry, or null when no name matches.
    /// </summary>
    public static PetInfo GetPetInfo(string name)
    {
        foreach (KeyValuePair<int, PetInfo> info in petList)
        {
            if (info.Value.Name == name)
            {
                return info.Value;
            }
        }
        return null;
    }

    public class PetInfo
    {
        public int ID;
        public string Name;
        public string Mesh;
        public int Money;
        public string Figure; //外形
        public bool IsInDogHouse;
        public string InFormation;
        public string specialPart;
        public string mTailAnim;
        public string mEyeAnim;
    }
}
