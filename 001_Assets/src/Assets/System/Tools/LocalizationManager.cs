/*
 * Reads the display language once from a native plugin when the class is first used, then derives
 * everything else from that single value. That value decides which font text assets and textures
 * load from Resources, which colors font-based text gets, how dates are formatted, and which
 * per-language column or key name each table lookup uses. Static state is built in a fixed order:
 * LanguageSign, then LaguageSignText, then the static constructor loads the fonts. Every getter
 * below reads LanguageSign when it is called. The last part hides buttons or moves objects aside
 * according to the build's game version and per-version lists of object names.
 */
using System;
using System.Globalization;
using UnityEngine;


/// <summary>
/// 多语言整理..................
/// </summary>
[ExecuteInEditMode]
public class LocalizationManager
{
    /// <summary>
    /// The plugin's number is mapped to these members by position (English 0, SimplifiedChinese 1
    /// through Other_Language 7), so reordering them changes which language a given number means.
    /// The aliases Cn, Chinese and CHINESE share value 1 and Tw shares value 2, so in every switch
    /// below they take the SimplifiedChinese or TraditionalChinese case.
    /// </summary>
    public enum LanguageType
    {
        English,            // 英文
        SimplifiedChinese,  // 简体
        TraditionalChinese, // 繁体
        Korean,             // 韩文
        Japanese,           // 日文
        Vietnamese,         // 越南
        Thai,               // 泰国
        Other_Language,     // 其他语言
        Cn = SimplifiedChinese,
        Chinese = SimplifiedChinese,
        CHINESE = SimplifiedChinese,
        Tw = TraditionalChinese,
    }

    /// <summary>
    /// Static field initializers run in source order before the static constructor body, so
    /// LanguageSign is already set when LaguageSignText is computed and when LoadFont runs. Moving
    /// this line below either of them would make them read the default value 0, which is English.
    /// </summary>
    public static LanguageType LanguageSign = IdentifyLanguageVersion();
    /// <summary>
    ///获取当前本地化版本字符 
    /// </summary>
    public static string LaguageSignText = GetLanguageTypeText();

    // 资源文件路径
    static string FontPath = "FontTexture/";
    // 资源文件夹前缀
    static string NormalFontName = "BRLNSDB";
    /// <summary>
    /// Both prefixes serve two purposes: they are substring tests in GetFont, GetFontTexture and
    /// SpecialVersionFontColor, and they are the leading part of the resource names built in the
    /// Get*Name methods.
    /// </summary>
    static string ArtFontName = "Label";
    // 颜色
    static Color RedBrownColor = new Color(0.4745098f, 0.20784314f, 0.09411765f);
    /// <summary>
    /// normal类型文本  字库
    /// </summary>
    public static TextAsset NormalFont;
    /// <summary>
    /// normal类型文本 图片
    /// </summary>
    public static Texture NormalFontTexture;

    /// <summary>
    /// 美术文字字库
    /// </summary>
    public static TextAsset ArtFont;
    /// <summary>
    /// 美术文字图片
    /// </summary>
    public static Texture ArtFontTexture;

	/// <summary>
	/// Runs once, after all static field initializers, so LoadFont sees the final LanguageSign.
	/// </summary>
	static LocalizationManager()
	{
        LoadFont();
	}

    /// <summary>
    /// Calling this again returns the plugin's current value but does not update LanguageSign,
    /// LaguageSignText or the loaded fonts.
    /// </summary>
    public static LanguageType IdentifyLanguageVersion()
    {
        LanguageType code = GetLanguageTypeFromNativeCode();


        return code;
    }

    /// <summary>
    /// 获取当前使用的语言信息
    /// </summary>
    /// <returns>code</returns>
    static LanguageType GetLanguageTypeFromNativeCode()
    {
        LanguageType code = LanguageType.SimplifiedChinese;

        // The plugin's return value is cast straight to the enum. A number outside 0 to 7 still
        // becomes an enum value, and it falls to the default branch of every switch, which is the
        // English-side result.
        code = (LocalizationManager.LanguageType)CalneTia.PluginUtils.GetLanguageType();

        return code;
    }

    /// <summary> 
    /// 当前语言版本标志  
    /// </summary>  
    public static string GetLanguageTypeText()
    {
        // Traced: Korean gives "KR". Thai, Vietnamese, English, Other_Language and any unknown
        // value all give "EN", and the Cn or Tw aliases give "CN" or "TW".
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CN";
            case LanguageType.TraditionalChinese: return "TW";
            case LanguageType.Japanese: return "JP";
            case LanguageType.Korean: return "KR";
            case LanguageType.Thai: return "EN";
            case LanguageType.Vietnamese: return "EN";
            default: return "EN";

        }
    }

	// 根据原始字库名称获取现在的字库的文本信息
    public static TextAsset GetFont(string orginalfont)
    {
        
		// The normal prefix is tested first, so a name containing both prefixes gets NormalFont. A
		// name containing neither also gets NormalFont. A null name throws at Contains.
		if(orginalfont.Contains(NormalFontName))
		{
			return NormalFont;
		}
		else if(orginalfont.Contains(ArtFontName))
		{
			return ArtFont;
		}else{
			return NormalFont;
		}
    }
    // 获取字库对应的txt贴图信息
    public static Texture GetFontTexture(Material material)
    {
        // Matches by substring of the material's name, in the same order as GetFont. The returned
        // texture is not assigned to the material here, so the caller has to apply it.
        if (material.name.Contains(NormalFontName))
        {
            // The material's current texture is unloaded only when its name differs from the
            // loaded one. A material already showing the loaded texture keeps it instead of having
            // it unloaded. A material with no main texture skips the unload.
            if (material.mainTexture != null && material.mainTexture.name != NormalFontTexture.name)
            {
                Resources.UnloadAsset(material.mainTexture);
            }
            return NormalFontTexture;
        }
        else if (material.name.Contains(ArtFontName))
        {
            // Same rule as the normal branch, checked against the art texture's name.
            if (material.mainTexture != null && material.mainTexture.name != ArtFontTexture.name)
            {
                Resources.UnloadAsset(material.mainTexture);
            }
            return ArtFontTexture;
        }else{
			return NormalFontTexture;
		}
    }

    /// <summary>
    /// Sets the text color from the font name and the language. A name matching neither prefix
    /// leaves the color unchanged.
    /// </summary>
    public static void SpecialVersionFontColor(SpriteText txt, string fontname)
    {
        // 颜色特殊处理
        if (fontname.Contains(NormalFontName))
        {
            txt.Color = Color.black;
        }

        // This test runs after the normal one, so a name containing both prefixes ends with the
        // art color. Korean and Japanese get the red-brown RedBrownColor, and every other language
        // gets white.
        if (fontname.Contains(ArtFontName))
        {
            if (LanguageSign == LanguageType.Korean || LanguageSign == LanguageType.Japanese)
            {
                txt.Color = RedBrownColor;
                return;
            }
            else
            {
                txt.Color = Color.white;
                return;
            }
        }
    }



    /// <summary>
    /// Each asset is loaded from Resources under FontPath plus a language-specific name, for
    /// example "FontTexture/" + "BRLNSDB" + "KRFont" for the Korean normal font. With "as", a
    /// missing asset or one of another type leaves the field null.
    /// </summary>
    static void LoadFont()
    {
        NormalFont = Resources.Load(FontPath + GetNormalFontName()) as TextAsset;
        NormalFontTexture = Resources.Load(FontPath + GetNormalPicName()) as Texture;

        ArtFont = Resources.Load(FontPath + GetArtFontName()) as TextAsset;
        ArtFontTexture = Resources.Load(FontPath + GetArtPicName()) as Texture;
    }


    /// <summary>
    /// Only Japanese and Korean have their own normal font. Both Chinese variants, Thai, Vietnamese
    /// and the default all share the "CNFont" file.
    /// </summary>
    static string GetNormalFontName()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return NormalFontName + "CNFont";
            case LanguageType.TraditionalChinese: return NormalFontName + "CNFont";
            case LanguageType.Japanese: return NormalFontName + "JPFont";
            case LanguageType.Korean: return NormalFontName + "KRFont";
            case LanguageType.Thai: return NormalFontName + "CNFont";
            case LanguageType.Vietnamese: return NormalFontName + "CNFont";
            default: return NormalFontName + "CNFont";
        }
    }

    /// <summary>
    /// Traditional Chinese gets its own "TWFont" art file. Thai, Vietnamese and the default reuse
    /// the simplified "CNFont" art file.
    /// </summary>
    static string GetArtFontName()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return ArtFontName + "CNFont";
            case LanguageType.TraditionalChinese: return ArtFontName + "TWFont";
            case LanguageType.Japanese: return NormalFontName + "JPFont";
            case LanguageType.Korean: return NormalFontName + "KRFont";
            case LanguageType.Thai: return ArtFontName + "CNFont";
            case LanguageType.Vietnamese: return ArtFontName + "CNFont";
            default: return ArtFontName + "CNFont";
        }
    }

    /// <summary>
    /// Mirrors GetNormalFontName, so each normal font file is paired with the "Pic" texture of the
    /// same language tag.
    /// </summary>
    static string GetNormalPicName()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return NormalFontName + "CNPic";
            case LanguageType.TraditionalChinese: return NormalFontName + "CNPic";
            case LanguageType.Japanese: return NormalFontName + "JPPic";
            case LanguageType.Korean: return NormalFontName + "KRPic";
            case LanguageType.Thai: return NormalFontName + "CNPic";
            case LanguageType.Vietnamese: return NormalFontName + "CNPic";
            default: return NormalFontName + "CNPic";
        }
    }

    /// <summary>
    /// Thai, Vietnamese and the default use an "ENPic" art texture, while their art font file uses
    /// the "CNFont" tag.
    /// </summary>
    static string GetArtPicName()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return ArtFontName + "CNPic";
            case LanguageType.TraditionalChinese: return ArtFontName + "TWPic";
            case LanguageType.Japanese: return NormalFontName + "JPPic"; ;
            case LanguageType.Korean: return NormalFontName + "KRPic" ;
            case LanguageType.Thai: return ArtFontName + "ENPic";
            case LanguageType.Vietnamese: return ArtFontName + "ENPic";
            default: return ArtFontName + "ENPic";
        }
    }

    /// <summary>
    /// The true argument is useUserOverride, so when this culture matches the system's current
    /// culture, the user's own system settings for it are used in formatting.
    /// </summary>
    static IFormatProvider GetCultureInfo(string culture)
    {
        return new CultureInfo(culture, true);
    }

    // 根据不同的国家专用的时间标准格式化时间信息
    public static string TransDate(string date, TransFormatType type = TransFormatType.Event)
    {
        DateTime tDate;
        // TryParse reads the string with the current thread culture. Unparsable or null input, or
        // a language that takes neither branch, ends with string.Empty.
        if (DateTime.TryParse(date, out tDate))
        {
            // Every language other than the two Chinese ones is formatted with en-US. Traced: day
            // 5 of month 3 prints as "5-Mar." here, and as "3月5日" with zh-CN below.
            if (LanguageSign != LanguageType.SimplifiedChinese && LanguageSign != LanguageType.TraditionalChinese)
            {
                return string.Format(GetCultureInfo("en-US"), GetEnTransFormat(type), (object)tDate);
            }
            else if (LanguageSign == LanguageType.SimplifiedChinese || LanguageSign == LanguageType.TraditionalChinese)
            {
                return string.Format(GetCultureInfo("zh-CN"), GetTransFormat(type), (object)tDate);
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// 获取当前在中国时间格式格式化的时间
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static string GetTransFormat(TransFormatType type)
    {
        // "M" is the standard month-day pattern, whose exact shape comes from the culture passed
        // in TransDate.
        if (type == TransFormatType.Event)
        {
            return "{0:M}";
        }

        return "{0:M}";
    }

    static string GetEnTransFormat(TransFormatType type)
    {
        if (type == TransFormatType.Event)
        {
            // Custom pattern: day without padding, a hyphen, the culture's abbreviated month name,
            // then a literal period.
            return "{0:d-MMM.}";
        }
        return "{0:d-MMM.}";
    }

    // 根据当前语种选择对应的translate文件里的信息作为配表文件
    public static string GetLanguageInfoVal()
    {

        // Like the getters that follow, this returns the name of the per-language column or key
        // that callers read from a table. Thai, Vietnamese and the default all share the English
        // entry.
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CnText";
            case LanguageType.TraditionalChinese: return "TWText";
            case LanguageType.Japanese: return "JPText";
            case LanguageType.Korean: return "KRText";
            case LanguageType.Thai: return "EnText";
            case LanguageType.Vietnamese: return "EnText";
            default: return "EnText";
        }
    }


    // 商品列表
    public static string GetGoodsName()
    {
        // Simplified Chinese reads the "Describe" column, while the other languages read their own
        // "name" columns.
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Describe";
            case LanguageType.TraditionalChinese: return "TWname";
            case LanguageType.Japanese: return "JPname";
            case LanguageType.Korean: return "KRname";
            case LanguageType.Thai: return "ENname";
            case LanguageType.Vietnamese: return "ENname";
            default: return "ENname";
        }
    }
    // 商品列表说明
    public static string GetGoodsDescribe(bool iscollect = false)
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese:
                {
                    // The iscollect flag only matters for Simplified Chinese. Every other language
                    // returns the same key whatever the flag is.
                    if (iscollect)
                    {
                        // 在合集商城里使用此说明文本
                        return "TheWay";
                    }

                    return "CNdescribe";
                }
            case LanguageType.TraditionalChinese: return "TWdescrib";
            case LanguageType.Japanese: return "JPdescrib";
            case LanguageType.Korean: return "KRdescrib";
            case LanguageType.Thai: return "ENdescrib";
            case LanguageType.Vietnamese: return "ENdescrib";
            default: return "ENdescrib";
        }
    }
    // 任务列表 顶部
    public static string GetTaskName()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "TaskName";
            case LanguageType.TraditionalChinese: return "TWTaskName";
            case LanguageType.Japanese: return "JPTaskName";
            case LanguageType.Korean: return "KRTaskName";
            case LanguageType.Thai: return "ENTaskName";
            case LanguageType.Vietnamese: return "ENTaskName";
            default: return "ENTaskName";
        }
    }


    // 任务列表 内容
    public static string GetTaskDesc()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "TaskDesc";
            case LanguageType.TraditionalChinese: return "TWTaskDesc";
            case LanguageType.Japanese: return "JPTaskDesc";
            case LanguageType.Korean: return "KRTaskDesc";
            case LanguageType.Thai: return "ENTaskDesc";
            case LanguageType.Vietnamese: return "ENTaskDesc";
            default: return "ENTaskDesc";
        }
    }

    // 任务列表va 条件
    public static string GetTaskCondDesc()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CondDesc";
            case LanguageType.TraditionalChinese: return "TWCondDesc";
            case LanguageType.Japanese: return "JPCondDesc";
            case LanguageType.Korean: return "KRCondDesc";
            case LanguageType.Thai: return "ENCondDesc";
            case LanguageType.Vietnamese: return "ENCondDesc";
            default: return "ENCondDesc";
        }
    }

    /// <summary>
    /// The key is picked per language, with Thai, Vietnamese and the default sharing the lowercase
    /// "en" form.
    /// </summary>
    public static string GetSwingDogMayget()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "MayGet";
            case LanguageType.TraditionalChinese: return "TWMayGet";
            case LanguageType.Japanese: return "JPMayGet";
            case LanguageType.Korean: return "KRMayGet";
            case LanguageType.Thai: return "enMayGet";
            case LanguageType.Vietnamese: return " enMayGet";
            default: return "enMayGet";
        }
    }

    public static string GetTitleDesc()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "chTitile";
            case LanguageType.TraditionalChinese: return "TWTitle";
            case LanguageType.Japanese: return "JPTitle";
            case LanguageType.Korean: return "KRTitle";
            case LanguageType.Thai: return "enTitile";
            case LanguageType.Vietnamese: return "enTitile";
            default: return "enTitile";
        }
    }
    // 成长列表配置
    public static string GetGrowInfoDescribe()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "describe";
            case LanguageType.TraditionalChinese: return "TWdescribe";
            case LanguageType.Japanese: return "JPdescribe";
            case LanguageType.Korean: return "KRdescribe";
            case LanguageType.Thai: return "endescribe";
            case LanguageType.Vietnamese: return "endescribe";
            default: return "endescribe";
        }
    }

    // 公园信息
    public static string GetParkInfoConfig()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Describe";
            case LanguageType.TraditionalChinese: return "TWdescribe";
            case LanguageType.Japanese: return "JPdescribe";
            case LanguageType.Korean: return "KRdescribe";
            case LanguageType.Thai: return "ENDescribe";
            case LanguageType.Vietnamese: return "ENDescribe";
            default: return "ENDescribe";
        }
    }

    // LbsAddr 洲
    public static string GetLbsAddrContaint()
    {
        // Both Chinese variants share the plain "Continent" key. The other LbsAddr getters give
        // Traditional Chinese a separate key.
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Continent";
            case LanguageType.TraditionalChinese: return "Continent";
            case LanguageType.Japanese: return "JPContinent";
            case LanguageType.Korean: return "KRContinent";
            case LanguageType.Thai: return "ENContinent";
            case LanguageType.Vietnamese: return "ENContinent";
            default: return "ENContinent";
        }
    }

    // LbsAddr 国家
    public static string GetLbsAddrCountry()
    {
        // Korean maps to the English country key, unlike the neighbouring city getter, which has a
        // Korean key.
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Country";
            case LanguageType.TraditionalChinese: return "TWCountry";
            case LanguageType.Japanese: return "JPCountry";
            case LanguageType.Korean: return "ENCountry";
            case LanguageType.Thai: return "ENCountry";
            case LanguageType.Vietnamese: return "ENCountry";
            default: return "ENCountry";
        }
    }

    // LbsAddr 城市
    public static string GetLbsAddrCity()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "City";
            case LanguageType.TraditionalChinese: return "TWCity";
            case LanguageType.Japanese: return "JPCity";
            case LanguageType.Korean: return "KRCity";
            case LanguageType.Thai: return "ENCity";
            case LanguageType.Vietnamese: return "ENCity";
            default: return "ENCity";
        }
    }

    // 多汪具页面 配置 dogINfo 内容
    public static string GetDogInfoName()
    {
        // Simplified Chinese reads "Describe", and Thai, Vietnamese and the default read
        // "Endescribe", while the other languages read "name" columns.
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Describe";
            case LanguageType.TraditionalChinese: return "TWname";
            case LanguageType.Japanese: return "JPname";
            case LanguageType.Korean: return "KRname";
            case LanguageType.Thai: return "Endescribe";
            case LanguageType.Vietnamese: return "Endescribe";
            default: return "Endescribe";
        }
    }
    // 面具页面 配置 dogINfo 内容
    public static string GetDogInfoDescribe()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CNintroduce";
            case LanguageType.TraditionalChinese: return "TWdescrib";
            case LanguageType.Japanese: return "JPdescrib";
            case LanguageType.Korean: return "KRdescrib";
            case LanguageType.Thai: return "Enintroduce";
            case LanguageType.Vietnamese: return "Enintroduce";
            default: return "Enintroduce";
        }
    }

    // 游戏攻略
    public static string GetGameStrategy()
    {
        // Keys use an underscore form, with "CH" as the Simplified Chinese tag rather than "CN".
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CH_Context";
            case LanguageType.TraditionalChinese: return "TW_Context";
            case LanguageType.Japanese: return "JP_Context";
            case LanguageType.Korean: return "KR_Context";
            case LanguageType.Thai: return "EN_Context";
            case LanguageType.Vietnamese: return "EN_Context";
            default: return "EN_Context";
        }
    }


    public static string GetMotionInfo()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Describe";
            case LanguageType.TraditionalChinese: return "TWDescribe";
            case LanguageType.Japanese: return "JPDescribe";
            case LanguageType.Korean: return "KRDescribe";
            case LanguageType.Thai: return "ENDescribe";
            case LanguageType.Vietnamese: return "ENDescribe";
            default: return "ENDescribe";
        }
    }


    public static string GetChactraterName()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CharacterName";
            case LanguageType.TraditionalChinese: return "TWCharacterName";
            case LanguageType.Japanese: return "JPCharacterName";
            case LanguageType.Korean: return "KRCharacterName";
            case LanguageType.Thai: return "enCharacterName";
            case LanguageType.Vietnamese: return "enCharacterName";
            default: return "enCharacterName";
        }
    }

    public static string GetChactraterInfo()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Describe";
            case LanguageType.TraditionalChinese: return "TWDescribe";
            case LanguageType.Japanese: return "JPDescribe";
            case LanguageType.Korean: return "KRDescribe";
            case LanguageType.Thai: return "enDescribe";
            case LanguageType.Vietnamese: return "enDescribe";
            default: return "enDescribe";
        }
    }

    public static string GetGatherInfo()
    {
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "Describe";
            case LanguageType.TraditionalChinese: return "TWdescribe";
            case LanguageType.Japanese: return "JPdescribe";
            case LanguageType.Korean: return "KRdescribe";
            case LanguageType.Thai: return "ENdescribe";
            case LanguageType.Vietnamese: return "ENdescribe";
            default: return "ENdescribe";
        }
    }

    /// <summary>
    /// 获取教程界面左下角说明文本
    /// </summary>
    static public string GetTutorialInfo()
    {
        // The case order differs from the other switches but has no effect, since each enum value
        // matches exactly one case.
        switch (LanguageSign)
        {
            case LanguageType.TraditionalChinese: return "LoaderWord_TW";
            case LanguageType.Japanese: return "LoaderWord_JP";
            case LanguageType.Korean: return "LoaderWord_KR";
            case LanguageType.Thai: return "LoaderWord_EN";
            case LanguageType.Vietnamese: return "LoaderWord_EN";
            case LanguageType.SimplifiedChinese: return "LoaderWord_CN";
            default: return "LoaderWord_EN";
        }
    }

    /// <summary>
    /// 获取用户协议和用户隐私政策的文本字段
    /// </summary>
    static public string GetAgreementInfo()
    {
        // Japanese shares the English agreement key. Korean and Traditional Chinese each have
        // their own.
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CN_Agreement";
            case LanguageType.TraditionalChinese: return "TW_Agreement";
            case LanguageType.Japanese: return "EN_Agreement";
            case LanguageType.Korean: return "KR_Agreement";
            case LanguageType.Thai: return "EN_Agreement";
            case LanguageType.Vietnamese: return "EN_Agreement";
            default: return "EN_Agreement";
        }
    }

    /// <summary>
    /// 发送给服务器的语言版本标志
    /// </summary>
    static public string GetServerLanguageInfo()
    {
        // This is recomputed from LanguageSign on each call rather than returning the cached
        // LaguageSignText, though both come from the same switch.
        return GetLanguageTypeText();
    }

    /// <summary>
    /// 聊天频道的标志
    /// </summary>
    /// <returns></returns>
    static public string ChatChannelSign()
    {
        // Unlike GetLanguageTypeText, both Chinese variants share the "CN" channel, so Traditional
        // Chinese users land in the same channel as Simplified Chinese users.
        switch (LanguageSign)
        {
            case LanguageType.SimplifiedChinese: return "CN";
            case LanguageType.TraditionalChinese: return "CN";
            case LanguageType.Japanese: return "JP";
            case LanguageType.Korean: return "KR";
            case LanguageType.Thai: return "EN";
            case LanguageType.Vietnamese: return "EN";
            default: return "EN";
        }
    }


    /// <summary>
    /// 给当前的按钮设置游戏不同版本间功能不同步开放问题
    /// </summary>
    /// <param name="btn"></param>
    static public void SetVersionFunctionControl(UIButton btn)
    {
        // Starts as allowed, so a game version other than the three checked below leaves the
        // button shown. GameVersion holds one value, so at most one of the ifs replaces the flag.
        bool IsOpenFunction = true;

        // 根据不同版本设置不同的情况
        if (DogsGameDefines.GameVersion == EGameVersion.Kakao)
        {
            IsOpenFunction = KakaoVersionFunctionControl(btn.name);
        }
        if (DogsGameDefines.GameVersion == EGameVersion.TraditionChinese)
        {
            IsOpenFunction = TWVersionFunctionControl(btn.name);
        }
        if (DogsGameDefines.GameVersion == EGameVersion.Original)
        {
            IsOpenFunction = OriginalVersionFunctionControl(btn.name);
        }
        // Always called, passing false when the button's name is allowed for this version.
        btn.Hide(!IsOpenFunction);
    }

    /// <summary>
    /// 给当前的Object设置游戏不同版本间功能不同步开放问题
    /// </summary>
    /// <param name="obj"></param>
    static public void SetVersionFunctionControl(GameObject obj)
    {
        // Same version selection as the button overload, but here the object name is what the
        // lists are matched against.
        bool IsOpenFunction = true;

        // 根据不同版本设置不同的情况
        if (DogsGameDefines.GameVersion == EGameVersion.Kakao)
        {
            IsOpenFunction = KakaoVersionFunctionControl(obj.name);
        }
        if (DogsGameDefines.GameVersion == EGameVersion.TraditionChinese)
        {
            IsOpenFunction = TWVersionFunctionControl(obj.name);
        }
        if (DogsGameDefines.GameVersion == EGameVersion.Original)
        {
            IsOpenFunction = OriginalVersionFunctionControl(obj.name);
        }

        if (!IsOpenFunction)
        {
            // Disallowed objects are not deactivated. Their local position becomes x 0, y 0, z
            // -1000, and nothing here moves them back if a later call allows them.
            obj.transform.localPosition = new Vector3(0, 0, -1000);
        }
    }


    /// <summary>
    /// Names are matched exactly and case-sensitively. The "(Clone)" entries match objects that
    /// Unity instantiated at runtime, because Unity appends that suffix to the copy's name.
    /// </summary>
    static bool KakaoVersionFunctionControl(string name)
    {
        switch (name)
        {
            case "GameStartRightBtn":
            case "LoginWithFacebook":
            case "HelpBtn":
            case "SettingChangePWBtn":
            case "TieAccountBtn":
            case "Label_Tapjoy":
            case "InviteFriendsByFacebook":
            case "InviteFriendsByWeChat":
            case "InviteSendMsgBt":
            case "InviteSendWBBt":
            case "FacebookShare(Clone)":
            case "SinaShare(Clone)":
            case "WeChatShare(Clone)":
            case "RegisterBtn":
                // Any listed name is hidden for this version, and every name not listed is
                // allowed.
                return false;
        }

        return true;
    }

    /// <summary>
    /// This list also hides entries that the other versions keep, such as the privacy agreement and
    /// the main start button. Note that "inviteFriendByKakao" starts with a lowercase letter, so
    /// its case must match the object name exactly.
    /// </summary>
    static bool TWVersionFunctionControl(string name)
    {
        switch (name)
        {
            case "PrivacyAgreementBtn":
            case "GameStartRightBtn":
            case "GameStartBtn":
            case "HelpBtn":
            case "SettingChangePWBtn":
            case "TieAccountBtn":
            case "Label_Tapjoy":
            case "ChnDiamond_Btn":
            case "inviteFriendByKakao":
            case "InviteFriendsByWeChat":
            case "InviteSendMsgBt":
            case "InviteSendWBBt":
            case "KaKaoShare(Clone)":
            case "SinaShare(Clone)":
            case "WeChatShare(Clone)":
            case "RegisterBtn":
                return false;
        }

        return true;
    }

    /// <summary>
    /// Only a few names are hidden unconditionally here. The share and invite entries below depend
    /// on the current language.
    /// </summary>
    static bool OriginalVersionFunctionControl(string name)
    {
        switch (name)
        {
            case "PrivacyAgreementBtn":
            case "LoginWithFacebook":
            case "inviteFriendByKakao":
            case "KaKaoShare(Clone)":
                return false;
            case "RegisterBtn":
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    return true;
                }
                return true;
            // Both of these entries are hidden only when the language is Simplified Chinese, and
            // are allowed for every other language.
            case "FacebookShare(Clone)": if (LanguageSign == LanguageType.SimplifiedChinese) { return false; } return true;
            case "InviteFriendsByFacebook": if (LanguageSign == LanguageType.SimplifiedChinese) { return false; } return true;
        }

        // Any name not handled above is allowed in this version.
        return true;
    }
}
