/// 
/// drag trail behavior node data implementation
///

using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Holds an ordered list of thirst and hunger rules read from XML, each naming an animation.
/// GetCurrentTrailName picks the first rule that the owner's pet currently meets.
/// </summary>
public class TrailInfo
{
    /// <summary>
    /// One rule is a one-letter comparison code and a threshold for Water (thirst) and for Food
    /// (hunger), plus the animation used when both comparisons pass.
    /// </summary>
    public class ConditionInfo
    {
        public int thirtyValue;
        public string thirtyType;
        public int hungry;
        public string hungryType;
        public string animName;
    }

    private List<ConditionInfo> conditionList = new List<ConditionInfo>();

    /// <summary>
    /// Only child elements named "conditon" are read, and they are appended in document order. The
    /// thirst and hungry attributes are a letter code followed by an integer, so "a30" gives type
    /// "a" and value 30. The part after the letter must parse as an int, or loading throws.
    /// </summary>
    public void LoadTrailInfo(XmlElement element)
    {
        XmlNodeList list = element.ChildNodes;
        for (int i = 0; i < list.Count; ++i)
        {
            XmlElement state = list[i] as XmlElement;
            if (state != null && state.Name == "conditon")
            {
                ConditionInfo info = new ConditionInfo();
                info.thirtyValue = int.Parse(state.GetAttribute("thirst").Substring(1));
                info.hungry = int.Parse(state.GetAttribute("hungry").Substring(1));
                info.thirtyType = state.GetAttribute("thirst").Substring(0,1);
                info.hungryType = state.GetAttribute("hungry").Substring(0, 1);
                info.animName = state.GetAttribute("anim");
                conditionList.Add(info);
            }
        }
    }

    /// <summary>
    /// Rules are tried in load order and the first one that passes wins. If no rule passes, or none
    /// were loaded, the name "wave" is returned.
    /// </summary>
    public string GetCurrentTrailName(GameObject owner)
    {
        foreach (ConditionInfo conditionInfo in conditionList)
        {
            if(JudgeCondition(conditionInfo,owner))
            {
                return conditionInfo.animName;
            }
        }
        return "wave";
    }
    public bool JudgeCondition(ConditionInfo info,GameObject owner)
    {
        // The owner must carry AllPetManager, whose dog_id selects the pet's current Water and
        // Food values from GameData.
        AllPetManager newManager = owner.GetComponent<AllPetManager>();

        protocol.PtCntUserDogInfo petInfo = GameData.instance.GetCntDogInfoByDogID(newManager.dog_id);
        int thirtyValue = petInfo.Water;

        bool flag1 = false;
        // The code compares the current value with the stored threshold: a means above it, b
        // below, c equal, d at least, e at most. For example, rule "d50" passes with Water 50 and
        // fails with 49. An unknown letter leaves the flag false, so that rule never matches.
        switch (info.thirtyType)
        {
            case "a":
                if (info.thirtyValue < thirtyValue)
                    flag1 = true;
                break;
            case "b":
                if (info.thirtyValue > thirtyValue)
                    flag1 = true;
                break;
            case "c":
                if (info.thirtyValue == thirtyValue)
                    flag1 = true;
                break;
            case "d":
                if (info.thirtyValue <= thirtyValue)
                    flag1 = true;
                break;
            case "e":
                if (info.thirtyValue >= thirtyValue)
                    flag1 = true;
                break;
        }

        int hungaryValue = petInfo.Food;

        bool flag2 = false;
        // The same letter table is applied to the hunger threshold and Food.
        switch (info.hungryType)
        {
            case "a":
                if (info.hungry < hungaryValue)
                    flag2 = true;
                break;
            case "b":
                if (info.hungry > hungaryValue)
                    flag2 = true;
                break;
            case "c":
                if (info.hungry == hungaryValue)
                    flag2 = true;
                break;
            case "d":
                if (info.hungry <= hungaryValue)
                    flag2 = true;
                break;
            case "e":
                if (info.hungry >= hungaryValue)
                    flag2 = true;
                break;
        }

        if(flag1 && flag2)
            return true;
        return false;
    }

}
