/*
 * Loads per-level data for motions once from an XML Items file and groups it into a dictionary of
 * motion id to level dictionary. Each row carries a motion id, a level, a required maturity and a
 * score. Callers then read one level's score or row, the number of levels, or the maturity needed.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class MotionLevelDetailInfo
{
    public int ID;
    public int Level;
    public int NeedMaturity;
    public int Score;
};

public class MotionLevelInfo
{
    public int ID;
    /// <summary>
    /// Keyed by Level within one motion.
    /// </summary>
    public Dictionary<int, MotionLevelDetailInfo> MotionLevelList = new Dictionary<int, MotionLevelDetailInfo>();
};

public static class PtDogMotionLevelInfoConfig
{
    /// <summary>
    /// Keyed by motion id; each value gathers every level row that has that id.
    /// </summary>
    public static Dictionary<int, MotionLevelInfo> motionLevelInfoDict = new Dictionary<int, MotionLevelInfo>();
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
        XmlNode xmlNodeList = xmlDoc.SelectSingleNode("Items");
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

            MotionLevelDetailInfo data = new MotionLevelDetailInfo();
            data.ID = int.Parse(xmlnode.GetAttribute("MotionID"));
            data.Level = int.Parse(xmlnode.GetAttribute("Level"));
            data.NeedMaturity = int.Parse(xmlnode.GetAttribute("NeedMaturity"));
            data.Score = int.Parse(xmlnode.GetAttribute("Score"));
            // The first row seen for a motion id creates its MotionLevelInfo; later rows with that
            // id add levels to it.
            if (!motionLevelInfoDict.ContainsKey(data.ID))
            {
                MotionLevelInfo info = new MotionLevelInfo();
                info.ID = data.ID;
                motionLevelInfoDict.Add(info.ID, info);
            }
            // A repeated Level within one motion id makes Dictionary.Add throw ArgumentException.
            motionLevelInfoDict[data.ID].MotionLevelList.Add(data.Level, data);
        }

    }
    /// <summary>
    /// Indexes both dictionaries directly, so an unknown id or level throws KeyNotFoundException.
    /// </summary>
    public static int GetScore(int ID, int Level)
    {
        return motionLevelInfoDict[ID].MotionLevelList[Level].Score;
    }
    public static MotionLevelDetailInfo GetMotionLevelInfo(int ID, int Level)
    {
        return motionLevelInfoDict[ID].MotionLevelList[Level];
    }

    /// <summary>
    /// Counts level rows rather than reading the highest level number, e.g. levels 1, 2 and 3 give
    /// 3; the cast to byte keeps only the low eight bits of counts above 255.
    /// </summary>
    public static byte GetMaxLevelNum(int id)
    {
        return (byte)motionLevelInfoDict[id].MotionLevelList.Count;
    }
    /// <summary>
    /// Checks both keys first and returns 0 when the motion or level is absent.
    /// </summary>
    public static int GetSkillLevLimited(int ID, int Level)
    {
        if (motionLevelInfoDict.ContainsKey(ID) && motionLevelInfoDict[ID].MotionLevelList.ContainsKey(Level))
            return motionLevelInfoDict[ID].MotionLevelList[Level].NeedMaturity;
        else
            return 0;
    }
}
