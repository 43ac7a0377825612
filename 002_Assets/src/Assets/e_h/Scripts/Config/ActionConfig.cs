/*
 * Parses an XML action table into one static list of action records and answers lookups against
 * it. LoadConfig runs once per process, because the isload flag is set before parsing and later
 * calls return at once. Each non-comment child of the ActionBlock root passes through three steps
 * in turn. LoadAction builds the record from its attributes. LoadRandomAction fills the random
 * action ids. LoadActionTypeArray fills the previous and after state lists and the sound and
 * particle events. Every lookup is a linear scan that returns the first record in document order.
 * Before loading, lookups fall back to null, empty, INVALID or true.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;



public static class ActionConfig
{
    /// <summary>
    /// One action entry. Its scalar fields come from the element's attributes and its lists come
    /// from its child elements.
    /// </summary>
    public class ActionData
    {
        public int actionID;
        public string actionName;
        public float actionSpeed;
        public bool IsNeedLookat;
        public _ACTIONTYPE actionType;
        public string actionState;
        public _ACTIONPRIORITY actionPriority;
        /// <summary>
        /// Integer ids parsed from the idArray attribute of every randomaction child, appended in
        /// order.
        /// </summary>
        public ArrayList randomAction;
        /// <summary>
        /// Raw strings from the previousaTypeArray attribute, kept without lowercasing or
        /// conversion.
        /// </summary>
        public ArrayList previousaTypeArray;
        /// <summary>
        /// Raw state names from the afterTypeArray attribute. GetActionAfterState converts or picks
        /// from these, so an unrecognised entry becomes INVALID or is returned as typed.
        /// </summary>
        public ArrayList afterTypeArray = new ArrayList();
        /// <summary>
        /// Created with the record, so both event lists exist even when the action has no eventdata
        /// child.
        /// </summary>
        public EventData actionEvent = new EventData();
    }

    public class EventData
    {
        /// <summary>
        /// Holds EventSound objects built from sound children.
        /// </summary>
        public ArrayList soundEvnetList = new ArrayList();
        /// <summary>
        /// Holds EventParticle objects built from pfx children.
        /// </summary>
        public ArrayList particleEventList = new ArrayList();
    }

    public class EventParticle
    {
        public string name;
        public string skin;
        public int shotTimes;
        public int keyFrame;
        /// <summary>
        /// Replaced at load time by whatever HelperTool.ParseVector3 returns for the offset
        /// attribute.
        /// </summary>
        public Vector3 offset = new Vector3(); 
    }

    public class EventSound
    {
        public string name;
        public bool loop;
        /// <summary>
        /// Filled through the integer parser with a default of 1, then widened to float.
        /// </summary>
        public float volume;
        public int keyFrame;
    }

    /// <summary>
    /// Target of GetActionState. INVALID is 11 and is also the result for any unknown or missing
    /// name.
    /// </summary>
    public enum _ACTIONSTATE
    {
        IDLE=0,
        RUN,
        RUN2,
        SIT,
        SIT2,
        IDLE_SIT,
        SIT_IDLE,
        HEAD_SHAKE,
        WALK,
        SQUAT,
        LIE,
        INVALID,
    }

    /// <summary>
    /// Values rise with priority, from LOW = 1 to HIGHT = 3. INVALID is 0 and is used for a missing
    /// or unknown priority attribute.
    /// </summary>
    public enum _ACTIONPRIORITY
    {
        INVALID = 0,
        LOW,
        MEDIUM,
        HIGHT,
    }

    public enum _ACTIONTYPE
    {
        HEAD = 0,
        BODY,
        INVALID,
    }

    /// <summary>
    /// Shared by all lookups and filled in document order. Duplicate ids or names are all kept, but
    /// only the first one can be found.
    /// </summary>
    public static ArrayList actionDataList = new ArrayList();

    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        // The flag is set before the file is read or parsed, so a second call returns at once
        // whatever the first call did.
        if (isload)
        {
            return;
        }
        isload = true;
        string file = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(file);

        XmlNode xmlsnRoot = doc.SelectSingleNode("ActionBlock");
        if (xmlsnRoot.NodeType == XmlNodeType.Comment)
        {
            return;
        }

        // 加载所有的动作
        XmlElement rootElement = (XmlElement)xmlsnRoot;
        XmlNodeList childNodeList = rootElement.ChildNodes;
        
        for (int i = 0; i < childNodeList.Count; i++)
        {
            // 忽略注释
            if (childNodeList[i].NodeType == XmlNodeType.Comment)
                continue;

            // LoadAction must come first, since it creates the record that the next two calls
            // fill.
            XmlElement xe = (XmlElement)childNodeList[i];
            ActionData data = LoadAction(ref xe);
            LoadRandomAction(xe, data);
            LoadActionTypeArray(xe, data);
            actionDataList.Add(data);
        }
    }

    /// <summary>
    /// 通过动作名获取相应的动作数据结构
    /// </summary>
    public static ActionData GetActionDataByName(string actionName)
    {
        for (int i = 0; i < actionDataList.Count; i++)
        {
            ActionData data = (ActionData)actionDataList[i];
            if (data.actionName == actionName)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Same scan as GetActionDataByName, but matching the parsed id. Ids that fell back to -1 can
    /// still be matched by passing -1.
    /// </summary>
    public static ActionData GetActionDataByID(int actionID)
    {
        for (int i = 0; i < actionDataList.Count; i++)
        {
            ActionData data = (ActionData)actionDataList[i];
            if (data.actionID == actionID)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the record's own particle list, not a copy, so a caller that changes it changes the
    /// loaded config.
    /// </summary>
    public static ArrayList GetParticleEvent(string name)
    {
        foreach (ActionData data in actionDataList)
        {
            if (data.actionName != name)
            {

            }
            else
            {
                return data.actionEvent.particleEventList;
            }
        }

        return null;
    }

    /// <summary>
    /// Same as GetParticleEvent but for the sound list. It returns null for an unknown name and an
    /// empty list for an action with no sounds.
    /// </summary>
    public static ArrayList GetSoundEvent(string name)
    {
        foreach (ActionData data in actionDataList)
        {
            if (data.actionName != name)
            {

            }
            else
            {
                return data.actionEvent.soundEvnetList;
            }
        }

        return null;
    }
    /// <summary>
    /// 加载动作
    /// </summary>
    private static ActionData LoadAction(ref XmlElement subElement)
    {
        ActionData data = new ActionData();
        string subAttribute = "";

        data.actionID = HelperTool.ParseInt(subElement.GetAttribute("id").ToLower(), -1);
        data.actionName = subElement.GetAttribute("name");
        data.actionSpeed = HelperTool.ParseFloat(subElement.GetAttribute("speed").ToLower(), -1);

        // Kept as a lowercased string rather than an enum. GetActionStateByAnimName returns it in
        // this form.
        data.actionState = subElement.GetAttribute("state").ToLower();

        subAttribute = subElement.GetAttribute("priority").ToLower();
        data.actionPriority = GetActionPriority(subAttribute);

        subAttribute = subElement.GetAttribute("type").ToLower();
        data.actionType = GetActionType(subAttribute);

        // Defaults to true, the same answer IsAnimNeedLookAt gives for an unknown animation.
        data.IsNeedLookat = HelperTool.ParseBool(subElement.GetAttribute("IsNeedLookat"),true);
        return data;
    }

    /// <summary>
    /// 加载随机动作
    /// </summary>
    private static void LoadRandomAction(XmlElement subElement, ActionData actionData)
    {
        actionData.randomAction = new ArrayList();
        XmlNodeList xnl = subElement.ChildNodes;
        for (int i = 0; i < xnl.Count; i++)
        {
            if (xnl[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement xe = (XmlElement)xnl[i];
            string nodename = xe.Name.ToLower();
            if (nodename == "randomaction")
            {
                // An absent idArray splits into one empty string, so one entry parsed from "" is
                // still added.
                string[] strArray = GetSubsequentList(xe.GetAttribute("idArray"));
                for (int j = 0; j < strArray.Length; j++)
                {
                    actionData.randomAction.Add((int)HelperTool.ParseInt(strArray[j], -1));
                }
            }
        }
    }

    private static void LoadActionTypeArray(XmlElement subElement, ActionData actionData)
    {
        // Only this list is reset here. afterTypeArray keeps its field initializer and takes
        // entries from every actiontype child.
        actionData.previousaTypeArray = new ArrayList();
        XmlNodeList xnl = subElement.ChildNodes;
        for (int i = 0; i < xnl.Count; i++)
        {
            if (xnl[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement xe = (XmlElement)xnl[i];
            string nodename = xe.Name.ToLower();
            if (nodename == "actiontype")
            {
                string[] strPreArray = GetSubsequentList(xe.GetAttribute("previousaTypeArray"));
                for (int j = 0; j < strPreArray.Length; j++)
                {
                    actionData.previousaTypeArray.Add(strPreArray[j]);
                }

                // A missing afterTypeArray attribute still adds one empty entry, so Count is 1.
                // GetActionAfterState(int) then maps "" to INVALID, and the string overload can
                // return "".
                string[] strAfterArray = GetSubsequentList(xe.GetAttribute("afterTypeArray"));
                for (int j = 0; j < strAfterArray.Length; j++)
                {
                    actionData.afterTypeArray.Add(strAfterArray[j].ToString());
                }
            }
            else if (nodename == "eventdata")
            {
                // The sound and particle readers both scan the same eventdata children, each
                // keeping only its own tag name.
                GetSoundEventList(xe, ref actionData.actionEvent.soundEvnetList);
                GetParticleEventList(xe, ref actionData.actionEvent.particleEventList);
            }
        }
    }

    /// <summary>
    /// Turns each pfx child into an EventParticle. shotTimes and keyFrame default to -1.
    /// </summary>
    private static void GetParticleEventList(XmlElement element, ref ArrayList pfxlist)
    {
        XmlNodeList xnl = element.ChildNodes;
        for (int i = 0; i < xnl.Count; i++)
        {
            if (xnl[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement xe = (XmlElement)xnl[i];
            string nodename = xe.Name.ToLower();
            if (nodename == "pfx")
            {
                EventParticle data = new EventParticle();
                data.name = xe.GetAttribute("name");
                data.skin = xe.GetAttribute("skin");
                data.offset = HelperTool.ParseVector3(xe.GetAttribute("offset"));
                data.shotTimes = HelperTool.ParseInt(xe.GetAttribute("shotTimes"), -1);
                data.keyFrame = HelperTool.ParseInt(xe.GetAttribute("keyFrame"), -1);
                pfxlist.Add(data);
            }
        }
    }

    /// <summary>
    /// Turns each sound child into an EventSound. loop defaults to false, and keyFrame defaults to
    /// -1.
    /// </summary>
    private static void GetSoundEventList(XmlElement element, ref ArrayList soundlist)
    {
        XmlNodeList xnl = element.ChildNodes;
        for (int i = 0; i < xnl.Count; i++)
        {
            if (xnl[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement xe = (XmlElement)xnl[i];
            string nodename = xe.Name.ToLower();
            if (nodename == "sound")
            {
                EventSound data = new EventSound();
                data.name = xe.GetAttribute("name");
                data.keyFrame = HelperTool.ParseInt(xe.GetAttribute("keyFrame"), -1);
                data.loop = HelperTool.ParseBool(xe.GetAttribute("loop"), false);
                data.volume = HelperTool.ParseInt(xe.GetAttribute("volume"),1);
                soundlist.Add(data);
            }
        }
    }


    /// <summary>
    /// Lowercases first, so "Run2" and "RUN2" both give RUN2. Any other text, including the empty
    /// string, gives INVALID.
    /// </summary>
    public static _ACTIONSTATE GetActionState(string str)
    {
        str = str.ToLower();
        if (str == "idle")
        {
            return _ACTIONSTATE.IDLE;
        }
        else if (str == "lie")
        {
            return _ACTIONSTATE.LIE;
        }
        else if (str == "run")
        {
            return _ACTIONSTATE.RUN;
        }
        else if (str=="squat")
        {
            return _ACTIONSTATE.SQUAT;
        }
        else if (str == "walk")
        {
            return _ACTIONSTATE.WALK;
        }
        else if (str == "run2")
        {
            return _ACTIONSTATE.RUN2;
        }
        else if (str == "sit")
        {
            return _ACTIONSTATE.SIT;
        }
        else if (str == "sit2")
        {
            return _ACTIONSTATE.SIT2;
        }
        else if (str == "sit_idle")
        {
            return _ACTIONSTATE.SIT_IDLE;
        }
        else if (str == "idle_sit")
        {
            return _ACTIONSTATE.IDLE_SIT;
        }
        else if (str == "head_shake")
        {
            return _ACTIONSTATE.HEAD_SHAKE;
        }
        else
        {
            return _ACTIONSTATE.INVALID;
        }

    }

    /// <summary>
    /// Matches only the spelling "hight", so a config value of "high" maps to INVALID.
    /// </summary>
    private static _ACTIONPRIORITY GetActionPriority(string str)
    {
        str = str.ToLower();
        if (str == "hight")
        {
            return _ACTIONPRIORITY.HIGHT;
        }
        else if (str == "low")
        {
            return _ACTIONPRIORITY.LOW;
        }
        else if (str == "medium")
        {
            return _ACTIONPRIORITY.MEDIUM;
        }
        else
        {
            return _ACTIONPRIORITY.INVALID;
        }
    }

    /// <summary>
    /// Only "body" and "head" are recognised, with case ignored. Everything else maps to INVALID.
    /// </summary>
    private static _ACTIONTYPE GetActionType(string str)
    {
        str = str.ToLower();
        if (str == "body")
        {
            return _ACTIONTYPE.BODY;
        }
        else if (str == "head")
        {
            return _ACTIONTYPE.HEAD;
        }
        else
        {
            return _ACTIONTYPE.INVALID;
        }
    }

    /// <summary>
    /// Splits on commas only, without trimming. For example, "idle, sit" yields "idle" and " sit",
    /// and the second no longer matches in GetActionState.
    /// </summary>
    private static string[] GetSubsequentList(string str)
    {
        char[] cTemp = new char[1] { ',' };
        return str.Split(cTemp);
    }

    /// <summary>
    /// Uses only the first after entry. With afterTypeArray ["Idle","sit"] the result is IDLE. An
    /// unknown id also gives INVALID.
    /// </summary>
    public static _ACTIONSTATE GetActionAfterState(int animID)
    {
        for (int i = 0; i < actionDataList.Count; i++)
        {
            ActionData data = (ActionData)actionDataList[i];
            if (data.actionID != animID)
            {
                continue;
            }
            if (data.afterTypeArray.Count == 0)
                return _ACTIONSTATE.INVALID;
            return GetActionState(data.afterTypeArray[0].ToString());
        }

        return _ACTIONSTATE.INVALID;
    }

    /// <summary>
    /// UnityEngine.Random.Range with int arguments excludes the maximum, so with 3 entries the
    /// index is 0, 1 or 2. The entry is returned raw, not lowercased.
    /// </summary>
    public static string GetActionAfterState(string name)
    {
        string afterState = string.Empty;
        for (int i = 0; i < actionDataList.Count; i++)
        {
            ActionData data = (ActionData)actionDataList[i];
            if (data.actionName != name)
                continue;
            if (data.afterTypeArray.Count == 0)
                return afterState;
            return data.afterTypeArray[UnityEngine.Random.Range(0, data.afterTypeArray.Count)].ToString();
        }

        return afterState;
    }

    /// <summary>
    /// Unknown animation names default to true.
    /// </summary>
    public static bool IsAnimNeedLookAt(string anim)
    {
        for (int i = 0; i < actionDataList.Count; i++)
        {
            ActionData data = (ActionData)actionDataList[i];
            if (data.actionName != anim)
                continue;
            return data.IsNeedLookat;
        }
        return true;
    }
    /// <summary>
    /// 获取动作状态
    /// </summary>
    public static string GetActionStateByAnimName(string animName)
    {
        foreach (ActionData data in ActionConfig.actionDataList)
        {
            if (data.actionName == animName)
            {
                return data.actionState;
            }
        }

        return string.Empty;
    }
}
