/*
 * Static helpers for a game client. They do date and countdown math against the game clock, and
 * they parse '=' and '|' delimited strings into props, award text and furniture interaction lists.
 * They also format broadcast messages with colour prefixes, work out player age and zodiac sign,
 * move experience across levels, measure and filter text, and quicksort ArrayLists with pluggable
 * comparators. Every time helper reads "now" through GetGameTime, which comes from
 * GameTimeManager, not from the system clock. The message formatters share one tokenizing loop
 * that keeps each '|' on its token and then fills '(i)' placeholders. FurniCompareItem and
 * ClothCompareItem are the records that the furniture and clothing comparators sort.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text; 
using System.Text.RegularExpressions;
using System.Collections.Generic;

public static class DataAnalysis
{
    //黄道12宫
    public static Constellations[] SIGN_List = new Constellations[] { new Constellations("", "", 0, 0), 
                                                                      new Constellations("Aqr", "水瓶", 1,20),  
                                                                      new Constellations("Psc", "双鱼", 2,19),
                                                                      new Constellations("Ari", "白羊", 3,21),
                                                                      new Constellations("Tau", "金牛", 4,20), 
                                                                      new Constellations("Gem", "双子", 5,21),
                                                                      new Constellations("Cnc", "巨蟹", 6,22),
                                                                      new Constellations("Leo", "狮子", 7,23),
                                                                      new Constellations("Vir", "处女", 8,23),
                                                                      new Constellations("Lib", "天秤", 9,23),
                                                                      new Constellations("Sco", "天蝎", 10,24),
                                                                      new Constellations("Sgr", "射手", 11,23),
                                                                      new Constellations("Cap", "摩羯", 12,22)};

    /// <summary>
    /// Any value other than English, Chines included, yields "CNY".
    /// </summary>
    public static string GetMoneySign(EnumMoneySign sign)
    {
        string str = string.Empty;
        switch (sign)
        {
            case EnumMoneySign.Chines:
                {

                    str = "CNY";
                }
                break;
            case EnumMoneySign.English:
                {

                    str = "USD";
                }
                break;
            default:
                {

                    str = "CNY";
                }
                break;
        }
        return str;
    }

    /// <summary>
    /// Returns the span from someDate to the coming Monday 00:00, so weeks are treated as Monday to
    /// Sunday. Sunday keeps 0 whole days and any other day gets 7 minus DayOfWeek; the rest of
    /// today is then added.
    /// </summary>
    public static TimeSpan CalRestTimeOfWeek(DateTime someDate)
    {
        int day = (int)someDate.DayOfWeek;//星期天0,星期六6
        if (day != 0)
        {
            day = 7 - day;
        }
        TimeSpan span = new System.TimeSpan(day, 0, 0, 0);
        // AddDays(1).Date is the next midnight, so this adds today's remaining time. For Wednesday
        // 18:00 that is 7-3=4 days plus 6 hours, which lands on Monday 00:00.
        span = span + (someDate.AddDays(1).Date - someDate);
        return span;
    }

    /// <summary>
    /// Shifts DayOfWeek so that Monday is 0 and Sunday (-1) wraps to 6, then subtracts that many
    /// days. The time of day is kept, so Wednesday 15:30 yields Monday 15:30, not midnight.
    /// </summary>
    public static DateTime GetMondayDate(DateTime someDate)
    {
        int day = (int)someDate.DayOfWeek - 1;
        if (day == -1)
            day = 6;
        TimeSpan span = new System.TimeSpan(day, 0, 0, 0);//今天到本周开始时间的时间差  
        return someDate.Subtract(span);     //送回本周开始日期 

    }

    /// <summary>
    /// The single source of "now" for every time helper here. GameTimeManager.instance must exist
    /// before any of them is called.
    /// </summary>
    public static DateTime GetGameTime()
    {

        return GameTimeManager.instance.Local_Time;
    }


    /// <summary>
    /// Positive while EndTime is still ahead of game time and negative after it, with fractions
    /// kept. Any type other than Day, Hour or Min returns seconds.
    /// </summary>
    public static double GetDeltaTime(DateTime EndTime, EnumTimeSpanType type)
    {
        TimeSpan span = EndTime - GetGameTime();
        switch (type)
        {
            case EnumTimeSpanType.Day:
                return span.TotalDays;
            case EnumTimeSpanType.Hour:
                return span.TotalHours;
            case EnumTimeSpanType.Min:
                return span.TotalMinutes;
            default:
                return span.TotalSeconds;

        }

    }

    public static string ComputeBirth(string get_time)
    {
        // Only the value 1 selects the Chinese computation; every other value goes to the English
        // one.
        if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
            return HelperTool.ComputeChineseBirth(get_time);
        else
            return HelperTool.ComputeEnglishBirth(get_time);
    }

    //离线判断天数
    public static bool IsDataEqual(string time)
    {
        // True when the parsed time falls on the same calendar day as game time. TryParse
        // overwrites dataTime even when it fails, leaving DateTime.MinValue, so an unparseable
        // string compares unequal.
        DateTime dataTime = GetGameTime();
        DateTime.TryParse(time, out dataTime);
        if (GetGameTime().Date == dataTime.Date)
            return true;
        return false;
    }

    public static bool IsDateArrive(string time)
    {
        // True only once the game date is strictly after the parsed date, so on the same day it is
        // still false. Unparseable input becomes DateTime.MinValue and therefore returns true.
        DateTime dataTime = GetGameTime();
        DateTime.TryParse(time, out dataTime);

        if (GetGameTime().Date > dataTime.Date)
            return true;
        return false;
    }

    //检测日期
    public static DateTime ConvertDateTime(string birthday)
    {
        // On a parse failure TryParse writes DateTime.MinValue into now, so the caller gets
        // MinValue rather than game time.
        DateTime now = GetGameTime();

        DateTime.TryParse(birthday, out now);
        return now;
    }

    public static bool IsTimeArrive(string EndTime, TimeSpan delta)
    {
        // True once now >= EndTime + delta. A positive delta delays arrival and a negative one
        // brings it forward; with EndTime 12:00 and a delta of 5 minutes, it turns true at 12:05.
        if ((ConvertDateTime(EndTime) - GetGameTime() + delta).TotalSeconds > 0)
        {
            return false;
        }
        return true;
    }

    public static bool IsTimeArrive(string EndTime)
    {
        // Inclusive: the exact end instant already counts as arrived.
        if ((ConvertDateTime(EndTime) - GetGameTime()).TotalSeconds > 0)
        {
            return false;
        }
        return true;
    }

    public static bool IsTimeArrive(DateTime EndTime)
    {
        // Same inclusive rule as the string overload, for a DateTime that is already parsed.
        if ((EndTime - GetGameTime()).TotalSeconds > 0)
        {
            return false;
        }
        return true;
    }

    public static string GetAwrardNote(int awardItemID, int awardnum = 0)
    {
        // A catalogue name longer than one character wins, and awardnum is then ignored. Otherwise
        // IDs 1 and 2 get the diamond or gold word with "X" and the count, and any other ID yields
        // an empty string.
        string GetItemName = GoodsManager.instance.GetItemName(awardItemID);
        if (GetItemName.Length > 1)
            return DogsGameDefines.ExchangeSucess_Info1 + GetItemName + "!"; // "恭喜您获得@" + GetItemName + "!";
        if (awardItemID == 1)
            return DogsGameDefines.ExchangeSucess_Info1 + DogsGameDefines.DiamondWord + "X" + awardnum + "!"; // "恭喜您获得@钻石X" + awardnum + "!";

        if (awardItemID == 2)
            return DogsGameDefines.ExchangeSucess_Info1 + DogsGameDefines.GoldWord + "X" + awardnum + "!"; // "恭喜您获得@金币X" + awardnum + "!";

        return string.Empty;
    }

    public static string GetAwardName(int awardItemID)
    {
        // The catalogue lookup always runs, but IDs 1 and 2 replace its result with the diamond
        // and gold words.
        string Name = GoodsManager.instance.GetItemName(awardItemID);

        if (awardItemID == 1)
            return DogsGameDefines.DiamondWord; // "钻石";
        if (awardItemID == 2)
            return DogsGameDefines.GoldWord; //  "金币";

        return Name;
    }

    public static string GetAwardName(string awardDesc)
    {
        // Expects at least three '|' fields: a gold amount, a diamond amount and an item ID, where
        // "0" skips a field. "500|0|1003" gives the gold word " X 500", then a space, then item
        // 1003's name " X 1". Fewer than three fields returns an empty string.
        string[] Items = awardDesc.Split('|');
        if (Items.Length < 3)
            return string.Empty;
        awardDesc = "";
        if (Items[0] != "0")
            awardDesc += GetAwardName(2) + " X " + Items[0];
        if (Items[1] != "0")
            awardDesc += (awardDesc.Length > 0 ? " " : "") + GetAwardName(1) + " X " + Items[1];

        if (Items[2] != "0")
        {
            awardDesc += (awardDesc.Length > 0 ? " " : "") + GetAwardName(int.Parse(Items[2])) + " X 1";
        }

        return awardDesc;
    }

    public static Dictionary<string, string> ParseInfo_Format2(string[] PraseStrings, char spliter)
    {

        // Takes the first two pieces of each entry split on spliter and ignores any extra pieces.
        // Entries with fewer than two pieces are skipped, and for a repeated key the first one
        // wins: {"a=1","a=2","b"} with '=' gives {a:1}.
        Dictionary<string, string> Pairs = new Dictionary<string, string>();
        for (int j = 0; j < PraseStrings.Length; j++)
        {

            string[] pianru = PraseStrings[j].Split(spliter);
            if (pianru.Length >= 2 && (!Pairs.ContainsKey(pianru[0])))
                Pairs.Add(pianru[0], pianru[1]);
        }
        return Pairs;
    }

    #region Data Analysis

    public static char[] GetMyTextFieldTirmList()
    {
        // Characters to trim from text fields: only newline in the GameStart scene, and newline
        // plus '@' in every other scene.
        char[] myList;
        string sceneName = UnityEngine.Application.loadedLevelName;
        switch (sceneName)
        {
            case "GameStart":
                {
                    myList = new char[] { '\n' };
                }
                break;
            default:
                {
                    myList = new char[] { '\n', '@' };
                }
                break;
        }
        return myList;
    }

    /// <summary>
    /// 1=1=11【属性解析】
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static AddDogsProp DataAnalysis_1(string str)
    {
        // Parses "prop=percent=value"; "1=1=11" gives prop 1, percent 1 and value 11. Fewer than
        // three fields throws IndexOutOfRangeException, and non-numeric fields make
        // Convert.ToInt32 throw FormatException.
        AddDogsProp result = new AddDogsProp();
        string[] temp = str.Split('=');
        result.dog_prop = (protocol.EnumDogProp)Convert.ToInt32(temp[0]);
        result.percent = Convert.ToInt32(temp[1]);
        result.value = Convert.ToInt32(temp[2]);
        return result;
    }

    public static int CounWordCount(string s)
    {
        // Display width: a CJK ideograph counts 2 and any other char counts 1, so "ab狗" is 4.
        int total = 0;
        for (int i = 0; i < s.Length; i++)
        {
            if (CheckIsChinese(s[i]))
            {
                total += 2;
            }
            else
            {
                total += 1;
            }
        }
        return total;
    }

    public static string LimitWordCount(string s, int Mcount, out int count)
    {
        // Cuts at the first char whose width would bring the running total to Mcount or more, so
        // the kept text stays strictly below Mcount and count holds its width. With Mcount 5,
        // "ab狗c" runs 1, 2, 4; 'c' would make 5, so the result is "ab狗" with count 4. A string
        // that fits comes back unchanged.
        count = 0;
        for (int i = 0; i < s.Length; i++)
        {
            {
                if (CheckIsChinese(s[i]))
                {
                    if (count + 2 >= Mcount)
                    {
                        return s.Remove(i);
                    }
                    else
                    {
                        count = count + 2;
                    }
                }
                else
                {
                    if (count + 1 >= Mcount)
                    {
                        return s.Remove(i);
                    }
                    else
                    {
                        count = count + 1;
                    }
                }
            }
        }
        return s;
    }

    public static bool CheckIsChinese(char c)
    {
        // Covers the CJK Unified Ideographs block U+4E00 to U+9FFF. Chinese punctuation and
        // full-width forms fall outside it and count as width 1.
        return (c >= 0x4E00) && (c <= 0x9FFF);
    }

    public static bool CheckIsNum(string s, int i)
    {
        // An index outside s throws. char.IsNumber also accepts non-ASCII digits and other numeric
        // characters.
        return char.IsNumber(s[i]);
    }

    public static string GetDogSize(int size)
    {
        // Inclusive upper bounds give the size classes: up to 20, 21 to 45, 46 to 90, 91 to 150,
        // and above 150. So 45 returns DogsSizeS and 46 returns DogsSizeM.
        if (size <= 20)
        {
            return DogsGameDefines.DogsSizeU;
        }
        if (size <= 45)
        {
            return DogsGameDefines.DogsSizeS;
        }

        if (size <= 90)
        {
            return DogsGameDefines.DogsSizeM;
        }

        if (size <= 150)
        {
            return DogsGameDefines.DogsSizeX;
        }

        return DogsGameDefines.DogsSizeXL;
    }

    //是否是稀有狗？DogsGameDefines.SpecialDogsList
    public static bool IsRareDog(int dogsitemid)
    {
        // A linear scan for an exact ID match in DogsGameDefines.SpecialDogsList.
        for (int i = 0; i < DogsGameDefines.SpecialDogsList.Length; i++)
        {
            if (DogsGameDefines.SpecialDogsList[i] == dogsitemid)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 邮箱检查
    /// </summary>
    /// <param name="acc"></param>
    /// <returns></returns>
    public static bool CheackEmailFormat(string acc)
    {
        Regex reg = new Regex(@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w+)\s*$");
        return reg.IsMatch(acc);
    }

    /// <summary>
    /// 密码检查
    /// </summary>
    /// <param name="pw"></param>
    /// <returns></returns>
    public static bool PasswordCheck(string pw)
    {
        // Only the length is checked: six or more characters of any kind pass.
        return pw.Length >= 6;
    }

    //"骨头价格：+2000g/秒"
    /// <summary>
    /// 是否计费：骨头价格：+[5799,G]XXX
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string DataAnalysis_7(string str)
    {
        // Expects one leading char, then seconds up to the first ',', then 'G' followed by an
        // amount ending at the next ','. "[3725,G50," gives secnum 3725 and amount "50". Without a
        // 'G', or without a ',' after it, Substring throws.
        string temp = string.Empty;
        string temp1 = string.Empty;
        string temp2 = string.Empty;
        int i3Index = str.IndexOf(",");
        temp1 = str.Substring(1, i3Index - 1);
        i3Index = str.IndexOf("G");
        temp2 = str.Substring(i3Index, str.Length - i3Index);
        i3Index = temp2.IndexOf(",");
        temp2 = temp2.Substring(1, i3Index - 1);

        int secnum = Convert.ToInt32(temp1);
        // 3725 seconds splits into 1 hour, 2 minutes and 5 seconds, giving "+50 /
        // 1<hour>2<minute>5<second>". Zero units are left out, so 0 seconds leaves just "+50 / ".
        int hourNum = secnum / 3600;
        int minNum = (secnum % 3600) / 60;
        int secNum = secnum % 60;
        temp = "+" + temp2 + " / ";
        if (hourNum != 0) temp += hourNum + DogsGameDefines.Attribute_Hour_SHOW_Text; //"小时";
        if (minNum != 0) temp += minNum + DogsGameDefines.Attribute_Minute_SHOW_Text; //"分钟";
        if (secNum != 0) temp += secNum + DogsGameDefines.Attribute_Second_SHOW_Text;//"秒";
        return temp;
    }

    //温馨提示中文 骨头价格 +1111g
    public static string DataAnalysis_3TextCHN(string str)
    {
        string re = string.Empty;
        // Input of length 0 or 1 returns empty before parsing. Parsing happens before the version
        // check, so malformed input throws in either build. Non-Chinese builds delegate to
        // DataAnalysis_3TextEN, which parses again.
        if (str.Length <= 1)
        {
            return re;
        }

        AddDogsProp props = DataAnalysis.DataAnalysis_1(str);
        if (DogsGameDefines.Attribute_IS_CHN_Version != 1)
        {
            return DataAnalysis_3TextEN(str);
        }

        switch (props.dog_prop)
        {
            case protocol.EnumDogProp.EDP_Bones:
                {
                    re = DogsGameDefines.EDP_Energy;
                    break;
                }
            case protocol.EnumDogProp.EDP_Intimacy:
                {
                    re = DogsGameDefines.EDP_Mood;
                    break;
                }
            case protocol.EnumDogProp.EDP_Maturity:
                {

                    re = DogsGameDefines.EDP_Manturity;
                    break;
                }
            case protocol.EnumDogProp.EDP_Water:
                {

                    re = DogsGameDefines.EDP_Water;
                    break;
                }
            case protocol.EnumDogProp.EDP_Food:
                {

                    re = DogsGameDefines.EDP_Food;
                    break;
                }
            case protocol.EnumDogProp.EDP_Charm:
                {

                    re = DogsGameDefines.EDP_Charm;
                    break;
                }
            case protocol.EnumDogProp.EDP_Clean:
                {

                    re = DogsGameDefines.EDP_Clean;
                    break;
                }
            case protocol.EnumDogProp.EDP_Health:
                {

                    re = DogsGameDefines.EDP_Health;
                    break;
                }
            default:
                {
                    return re;
                }

        }
        // The result is the label, "+" and the value; a Water prop with value 11 gives the water
        // label followed by "+11". Props with no case return an empty string through the default
        // branch.
        return re + "+" + props.value;
    }

    /// <summary>
    /// English counterpart with literal labels. It has no length guard, so any input goes straight
    /// to DataAnalysis_1.
    /// </summary>
    public static string DataAnalysis_3TextEN(string str)
    {
        AddDogsProp props = DataAnalysis.DataAnalysis_1(str);
        string re = string.Empty;
        switch (props.dog_prop)
        {
            case protocol.EnumDogProp.EDP_Bones:
                {

                    re = "Energy";
                    break;
                }
            case protocol.EnumDogProp.EDP_Intimacy:
                {

                    re = "Mood";
                    break;
                }
            case protocol.EnumDogProp.EDP_Maturity:
                {

                    re = "Maturity";
                    break;
                }
            case protocol.EnumDogProp.EDP_Water:
                {

                    re = "Water";
                    break;
                }
            case protocol.EnumDogProp.EDP_Food:
                {

                    re = "Food";
                    break;
                }
            case protocol.EnumDogProp.EDP_Charm:
                {

                    re = "Charm";
                    break;
                }
            case protocol.EnumDogProp.EDP_Clean:
                {

                    re = "Clean";
                    break;
                }
            case protocol.EnumDogProp.EDP_Health:
                {
                    re = "Health";
                    break;
                }
            default:
                {
                    return re;
                }

        }
        return re + "+" + props.value;
    }

    public static int DataAnalysisFurniSpeedUp(double minutes)
    {

        // Zero or negative minutes cost nothing.
        if (minutes <= 0)
        {
            return 0;
        }

        // FUNRI_COLLECT_CHARGE rows are [minute threshold, charge]. The first row whose threshold
        // is >= minutes gives the charge, so rows must rise in threshold. The last row is never
        // tested and is the fallback once minutes exceed the second-to-last threshold.
        int size = DogsGameDefines.FUNRI_COLLECT_CHARGE.GetLength(0);
        for (int i = 0; i < size - 1; i++)
        {
            if (minutes <= DogsGameDefines.FUNRI_COLLECT_CHARGE[i, 0])
            {
                return DogsGameDefines.FUNRI_COLLECT_CHARGE[i, 1];
            }
        }

        return DogsGameDefines.FUNRI_COLLECT_CHARGE[size - 1, 1];
    }

    //计算玩家年龄
    public static int CulcalatePlayerAge(string birthday)
    {
        // Takes the year difference, minus one if this year's birthday is still ahead, checking
        // month and then day. Born month 8 day 15, with a game date of month 8 day 14 and a year
        // gap of 24, gives 23. Unparseable input stays DateTime.MinValue (year 1).
        DateTime BaseBirthDay = DateTime.MinValue;
        DateTime.TryParse(birthday, out BaseBirthDay);
        int Year = GameTimeManager.instance.Local_Time.Year - BaseBirthDay.Year;

        if (BaseBirthDay.Month > GameTimeManager.instance.Local_Time.Month)
        {
            Year -= 1;
            return Year;
        }
        else
        {
            if (BaseBirthDay.Month == GameTimeManager.instance.Local_Time.Month)
            {
                if (BaseBirthDay.Day > GameTimeManager.instance.Local_Time.Day)
                {
                    Year -= 1;
                    return Year;
                }

            }
        }
        return Year;
    }

    public static string GetCountDownShowText(TimeSpan LeftTime)
    {
        // Over one hour shows total hours, which can exceed 24, as H:MM:SS; 26h5m3s gives
        // "26:05:03". Otherwise it shows MM:SS, so 45m7s gives "45:07".
        if (LeftTime.TotalHours > 1)
        {
            return (int)LeftTime.TotalHours + ":" + LeftTime.Minutes.ToString("D2") + ":" + LeftTime.Seconds.ToString("D2");
        }
        else
        {
            return LeftTime.Minutes.ToString("D2") + ":" + LeftTime.Seconds.ToString("D2");
        }
    }

    #endregion

    public static UseTimeLimit GetTimesLimit(string time)
    {
        // Splits a seconds string into units by division and remainder, using fixed 365-day years
        // and 30-day months. 90061 gives 1 day, 1 hour, 1 minute and 1 second. A non-numeric
        // string throws FormatException.
        UseTimeLimit limit = new UseTimeLimit();
        int Num =Convert.ToInt32(time);
        limit.year = (int)(Num / 31536000);
        Num = Num % 31536000;
        limit.month = (int)(Num / 2592000);
        Num = Num % 2592000;
        limit.day = (int)(Num / 86400);
        Num = Num % 86400;
        limit.hour = (int)(Num / 3600);
        Num = Num % 3600;
        limit.minute = (int)(Num / 60);
        Num = Num % 60;
        limit.second = Num;
        return limit;
    }


    #region 星座与年龄计算

    //显示离现在多少天之前
    public static string GetMessageTime(string time)
    {
        // Reports the largest whole unit, truncated: 26 hours ago shows 1 day. Anything under a
        // minute, including times in the future, shows 1 minute.
        DateTime cur = new DateTime();
        DateTime.TryParse(time, out cur);
        TimeSpan ts = GetGameTime() - cur;
        if (ts.TotalDays >= 1)
        {
            return DogsGameDefines.DayAgo.Replace("XX", ((int)ts.TotalDays).ToString());// ((int)ts.TotalDays).ToString() + "天前";
        }

        if (ts.TotalHours >= 1)
            return DogsGameDefines.HourAgo.Replace("XX", ((int)ts.TotalHours).ToString()); //  ((int)ts.TotalHours).ToString() + "小时前";

        if (ts.TotalMinutes >= 1)
            return DogsGameDefines.MinAgo.Replace("XX", ((int)ts.TotalMinutes).ToString()); // ((int)ts.TotalMinutes).ToString() + "分钟前";
        return DogsGameDefines.MinAgo.Replace("XX", "1");
    }

    public static string GetMessageText(string text, string Param)
    {
        ArrayList lst = new ArrayList();
        int cur = -1;
        int next = 0;
        while (true)
        {
            // Splits Param on '|' but keeps each delimiter at the end of its token, since the
            // length is cur-next+1: "a|b" yields "a|" and "b". The piece after the last '|' is
            // always added, even when empty.
            next = cur + 1;
            cur = Param.IndexOf('|', next);
            if (cur < 0)
            {
                break;
            }
            else
            {
                lst.Add(Param.Substring(next, cur - next + 1));
            }
        }

        lst.Add(Param.Substring(next));
        Color ori_color = DogsGameDefines.WorldMesg_COLOR;
        // Prepends the message colour's string form, then replaces each "(i)" with white plus
        // token i plus the message colour. The '|' characters left inside tokens finally become
        // spaces.
        text = ori_color + text;
        for (int i = 0; i < lst.Count; i++)
        {
            text = text.Replace("(" + i + ")", Color.white + (string)lst[i] + ori_color);
        }
        text = text.Replace('|', ' ');
        return text;
    }

    public static string GetMessageText_Context(string Param)
    {
        //【会员称号】 在【竞赛屋活动】中获得第X名，获得XXX奖杯
        string realParam = string.Empty;
        // Same tokenizer as GetMessageText; at least two tokens are needed or lst[1] throws. Token
        // 1, with its '|' trimmed, selects the activity text: 0, 2 or an unparseable value (which
        // leaves 0) picks MESSAGE_ContestHouse_0, and anything else picks _1.
        ArrayList lst = new ArrayList();
        int cur = -1;
        int next = 0;
        while (true)
        {
            next = cur + 1;
            cur = Param.IndexOf('|', next);
            if (cur < 0)
            {
                break;
            }
            else
            {
                lst.Add(Param.Substring(next, cur - next + 1));
            }
        }

        lst.Add(Param.Substring(next));
        int rank = 0;
        string actAward = ((string)lst[1]).Trim('|');
        int.TryParse(actAward, out rank);
        Color ori_color = DogsGameDefines.WorldMesg_COLOR;
        if (rank == 0 || rank == 2)
        {
            realParam = ((string)lst[0]).Trim('|') + DogsGameDefines.MESSAGE_ContestHouse_0; //"竞赛屋活动";
        }
        else
        {
            realParam = ((string)lst[0]).Trim('|') + DogsGameDefines.MESSAGE_ContestHouse_1; //"家庭聚会";
        }

        // The optional token 2 is a trophy count. A positive count appends GetTrophyNote, a
        // negative one appends LostTrophyNote with the signed number in place of "X", and zero
        // adds nothing.
        if (lst.Count > 2)
        {
            actAward = ((string)lst[2]).Trim('|');
            int trop = 0;
            int.TryParse(actAward, out trop);
            if (trop > 0)
            {
                realParam += DogsGameDefines.GetTrophyNote.Replace("X", trop.ToString()); //  "，获得" + trop + "个" + "奖杯";
            }
            else if (trop < 0)
            {
                realParam += DogsGameDefines.LostTrophyNote.Replace("X", trop.ToString()); // "，损失" + trop + "个" + "奖杯";
            }
        }

        realParam = ori_color + realParam;
        return realParam;
    }

    //"恭喜玩家 |滚蛋吧梧桐叶| 在家具商场花费XX购买了家具 |工坊书柜|。"
    public static string GetMessageText_Consume(string text, string Param, int type)
    {
        //Type=3     宠物屋-洗宠物 ？
        //Type=4	宠物市场-购买
        //Type=5	花花公狗-购买VIP

        ArrayList lst = new ArrayList();
        // Same '|'-keeping tokenizer as GetMessageText.
        int cur = -1;
        int next = 0;
        while (true)
        {
            next = cur + 1;
            cur = Param.IndexOf('|', next);
            if (cur < 0)
            {
                break;
            }
            else
            {
                lst.Add(Param.Substring(next, cur - next + 1));
            }
        }

        lst.Add(Param.Substring(next));

        string param1 = string.Empty;
        Color ori_color = DogsGameDefines.WorldMesg_COLOR;

        text = ori_color + text;
        // Token 0 must be an item or dog index. It is removed here and its description is
        // reinserted at index 0, so it fills (0) while the remaining tokens keep (1), (2) and so
        // on.
        param1 = ((string)lst[0]).Trim('|');
        lst.RemoveAt(0);

        int itemindex = 0;
        // A non-numeric first token falls back to plain placeholder substitution on the original
        // Param.
        if (!int.TryParse(param1, out itemindex))
        {
            return GetMessageText(text, Param);
        }
        if (type == (int)EPMT.MT_ShowRoom_CleanDog)
        {
            Debuger.Log(Param + "...3.." + text);
        }

        GoodsManager.DataItem itemInfo = GoodsManager.instance.AllType_GetDictInfo(itemindex);
        // For pet-market, nest and VIP purchases the index is a dog ID. VIP purchases, and
        // pet-market dogs with a zero gold price, put the diamond word in "XX"; the others put the
        // gold word.
        if ((type == (int)EPMT.MT_Create_PetMarket) || (type == (int)EPMT.MT_Nest_BuyDog) || (type == (int)EPMT.MT_Vip_Buy))//宠物市场-购买
        {
            DogsInfoConfig.DogInfo dogInfo = DogsInfoConfig.instance.GetDogInfo(itemindex);
            param1 = dogInfo.Describe;
            if ((dogInfo.GoldPrice == 0 && (type == (int)EPMT.MT_Create_PetMarket)) ||
                (type == (int)EPMT.MT_Vip_Buy))
            {
                text = ori_color + text.Replace("XX", DogsGameDefines.MessageDiamondWord);
            }
            else
            {
                text = ori_color + text.Replace("XX", DogsGameDefines.MessageGoldWord);
            }
        }
        else
        {
            param1 = itemInfo.Describe;
            
            // For every other type the index is a goods ID. MT_Shop_Set purchases, and
            // MT_Shop_Home items with a zero gold price, use the diamond word; all others use the
            // gold word.
            if ((itemInfo.GoldPrice == 0 && (type == (int)EPMT.MT_Shop_Home)) ||
                (type == (int)EPMT.MT_Shop_Set))	//家具或服装商城-购买
            {
                text = ori_color + text.Replace("XX", DogsGameDefines.MessageDiamondWord);
            }
            else
            {
                text = ori_color + text.Replace("XX", DogsGameDefines.MessageGoldWord);
            }
        }
        // Param "1003|abc" ends with (0) as item 1003's description and (1) as "abc".
        lst.Insert(0, param1);
        for (int i = 0; i < lst.Count; i++)
        {
            text = text.Replace("(" + i + ")", Color.white + (string)lst[i] + ori_color);
        }
        text = text.Replace('|', ' ');

        return text;
    }

    //"恭喜玩家 |滚蛋吧梧桐叶| 花费650钻石购买了广场舞服装 |Bling星钻项链|。"
    public static string GetMessageText_ConsumePattern(string Param)
    {
        // Needs exactly four '|' fields, or the result is empty. Field 2 is the amount put in
        // place of "XX", and field 3 picks the gold message when it is "2" and the diamond message
        // otherwise.
        string[] lst = Param.Split('|');
        if (lst.Length != 4)
            return string.Empty;
        if (lst[3] == "2")//gold
            return DogsGameDefines.Note_Pattern_Buy_Message.Replace("XX", lst[2]); //  "恭喜玩家花费" + lst[2] + "金币购买了广场舞服装";
        else
            return DogsGameDefines.Note_Pattern_Buy_Message_Diamond.Replace("XX", lst[2]);  //"恭喜玩家花费" + lst[2] + "钻石购买了广场舞服装";
    }

    //"1|2|5"  无权限
    public static ArrayList GetFurniInteractInfoForNoPower(string str)
    {
        ArrayList result = new ArrayList();

        // Empty input returns an empty list. Otherwise each piece from HelperTool.SplitterString
        // becomes a byte, so non-numeric pieces or values outside 0 to 255 throw.
        if (str.Length == 0)
            return result;
        string[] temp = HelperTool.SplitterString(str);

        for (int i = 0; i < temp.Length; i++)
        {
            result.Add(Convert.ToByte(temp[i]));
        }

        return result;
    }

    //2=20 有权限
    public static ArrayList GetFurniInteractInfoForPower(string str)
    {
        ArrayList result = new ArrayList();
        if (str.Length == 0)
            return result;
        // Each piece must be "id=value" and both halves become bytes, so "2=20" gives interact_id
        // 2 and usepowervalue 20. A piece without '=' throws IndexOutOfRangeException.
        string[] temp = HelperTool.SplitterString(str);
        for (int i = 0; i < temp.Length; i++)
        {
            FURNI_INTERACT_INSTRUCT_INFO item = new FURNI_INTERACT_INSTRUCT_INFO();
            string[] temp2 = temp[i].Split('=');
            item.interact_id = Convert.ToByte(temp2[0]);
            item.usepowervalue = Convert.ToByte(temp2[1]);

            result.Add(item);
        }

        return result;
    }

    #endregion


    #region 每日付费消费相关逻辑

    public static string GetSIGNByDate(string time)
    {
        // A sign starts on SIGN_List[month].Day, so a day on or after it takes this month's entry
        // and an earlier day takes the previous month's, with January wrapping to entry 12. Only a
        // version value of -1 selects E_Name; 1 and every other value select C_Name.
        DateTime date;
        DateTime.TryParse(time, out date);
        int Month = date.Month;
        if (date.Day >= SIGN_List[Month].Day)
        {
            if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
                return SIGN_List[Month].C_Name;
            else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
                return SIGN_List[Month].E_Name;
            else
                return SIGN_List[Month].C_Name;
        }
        else
        {
            Month -= 1;
            if (Month == 0)
                Month = 12;
            if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
                return SIGN_List[Month].C_Name;
            else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
                return SIGN_List[Month].E_Name;
            else
                return SIGN_List[Month].C_Name;

        }
    }
    #endregion

    #region 文件读取

    #region CSV 解析 逻辑

    /// <summary>
    /// 
    /// </summary>
    /// <param name="AddOrDrop"></param>
    /// <param name="CurLevel"></param>
    /// <param name="CurExp"></param>
    /// <param name="ExpChange"></param>
    public static void ExpForChange(bool AddOrDrop, ref byte CurLevel, ref int CurExp, int ExpChange)
    {
        // When adding, while the experience reaches the current level's requirement, that
        // requirement is subtracted and the level rises, so several levels can be gained at once.
        // With level 1, exp 50 and +100, need[1]=80 and need[2]=100 give 70 at level 2.
        if (AddOrDrop)
        {
            CurExp = CurExp + ExpChange;
            while (CurExp >= RoleLevelNeedExpConfig.LevelNeedExp[CurLevel])
            {
                CurExp = (Int32)(CurExp - RoleLevelNeedExpConfig.LevelNeedExp[CurLevel++]);
            }
        }
        else
        {
            // When dropping, while the experience is negative the level falls first and that lower
            // level's requirement is added back. With level 2, exp 30 and -50, this gives
            // -20+need[1]=60 at level 1. LevelNeedExp must cover every level reached.
            CurExp = CurExp - ExpChange;
            while (CurExp < 0)
            {
                CurExp = (int)(CurExp += RoleLevelNeedExpConfig.LevelNeedExp[--CurLevel]);
            }
        }
    }
    #endregion
    #endregion

    #region 文本格式检测

    /// <summary>
    /// 检查是否有非法字符
    /// </summary>
    public static string CheckSpechars(this string str)
    {
        // A null or empty string returns an empty string.
        if (string.IsNullOrEmpty(str))
        {
            Debuger.Log("String is null or empty");
            return string.Empty;
        }

        int len = str.Length;
        char[] temp = str.ToCharArray();
        // Compacts in place: control chars below 32, '#', '[' and ']' are skipped and MoveNum
        // counts them, so each kept char shifts left by that count. The first len-MoveNum chars
        // are then copied out, and "a#b\n" becomes "ab".
        int MoveNum = 0;
        for (int i = 0; i < len; i++)
        {
            if (temp[i] < 32 ||
              temp[i] == '\n' || temp[i] == '\t' ||
              temp[i] == '#' || temp[i] == '[' ||
              temp[i] == ']')
            {
                MoveNum++;
                continue;
            }
            else
                temp[i - MoveNum] = temp[i];
        }

        char[] ValidChar = new char[len - MoveNum];
        for (int j = 0; j < ValidChar.Length; j++)
        {

            ValidChar[j] = temp[j];
        }

        return new string(ValidChar);
    }

    public static string GetUTFFormat(string str)
    {
        // Takes the UTF-16 little-endian bytes of str and decodes them as UTF-8. "A" gives bytes
        // 41 00, which decode to 'A' followed by a NUL char.
        Encoding ascii = System.Text.Encoding.Unicode;
        byte[] encotingBytes = ascii.GetBytes(str);
        Encoding writeEncoding = Encoding.UTF8;
        return writeEncoding.GetString(encotingBytes);
    }

    public static string GetUnicodeFormat(string str)
    {
        // Takes the UTF-8 bytes and decodes them as UTF-16; the UTF-8 round trip s is only logged.
        // "AB" (bytes 41 42) becomes the single char U+4241.
        Encoding ascii = System.Text.Encoding.UTF8;
        byte[] encotingBytes = ascii.GetBytes(str);
        string s = Encoding.UTF8.GetString(encotingBytes);
        Debuger.Log(s + ".........CONVERT............................");
        Encoding writeEncoding = System.Text.Encoding.Unicode;
        return writeEncoding.GetString(encotingBytes);

    }

    #endregion

    #region 排序算法逻辑
    /// <summary>
    /// list 排序
    /// </summary>
    /// <param name="list">List.</param>
    public delegate bool CompareFunction(object obj_a, object obj_b, byte flag);
    /// <summary>
    /// The flag picks the comparator: 0 for goods, 1 for clothing, 2 for furniture. Any other flag
    /// leaves the list untouched, as does a list of 0 or 1 items. Each comparator gets its own flag
    /// from listsort, not this one.
    /// </summary>
    public static void ListSort(ArrayList list, byte flag)
    {
        if (list.Count <= 1)
        {
            return;
        }
        switch (flag)
        {
            case 0:
                listsort(list, 0, list.Count - 1,
                         new CompareFunction(GoodCompare));
                break;
            case 1:
                listsort(list, 0, list.Count - 1,
                         new CompareFunction(EquipCompare));
                break;
            case 2:
                listsort(list, 0, list.Count - 1,
                         new CompareFunction(FruniCompare));
                break;
        }	
    }

    /// <summary>
    /// ListSort中调用的方法，对list进行排序
    /// </summary>
    /// <param name="list">list</param>
    /// <param name="x">左边界</param>
    /// <param name="y">右边界</param>
    private static void listsort(ArrayList list, int x, int y, CompareFunction cf)
    {
        // Recursive quicksort with the first element as pivot and a moving hole. The sort is not
        // stable, and every element must be of the type the comparator casts to.
        if (x >= y)
        {
            return;
        }
        int l = x;
        int r = y;
        object pivot = list[x];

        while (l < r)
        {
            // Elements passing cf(...,0) against the pivot stay on the right. The first one that
            // fails fills the hole at l, and r becomes the new hole.
            while (l < r && cf(list[r], pivot, 0))
                --r;

            list[l] = list[r];
            // Elements passing cf(...,1) stay on the left. The first one that fails fills the hole
            // at r, and l becomes the hole again.
            while (l < r && cf(list[l], pivot, 1))
                ++l;

            list[r] = list[l];
        }
        // When the scans meet, the pivot fills the final hole and each side is sorted separately.
        // With GoodCompare this yields ascending C_SortOrder.
        list[l] = pivot;
        listsort(list, x, l - 1, cf);
        listsort(list, l + 1, y, cf);
    }

    /// <summary>
    /// 穿戴商城的装备对比函数，按照权重的高低和物品的过期时间来对比。
    /// </summary>
    /// <param name="obj_a">对象a</param>
    /// <param name="obj_b">对象b</param>
    /// <param name="flag">如果标志为0则从大到小排序，如果标志为1则从小到大排序</param>
    /// <returns>如果很比较的结果是满足要求的，返回true，否则返回false</returns>
    public static bool EquipCompare(object obj_a, object obj_b, byte flag)
    {
        // Under listsort, items end in ascending SortOrder, then with higher used first, then
        // earlier expiretime first. Both flags accept equal expiry times, so full ties may land on
        // either side.
        ClothCompareItem cloth_a = (ClothCompareItem)obj_a;
        ClothCompareItem cloth_b = (ClothCompareItem)obj_b;

        int weight_a = cloth_a.iteminfo.SortOrder;
        int used_a;
        int weight_b = cloth_b.iteminfo.SortOrder;
        int used_b;
        used_a = cloth_a.used;
        used_b = cloth_b.used;

        DateTime expiretime_a = cloth_a.expiretime;
        DateTime expiretime_b = cloth_b.expiretime;
        if (flag == 0)
        {
            if (weight_a != weight_b)
                return (weight_a > weight_b);
            if (used_a != used_b)
                return (used_b > used_a);
            return (expiretime_a >= expiretime_b);
        }
        else
        {
            if (weight_a != weight_b)
                return (weight_a < weight_b);
            if (used_a != used_b)
                return (used_b < used_a);
            return (expiretime_a <= expiretime_b);
        }
    }

    /// <summary>
    /// 家具商城的装备对比函数，按照权重的高低和物品的过期时间来对比。
    /// </summary>
    /// <param name="obj_a">对象a</param>
    /// <param name="obj_b">对象b</param>
    /// <param name="flag">如果标志为0则从大到小排序，如果标志为1则从小到大排序</param>
    /// <returns>如果很比较的结果是满足要求的，返回true，否则返回false</returns>
    public static bool FruniCompare(object obj_a, object obj_b, byte flag)
    {
        // The same three-key rule as EquipCompare, applied to furniture records.
        FurniCompareItem frui_a = (FurniCompareItem)obj_a;
        FurniCompareItem frui_b = (FurniCompareItem)obj_b;

        int weight_a = frui_a.iteminfo.SortOrder;
        int used_a;
        int weight_b = frui_b.iteminfo.SortOrder;
        int used_b;
        used_a = frui_a.used;
        used_b = frui_b.used;

        DateTime expiretime_a = frui_a.expiretime;
        DateTime expiretime_b = frui_b.expiretime;
        if (flag == 0)
        {
            if (weight_a != weight_b)
                return (weight_a > weight_b);
            if (used_a != used_b)
                return (used_b > used_a);
            return (expiretime_a >= expiretime_b);
        }
        else
        {
            if (weight_a != weight_b)
                return (weight_a < weight_b);
            if (used_a != used_b)
                return (used_b < used_a);
            return (expiretime_a <= expiretime_b);
        }
    }

    /// <summary>
    /// 主背包中物品的对比函数，按照物品的排序值来对比。
    /// </summary>
    /// <param name="good_a">对象a</param>
    /// <param name="good_b">对象b</param>
    /// <param name="flag">如果标志为0则从大到小排序，如果标志为1则从小到大排序</param>
    /// <returns>如果很比较的结果是满足要求的，返回true，否则返回false</returns>
    private static bool GoodCompare(object good_a, object good_b, byte flag)
    {
        // The single key is C_SortOrder. Both flags accept equality, so under listsort equal keys
        // stay wherever the scans leave them.
        protocol.PtCntUserGoodsInfo cloth_a = (protocol.PtCntUserGoodsInfo)good_a;
        protocol.PtCntUserGoodsInfo cloth_b = (protocol.PtCntUserGoodsInfo)good_b;

        if (flag == 0)
        {
            return (cloth_a.C_SortOrder >= cloth_b.C_SortOrder);
        }
        else
        {
            return (cloth_a.C_SortOrder <= cloth_b.C_SortOrder);
        }
    }
    #endregion
}

/// <summary>
/// The record FruniCompare sorts. iteminfo supplies SortOrder, while used and expiretime break
/// ties; good_id and unique travel with the item but are never compared.
/// </summary>
public class FurniCompareItem
{
    public GoodsManager.FurniItem iteminfo;
    public System.DateTime expiretime;
    public int good_id;
    public string unique;
    public int used;
}

/// <summary>
/// The clothing counterpart of FurniCompareItem, sorted by EquipCompare under the same keys.
/// </summary>
public class ClothCompareItem
{
    public GoodsManager.ClothItem iteminfo;
    public System.DateTime expiretime;
    public int good_id;
    public string unique;
    public int used;
}
