/*
 * Reads tutorial step rows from an XML text asset once and groups them into lists keyed by task
 * ID, held in static state shared by every caller. Tutorial_LoadFromXml must run before the
 * lookups, which otherwise find nothing, and later load calls return at once even when they name a
 * different file.
 */
using System;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// 教程配置表: 任务ID -> 教程步骤
/// </summary>
public class TutorialConfig
{
	private static Dictionary<int, List<TUTORIAL_INFO>> TutorialDict = new Dictionary<int, List<TUTORIAL_INFO>>();
	private static bool tutorial_isload = false;

	//每个任务的步骤按表中顺序(TaskStep)排列
	public static void Tutorial_LoadFromXml(string xmlfile)
	{
		if(tutorial_isload)
			return;
		tutorial_isload = true;

		string textstr = HelperTool.LoadTextAsset(xmlfile);
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(textstr);
		XmlNode root = xmlDoc.DocumentElement;

		foreach(XmlNode xn in root.ChildNodes)
		{
			if (xn.Name == "Data")
			{
				TUTORIAL_INFO info = new TUTORIAL_INFO();
				// GetNamedItem gives null for a missing attribute, so the Value access throws, and
				// Convert throws on non-numeric text; every attribute here except the two Check
				// ones must be present and well formed.
				info.TaskID = Convert.ToInt32(xn.Attributes.GetNamedItem("TaskID").Value);
				info.TaskStep = Convert.ToByte(xn.Attributes.GetNamedItem("TaskStep").Value);
				info.Scene = Convert.ToInt32(xn.Attributes.GetNamedItem("Scene").Value);
				info.PrimaryIF = Convert.ToInt32(xn.Attributes.GetNamedItem("PrimaryIF").Value);
				info.SecondaryIF = Convert.ToInt32(xn.Attributes.GetNamedItem("SecondaryIF").Value);
				info.TargetPosi = HelperTool.ParseVector3(xn.Attributes.GetNamedItem("TargetPosi").Value);
				info.TargetEalur = HelperTool.ParseVector3(xn.Attributes.GetNamedItem("TargetEalur").Value);
				info.LoaderType = Convert.ToByte(xn.Attributes.GetNamedItem("LoaderType").Value);
				info.LoaderWord = xn.Attributes.GetNamedItem("LoaderWord").Value;
				info.LoaderWordPosi = HelperTool.ParseVector3(xn.Attributes.GetNamedItem("LoaderWordPosi").Value);
				// Prefixing "0" lets an empty attribute parse as 0; e.g. "" becomes "0", and "25"
				// becomes "025", which is 25.
				info.CheckAttribute = Convert.ToInt32("0" + xn.Attributes.GetNamedItem("CheckAttribute").Value);
				info.CheckPercent = Convert.ToInt32("0" + xn.Attributes.GetNamedItem("CheckPercent").Value);
				if (!TutorialDict.ContainsKey(info.TaskID))
				{
					TutorialDict.Add(info.TaskID, new List<TUTORIAL_INFO>());
				}
				// Rows are appended as they are read, and no sorting takes place.
				TutorialDict[info.TaskID].Add(info);
			}
		}
	}

	public static bool Tutorial_IsExistDictInfo(int taskid)
	{
		return TutorialDict.ContainsKey(taskid);
	}

	public static List<TUTORIAL_INFO> Tutorial_GetDictInfo(int taskid)
	{
		List<TUTORIAL_INFO> info;
		// An unknown task ID returns null, because TryGetValue leaves the out value at its
		// default.
		TutorialDict.TryGetValue(taskid, out info);
		return info;
	}
}
