/*
 * Loads throwing-toy parameters from the "toys" XML root once into a static list. Each non-comment
 * child becomes a ToyData holding gravity, attraction, mouth offsets, throw angle range, throw
 * forces and their minimums, rotation mode, speed and catch distances. GetToyData finds a toy by
 * its type string. Callers read these values as plain numbers, and nothing here checks their
 * ranges.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class DiscgameToyConfig
{
    public static ArrayList ToyList = new ArrayList();

    static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
            return;
        isload = true;
		
		string contex = HelperTool.LoadTextAsset(configFile);
			
		XmlDocument xmlDoc =new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(contex);
		
		XmlNode node = xmlDoc.SelectSingleNode("toys");

		// Comment nodes are filtered; every other child must be an element or the cast throws.
		if (node.NodeType == XmlNodeType.Comment)
			return ;

		XmlElement xeRoot = (XmlElement)node;
        XmlNodeList nodeList = xeRoot.ChildNodes;
		for(int i=0; i < nodeList.Count; ++i)
		{
			if (nodeList[i].NodeType == XmlNodeType.Comment)
				continue;
			
            ToyData data = new ToyData();
			XmlElement xeItem = (XmlElement)nodeList[i];
            data.type = xeItem.GetAttribute("type");
            // Numeric attributes that are missing or unparseable fall back to the 0 passed to each
            // helper.
            data.gravity = HelperTool.ParseFloat(xeItem.GetAttribute("gravity"), 0f);
            data.attract = HelperTool.ParseFloat(xeItem.GetAttribute("attract"), 0f);
            // The angle is read with ParseInt and then widened to the float field, so it goes
            // through integer parsing rather than float parsing.
            data.openMouthAngle = HelperTool.ParseInt(xeItem.GetAttribute("openMouthAngle"), 0);
            // Both mouth offsets are parsed as Vector3 by HelperTool.ParseVector3, with no
            // fallback argument.
            data.mouthOffsetPosition = HelperTool.ParseVector3(xeItem.GetAttribute("mouthOffsetPosition"));
            data.mouthOffsetAngle = HelperTool.ParseVector3(xeItem.GetAttribute("mouthOffsetAngle"));
            // Min and max are stored as given; nothing checks that throwAngleMin is not above
            // throwAngleMax.
            data.throwAngleMin = HelperTool.ParseFloat(xeItem.GetAttribute("throwAngleMin"), 0f);
            data.throwAngleMax = HelperTool.ParseFloat(xeItem.GetAttribute("throwAngleMax"), 0f);
            data.forceForward = HelperTool.ParseFloat(xeItem.GetAttribute("forceForward"), 0f);
            data.forceUp = HelperTool.ParseFloat(xeItem.GetAttribute("forceUp"), 0f);
            // The mini forces are separate values from forceForward and forceUp and are not
            // derived from them.
            data.miniForceForward = HelperTool.ParseFloat(xeItem.GetAttribute("miniForceForward"), 0f);
            data.miniForceUp = HelperTool.ParseFloat(xeItem.GetAttribute("miniForceUp"), 0f);
            // The attribute is spelled "rotModel" while the field is "rotmodel"; it stays an
            // unparsed string.
            data.rotmodel = xeItem.GetAttribute("rotModel");
            data.speed = HelperTool.ParseFloat(xeItem.GetAttribute("speed"), 0f);
            data.catchJumpDistance = HelperTool.ParseFloat(xeItem.GetAttribute("catchJumpDistance"), 0f);
            data.catchDashDistance = HelperTool.ParseFloat(xeItem.GetAttribute("catchDashDistance"), 0f);
            ToyList.Add(data);
		}
    }

    /// <summary>
    /// Exact match on type, first in load order, or null when no toy has that type.
    /// </summary>
    public static ToyData GetToyData(string type)
	{
        foreach (ToyData data in ToyList)
        {
            if(data.type == type)
                return data;
        }
        return null;
	}

    public class ToyData
    {
        public string type;                     // 类型;
        public float gravity;                   // 重力;
        public float attract;                   // 吸引力;
        public float openMouthAngle;            // 张嘴角度
        public Vector3 mouthOffsetPosition;     // 嘴的偏移;
        public Vector3 mouthOffsetAngle;        // 角色朝向
        public float throwAngleMin;             // 甩出角度最小
        public float throwAngleMax;             // 甩出角度最大
        public float forceForward;              // 甩出去的力量 (Z轴)
        public float forceUp;                   // 甩出去的力量 (Y轴)
        public float miniForceForward;          // 最小水平方向力 (甩不出去时)
        public float miniForceUp;               // 最小垂直方向力 (甩不出去时)
        public string rotmodel;                 // 旋转模式
        public float speed;                     // 玩具移动速度;
        public float catchJumpDistance;         // 跳跃查找距离;
        public float catchDashDistance;         // 冲刺查找距离;
    }; 
}
