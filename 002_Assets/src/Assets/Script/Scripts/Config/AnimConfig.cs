/*
 * Loads per-character animation definitions from XML into a static cache and answers lookups by
 * character ID, animation name, event name and type. LoadConfig parses a file once and builds an
 * AnimSetData. Each of its AnimData entries holds a frame range, a loop flag, a bone and a list of
 * frame events, and the set is kept in animSetList. Later queries walk that list, matching on
 * characterID and on lowercased names, so LoadConfig must have run for a character before any of
 * its data can be found. Names, types and the cache key are stored lowercased, and most lookups
 * lowercase their argument.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

public static class AnimConfig
{
    public class EventData
    {
        public string name;
        public int startFrame;
    }

    public class AnimData
    {
        public string name;
        public string type;
        public int firstFrame;
        public int lastFrame;
        public int moveBeginFrame;
        public int moveEndFrame;
        public bool loop;
        public string skeletonName;
        public int weight;
        /// <summary>
        /// Filled by LoadAnimation with EventData items, one for each non-comment child element.
        /// </summary>
        public ArrayList eventList = new ArrayList();

        /// <summary>
        /// The query is lowercased before comparing because stored event names are lowercase, so
        /// "Hit" finds an event saved as "hit". Returns the first match, or null if none matches.
        /// </summary>
        public EventData GetEventData(string eventName)
        {
            foreach (EventData data in eventList)
            {
                if (eventName.ToLower() == data.name)
                {
                    return data;
                }
            }
            return null;
        }
    }

    public class AnimSetData
    {
        public int characterID;
        public string configFile;
        /// <summary>
        /// AnimData items in file order. GetAnimData returns the first whose name matches the
        /// lowercased query.
        /// </summary>
        public ArrayList animList = new ArrayList();

        public AnimData GetAnimData(string animName)
        {
            foreach (AnimData data in animList)
            {
                if (data.name == animName.ToLower())
                {
                    return data;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Cache of every AnimSetData created by LoadConfig, searched linearly by configFile or by
    /// characterID.
    /// </summary>
    static ArrayList animSetList = new ArrayList();

    /// <summary>
    /// 加载动画配置文件
    /// </summary>
    public static AnimSetData LoadConfig(string configFile)
    {
        // 如果已经存在该配置文件，直接返回；防止重复加载
        foreach (AnimSetData data in animSetList)
        {
            // The key is the lowercased path, so "Anim/Pet.xml" and "anim/pet.xml" share one cache
            // entry.
            if (data.configFile == configFile.ToLower())
            {
                return data;
            }
        }

        // 加载xml格是的动画配置文件
        string file = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(file);

        // 生成动画配置数据结构
        AnimSetData animSetData = new AnimSetData();
        animSetData.configFile = configFile.ToLower();
        // The set is cached before the XML is read. If parsing below throws or returns null, a
        // later call with the same file finds this entry and returns it.
        animSetList.Add(animSetData);

        // 加载所有的宠物动作
        XmlNode xmlsnRoot = doc.SelectSingleNode("animation");
        if (xmlsnRoot.NodeType == XmlNodeType.Comment)
        {
            return null;
        }
        XmlElement rootElement = (XmlElement)xmlsnRoot; // animation
        // int.Parse throws when characterid is absent, since GetAttribute then gives an empty
        // string.
        animSetData.characterID = int.Parse(rootElement.GetAttribute("characterid").ToLower());

        XmlNodeList childNodeList = rootElement.ChildNodes;
        for (int i = 0; i < childNodeList.Count; i++)
        {
            // 忽略注释
            if (childNodeList[i].NodeType == XmlNodeType.Comment)
                continue;

            XmlElement xe = (XmlElement)childNodeList[i];
            AnimData data = LoadAnimation(ref xe);
            if(data == null)
            {
                continue;
            }
            animSetData.animList.Add(data);
        }

        return animSetData;
    }

    /// <summary>
    /// Builds one AnimData from an element. Frame attributes go through HelperTool.ParseInt with 0
    /// as the second argument. Loop uses bool.Parse, which throws unless the text reads true or
    /// false.
    /// </summary>
    public static AnimData LoadAnimation(ref XmlElement xe)
    {
        AnimData data = new AnimData();
        data.name = xe.GetAttribute("name").ToLower();
        data.type = xe.GetAttribute("type").ToLower();
        data.firstFrame = HelperTool.ParseInt(xe.GetAttribute("firstframe").ToLower(), 0);
        data.lastFrame = HelperTool.ParseInt(xe.GetAttribute("lastframe").ToLower(), 0);
        data.moveBeginFrame = HelperTool.ParseInt(xe.GetAttribute("moveBeginFrame").ToLower(), 0);
        data.moveEndFrame = HelperTool.ParseInt(xe.GetAttribute("moveEndFrame").ToLower(), 0);
        data.loop = bool.Parse(xe.GetAttribute("loop").ToLower());
        // A non-empty skeletonName is passed through HelperTool.FillSkeletonPart. A missing one is
        // stored as an empty string rather than null.
        if (xe.GetAttribute("skeletonName") != string.Empty)
        {
            data.skeletonName = HelperTool.FillSkeletonPart(xe.GetAttribute("skeletonName"));
        }
        else
        {
            data.skeletonName = string.Empty;
        }
        data.weight = HelperTool.ParseInt(xe.GetAttribute("weight"), 0);
        XmlNodeList childNodeList = xe.ChildNodes;
        for (int i =0;i<childNodeList.Count;i++)
        {
            if (childNodeList[i].NodeType == XmlNodeType.Comment)
                continue;
            // Each non-comment child is treated as an event element and becomes one EventData.
            XmlElement childNode = (XmlElement)childNodeList[i];
            EventData eventdata = LoadEvent(ref childNode);
            if(eventdata == null)
            {
                continue;
            }
            data.eventList.Add(eventdata);
        }
        return data;

    }

    public static EventData LoadEvent(ref XmlElement xe)
    {
        EventData data = new EventData();
        data.name = xe.GetAttribute("name").ToLower();
        // int.Parse throws if startframe is missing or not an integer, so every event element must
        // carry it.
        data.startFrame = int.Parse(xe.GetAttribute("startframe").ToLower());
        return data;
    }
    // 根据动画名查找相应的动画配置数据结构
    public static AnimData GetAnimData(int characterID, string animName)
    {
        // Only the first set with this characterID is searched. If that set lacks the animation,
        // null is returned even when a later set with the same ID has it.
        foreach (AnimSetData data in animSetList)
        {
            if (data.characterID == characterID)
            {
                return data.GetAnimData(animName);
            }
        }

        return null;
    }

    // 根据动画名与事件名查找相应的事件
    public static EventData GetEventData(int characterID, string animName, string eventName)
    {
        AnimData data = GetAnimData(characterID, animName);
        if (data != null)
        {
            return data.GetEventData(eventName);
        }

        return null;
    }

    /// <summary>
    /// The animation must exist in the set whose characterID is 0. Otherwise data is null and
    /// reading skeletonName throws.
    /// </summary>
    public static string GetSkeletonName(string animationName)
    {
        AnimData data = GetAnimData(0, animationName);
        return data.skeletonName;
    }

    /// <summary>
    /// Returns the animList of the first set with this ID, or null when none is loaded.
    /// </summary>
    private static ArrayList GetPetAnimationList(int characterID)
    {
        foreach (AnimSetData data in animSetList)
        {
            if (data.characterID == characterID)
            {
                return data.animList;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the names of the animations whose type equals part. Stored types are lowercase and
    /// part is compared as given, so "upper" matches while "Upper" matches nothing. The character's
    /// set must already be loaded, because the list from GetPetAnimationList is used without a null
    /// check.
    /// </summary>
    public static ArrayList GetPartAnimList(int characterID, string part)
    {
        ArrayList resValue = new ArrayList();
        ArrayList animDataList = GetPetAnimationList(characterID);
        for (int i = 0; i < animDataList.Count; i++)
        {
            AnimData data = (AnimData)animDataList[i];
            if (data.type == part)
            {
                resValue.Add(data.name);
            }
        }
        return resValue;
    }
}
