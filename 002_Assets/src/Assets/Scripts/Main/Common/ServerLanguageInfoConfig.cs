/*
 * Loads server message texts once from XML into a dictionary keyed by numeric message id, keeping
 * only the text whose lang attribute matches the language from LocalizationManager. ParseInfo
 * turns a server string into display text. A plain numeric id is looked up; a '|'-separated string
 * uses its first part as the message id and fills {0}, {1} and so on with the remaining parts.
 * Strings that are not known ids come back unchanged.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;


public static class ServerLanguageInfoConfig
{
    //存储游戏服务器中返回的错误信息
    public class ServerTipInfo
    {
        public int Key;
        public string Value;
    };


    //错误信息列表
    public static Dictionary<int, ServerTipInfo> ServerTip_dictList = new Dictionary<int, ServerTipInfo>();

    /// <summary>
    /// Set before loading, so only the first LoadFromXml call reads any file.
    /// </summary>
    private static bool isload = false;

    //数据加载
    public static void LoadFromXml(string xmlfile)
    {
        if (isload)
        {
            return;
        }
        isload = true;
        string context = HelperTool.LoadTextAsset(xmlfile);
        LoadXmlString(context);
    }


    private static void LoadXmlString(string contex)
    {
        string lan = LocalizationManager.GetServerLanguageInfo();
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(contex);
        // Texts sit two levels below the root: root, then group nodes, then item nodes, and only
        // nodes named item are read.
        XmlNode root = xmlDoc.DocumentElement;

        foreach (XmlNode node in root.ChildNodes)
        {
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (childNode.Name == "item")
                {
                    ServerTipInfo info = new ServerTipInfo();
                    info.Key = int.Parse(childNode.Attributes.GetNamedItem("id").Value);
                    XmlNodeList lists = childNode.ChildNodes;
                    if(lists != null){
                        foreach(XmlNode textNode in lists){
                            // Every child of an item is expected to carry lang and words
                            // attributes; only the child in the active language is kept.
                            if(textNode.Attributes.GetNamedItem("lang").Value == lan){
                                info.Value = textNode.Attributes.GetNamedItem("words").Value;
                                // A second child with the same lang in one item, or a repeated id
                                // anywhere, makes Dictionary.Add throw ArgumentException.
                                ServerTip_dictList.Add(info.Key, info);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Example: "123|5|Bob" looks up message 123 and then replaces "{0}" with "5" and "{1}" with
    /// "Bob". The recursive call on parts[0] never splits again, because it has no '|'. An unknown
    /// first part is returned as is and then used as the template.
    /// </summary>
    public static string ParseInfo(string str)
    {
        Debuger.Log("ParseInfo " + str);
        string[] parts = str.Split('|');
        if (parts.Length > 1)
        {
            StringBuilder strCodeInfo = new StringBuilder(ParseInfo(parts[0]));
            for (int i = 1; i < parts.Length; i++)
            {
            	Debuger.Log(strCodeInfo + "...");
                strCodeInfo.Replace("{" + (i - 1) + "}", parts[i]);
            }
            return strCodeInfo.ToString();
        }


        int itemInt = -1;
        // Non-numeric strings, and numbers with no loaded message, are returned unchanged.
        if (int.TryParse(str, out itemInt)
            && ServerTip_dictList.ContainsKey(itemInt))
        {
            return ServerTip_dictList[itemInt].Value;
        }
        else return str;
    }


    /// <summary>
    /// Whatever the list length, only the first element is translated; an empty list gives an empty
    /// string.
    /// </summary>
    private static string ParseInfo(List<string> s)
    {
        if (s.Count > 2)
        {
            StringBuilder strCodeInfo = new StringBuilder(ParseStr(s[0]));
            return strCodeInfo.ToString();
        }
        else if (s.Count == 2)
        {
            StringBuilder strCodeInfo = new StringBuilder(ParseStr(s[0]));
            return strCodeInfo.ToString();
        }
        else if (s.Count == 1)
        {
            return ParseStr(s[0]);
        }
        else
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// Unlike the public ParseInfo, an unknown or non-numeric id gives an empty string rather than
    /// the input.
    /// </summary>
    private static string ParseStr(string str)
    {
        int itemInt = -1;
        if (int.TryParse(str, out itemInt)
            && ServerTip_dictList.ContainsKey(itemInt))
        {
            return ServerTip_dictList[itemInt].Value;
        }
        else
            return string.Empty;
    }

    //解析 www 响应错误消息
    public static string GetWebErrParseText(string txt)
    {
        if (txt.Contains("201:"))
        {
            return ParseInfo("10014");
        }
        else
        {
            return txt;
        }
    }
    private static void ParseTip(string str)
    {
    }
}
