using UnityEngine;
using System.Xml;

/// <summary>
/// 
/// state node implementation in device
/// </summary>
public class Link
{
    private string mName;

    public void LoadXML(XmlElement element)
    {
        mName = element.GetAttribute("StateName");
    }

    public string StateName
    {
        get { return mName; }
    }
}
