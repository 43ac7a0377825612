/*
 * Loads a table of transition animations between pairs of states from an XML text asset and
 * answers lookups by source and target state. LoadConfig reads the asset through HelperTool, walks
 * every child of the AnimationsBetweenStates root and hands each one to LoadAnim. LoadAnim stores
 * one AnimBetweenStates under mAnims[source][target]. GetAnimBetweenState reads that nested table,
 * so it returns null until LoadConfig has run.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public  static  class StateBetweenConfig
{
	/// <summary>
	/// Outer key is the sourceState attribute and inner key is the targetState attribute.
	/// </summary>
	private  static  Dictionary<string, Dictionary<string, AnimBetweenStates>> mAnims = new Dictionary<string, Dictionary<string, AnimBetweenStates>>();

	public  static  void  LoadAnim (XmlElement  element)
	{
		AnimBetweenStates anim = new AnimBetweenStates ();
		string sstate = element.GetAttribute ("sourceState");
		string dstate = element.GetAttribute ("targetState");

		XmlNodeList anim_nodelist = element.ChildNodes;
		// If a transition has several animation children, each one overwrites the same fields, so
		// the last one wins. With none, the object keeps its default values.
		for (int i = 0; i< anim_nodelist.Count; ++i) {
			// Every child must be an element, or this cast throws InvalidCastException.
			XmlElement anim_element = ( XmlElement )anim_nodelist[ i];
			
			if ( anim_element.Name == "animation" ) {
				//播放动画
				anim.Name = anim_element.GetAttribute ("name");
				// A missing attribute comes back as an empty string, so these Parse calls throw
				// FormatException.
				anim.LoopTime = int.Parse (anim_element.GetAttribute ("looptime"));
				anim.Displace = bool.Parse(anim_element.GetAttribute("displace")) ;
				anim.FDisplace = bool.Parse(anim_element.GetAttribute("fdisplace")) ;
			}
		}
		if (!mAnims.ContainsKey (sstate)) {
			mAnims.Add (sstate, new Dictionary<string, AnimBetweenStates>());
		}
		
		// The first entry for a source/target pair is kept, and later duplicates are silently
		// ignored rather than throwing.
		if (!mAnims [sstate].ContainsKey (dstate)) {
			mAnims [sstate].Add (dstate, anim);
		} 
	}

	public static void LoadConfig ( string configFile )
	{
		string textStr = HelperTool.LoadTextAsset ( configFile );
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(textStr);
		
		XmlNode superElement = doc.SelectSingleNode("AnimationsBetweenStates");
		XmlElement sup = (XmlElement)superElement;
		XmlNodeList nodelist = sup.ChildNodes;//state片段！！！！
		for (int i = 0; i<nodelist.Count; i++) {
			XmlElement element = (XmlElement)nodelist[i];
			LoadAnim (element);
		}
	}

	public static AnimBetweenStates GetAnimBetweenState( string source ,string target )
	{
		if(mAnims.ContainsKey(source) && mAnims[source].ContainsKey(target))
			return mAnims[source][target];
		return null;
	}
}
