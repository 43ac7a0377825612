/*
 * Keeps friend-dog actions parsed from an XML text asset and answers random or by-name queries on
 * them. LoadConfig turns each child of the actions root into an Action, and LoadAnimationList adds
 * that action's animation children. GetRandomAction picks among actions that share a friend value.
 * GetActionList returns an action's animations, and GetRelativeAction returns a random reply. With
 * no load-once guard, each LoadConfig call appends to ActionList.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

public static class FriendDogActionConfig
{
	private class Action
	{
		public String actionName;
		public int friendValue;
		public string[] reply;
		public bool isOnlyReply;
		public ArrayList animationList = new ArrayList();
	}
	public class AnimationCell
	{
		public string animationName;
		public int loopTime;
	}
	private static ArrayList ActionList = new ArrayList(); 
	public static void LoadConfig(string configFile)
	{ 
		String data = HelperTool.LoadTextAsset(configFile);
		System.Xml.XmlDocument doc = new XmlDocument();
		doc.LoadXml(data);
	 
		XmlNode root = doc.SelectSingleNode("actions");
		XmlElement rootEle = (XmlElement)root;
		XmlNodeList list = rootEle.ChildNodes;
		for (int i = 0; i < list.Count; ++i)
		{
			XmlElement sub = (XmlElement)list[i];
			Action action = new Action();
			action.actionName = sub.GetAttribute("name"); 
			action.friendValue = int.Parse( sub.GetAttribute("friendvalue")); 
			string reply_str = sub.GetAttribute("reply");
			// A missing or empty reply sets isOnlyReply, but the split still yields one empty
			// string, so GetRelativeAction returns "" for that action.
			if (reply_str == string.Empty || reply_str == null)
				action.isOnlyReply = true;
			char ss=',';
			action.reply = reply_str.Split(ss);
			LoadAnimationList(action.animationList,sub);
			ActionList.Add(action);
		}

	}
	private static void LoadAnimationList(ArrayList animList,XmlElement subElement)
	{
		XmlNodeList list = subElement.ChildNodes;
		for (int i = 0; i < list.Count; ++i)
		{
			XmlElement sub = (XmlElement)list[i];
			String name = sub.Name.ToLower();
			// Tag names are compared in lower case, so Animation and ANIMATION are both read;
			// other elements are skipped.
			if (name == "animation")
			{
				AnimationCell cell = new AnimationCell();
				cell.animationName = sub.GetAttribute("name");
				cell.loopTime = int.Parse(sub.GetAttribute("looptime"));
				animList.Add(cell);
			}
		}
	}
	public static string GetRandomAction(int friendvalue)
	{
		ArrayList actionCellList = new ArrayList();
		int allCount = ActionList.Count;
		for (int i = 0; i < allCount; ++i)
		{	
			Action action = (Action)ActionList[i];
			if (action.friendValue == friendvalue)
			{
				actionCellList.Add(i);
			}
		}
		// The integer Random.Range excludes its upper bound, so three matches give index 0, 1 or
		// 2. At least one action must carry the given friend value.
		int targetIndex = UnityEngine.Random.Range(0,actionCellList.Count);
		int targetListIndex = (int)actionCellList[targetIndex];
		Action targetAction = (Action)ActionList[targetListIndex];
		return targetAction.actionName;
	}
	public static ArrayList GetActionList(string name)
	{
		for (int i = 0; i < ActionList.Count; ++i)
		{
			Action action = (Action)ActionList[i];
			if (action.actionName == name)
			{
				return action.animationList;
			}
		}
		return null;
	}
	public static string GetRelativeAction(string name)
	{
		string act = null;
		// The loop does not stop at a match, so when names repeat the last action decides; null
		// means that no action had the name.
		for (int i = 0; i < ActionList.Count; ++i)
		{
			Action action = (Action)ActionList[i];
			if (action.actionName == name)
			{
				int r_index = UnityEngine.Random.Range(0, action.reply.Length);
				act = action.reply[r_index];
			}
		}

		return act;
	}
}
