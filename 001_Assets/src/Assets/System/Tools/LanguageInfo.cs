/*
 * Overrides string fields of DogsGameDefines with localized text read once from an XML resource.
 * Each child element named Data gives a field name in its Info attribute and the text in an
 * attribute whose name comes from LocalizationManager.GetLanguageInfoVal, so the current language
 * picks which attribute is read.
 */
using UnityEngine;
using System.Xml;
using System.Reflection;

/// <summary>  
/// 读取游戏定义的类  
/// </summary>
public class LanguageInfo
{
    public static bool islanguageload = false;
    private static bool isload = false;
	// <summary> 
    /// 读取xml中的定义覆盖当前类 中的string字段  
    /// </summary>  
    /// <param name="xmlfile">读取的XML文件名</param>  
    public static void LoadFromXml(string xmlfile)
    {
		// This guard means only the first call does any work, and later calls return even if they
		// pass a different file name.
		if (isload) {
			return;
		}
		isload = true;
        islanguageload = true;

        if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.SimplifiedChinese)
        {
            DogsGameDefines.Attribute_IS_CHN_Version = 1;
        }
        else
        {
            DogsGameDefines.Attribute_IS_CHN_Version = -1;
        }

        TextAsset txt = (TextAsset)UnityEngine.Resources.Load(xmlfile);
        string xmlinfo = txt.text;
        // 创建解析XML的类  
        XmlDocument xml = new XmlDocument();
        // 加载语言内容  
        xml.LoadXml(xmlinfo);
        XmlNode xn = xml.DocumentElement;
        // 读取系统对应的字段类型  
        System.Type type = typeof(DogsGameDefines);
        System.Object oj = type.Name;
        foreach (XmlNode x in xn.ChildNodes)
        {
            if (x.Name == "Data")
            {
                // Names with no matching field are skipped.
                FieldInfo info = type.GetField(x.Attributes.GetNamedItem("Info").Value);
                if (info == null) continue;
                string val = x.Attributes.GetNamedItem(LocalizationManager.GetLanguageInfoVal()).Value;
                // 处理换行符  
                if (val.Contains("\\n"))
                {
                    val = val.Replace("\\n", "\n");
                }
                info.SetValue(oj, val);
            }
        }
    }
}
