/*
 * Loads dog motion definitions once from an XML Items file into a dictionary keyed by MotionID,
 * then serves per-motion fields through lookups that return null (or false) for unknown ids. Each
 * row supplies a name, a prerequisite motion id and level, gesture lists split from attribute
 * text, and a localized description. Two getters derive short names by dropping the first six
 * characters of the stored motion name. GetInstructionName then maps some of those short names to
 * other names.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class MotionInfo
{
    public int ID;
    public string Name;
    public int PreMotionID;//需求技能id
    public int PreMotionLevel;//需求等级
    public string[] gesture;
    public bool leftRight;
    public string[] othergestrue;
    public string Describe;
    public int curMotionLevel;
};

public static class PtDogMotionInfoConfig
{
    /// <summary>
    /// Keyed by MotionInfo.ID; filled only by LoadConfig.
    /// </summary>
    public static Dictionary<int, MotionInfo> motionInfoDict = new Dictionary<int, MotionInfo>();
    /// <summary>
    /// Set before parsing, so only the first LoadConfig call does any work.
    /// </summary>
    private static bool isload = false;

    static Dictionary<string, int> kx;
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
        XmlNode xmlNodeList = xmlDoc.SelectSingleNode("Items");
        // A comment-typed node here ends loading with no motions.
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
            MotionInfo info = new MotionInfo();
            // MotionID, PreMotionID and PreMotionLevel use int.Parse, so a missing or non-numeric
            // attribute throws FormatException and stops the load.
            info.ID = int.Parse(xmlnode.GetAttribute("MotionID"));
            info.Name = xmlnode.GetAttribute("MotionName");
            info.PreMotionID = int.Parse(xmlnode.GetAttribute("PreMotionID"));
            info.PreMotionLevel = int.Parse(xmlnode.GetAttribute("PreMotionLevel"));
            // The gesture text is split into an array by HelperTool.SplitterString.
            info.gesture = HelperTool.SplitterString(xmlnode.GetAttribute("gesture"));
            // bool.Parse accepts "true" or "false" in any letter case and throws FormatException
            // on anything else, including an empty attribute.
            info.leftRight = bool.Parse(xmlnode.GetAttribute("double"));
            // The description column is chosen by LocalizationManager, so it follows the active
            // language.
            info.Describe = xmlnode.GetAttribute(LocalizationManager.GetMotionInfo());
            // othergesture is read only when double is true; otherwise the field is null, which
            // GetOtherGesture passes straight to callers.
            if (info.leftRight)
            {
                info.othergestrue = HelperTool.SplitterString(xmlnode.GetAttribute("othergesture"));
            }
            else
            {
                info.othergestrue = null;
            }
            // A repeated MotionID makes Dictionary.Add throw ArgumentException.
            motionInfoDict.Add(info.ID, info);
        }

    }

    public static MotionInfo GetMotionInfoByDictID(int id)
    {
        if (motionInfoDict.ContainsKey(id))
            return motionInfoDict[id];
        else
            return null;
    }

    public static string GetMotionName(int id)
    {
        if (motionInfoDict.ContainsKey(id))
            return motionInfoDict[id].Name;
        else
            return null;
    }
    public static bool GetFlagOfGesture(int id)
    {
        if (motionInfoDict.ContainsKey(id))
            return motionInfoDict[id].leftRight;
        else
            return false;
    }
    public static string[] GetGesture(int id)
    {
        if (motionInfoDict.ContainsKey(id))
            return motionInfoDict[id].gesture;
        else
            return null;
    }
    public static string[] GetOtherGesture(int id)
    {
        if (motionInfoDict.ContainsKey(id))
            return motionInfoDict[id].othergestrue;
        else
            return null;
    }
    /// <summary>
    /// Returns the name without its first six characters; Substring throws
    /// ArgumentOutOfRangeException for names shorter than six. Example: a six-character prefix
    /// followed by "sit" yields "sit".
    /// </summary>
    public static string GetSimpleMotionName(int id)
    {
        if (motionInfoDict.ContainsKey(id))
            return motionInfoDict[id].Name.Substring(6);
        else
            return null;
    }

    /// <summary>
    /// Uses the same six-character trim, then maps some results to other names, e.g. "sit" becomes
    /// "sittouch" and "standhowl" becomes "stand_howl"; any other trimmed name is returned
    /// unchanged.
    /// </summary>
    public static string GetInstructionName(int id)
    {
        if (motionInfoDict.ContainsKey(id))
        {
            string str = motionInfoDict[id].Name.Substring(6);
            switch (str)
            {
                case "idle":
                    str = "standtouch";
                    break;
                case "sit":
                    str = "sittouch";
                    break;
                case "liedown":
                    str = "liedowntouch";
                    break;
                case "Lplaydead":
                    str = "Lplaydeadtouch";
                    break;
                case "Rplaydead":
                    str = "Rplaydeadtouch";
                    break;
                case "Lrollover":
                    str = "Lrollovertouch";
                    break;
                case "Rrollover":
                    str = "Rrollovertouch";
                    break;
                case "standhowl":
                    str = "stand_howl";
                    break;
            }
            return str;
        }
        else
            return null;
    }
    public static string GetMotionDescribe(int id)
    {
        if (motionInfoDict.ContainsKey(id))
            return motionInfoDict[id].Describe;
        else
            return null;
    }
}
