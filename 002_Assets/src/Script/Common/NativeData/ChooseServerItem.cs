/*
 * Parses the server list string and the per-language default indexes, and resolves which server is
 * the current choice stored in PlayerPrefs. GetChooseServerList rebuilds the shared static
 * ServerList from entries separated by "|". CurChooseServerItem finds the entry whose Server
 * equals the saved choice, and SetNewerstServer saves a default only when no saved choice matches.
 * SetGameServerDefaultSelectOptions must run first for the "cn" and "en" indexes to apply;
 * otherwise index 0 is used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// the info from server ,select a server to go ;
/// </summary>
public class ChooseServerItem
{
    public string Server;
    public short Port;
    private string mName;
    public string Name
    {
        get
        {
            // Chinese and Traditional Chinese show the parsed name; any other language shows the
            // entry's fourth field instead.
            if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Cn || LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Tw)
            {
                return mName;
            }
            else 
			{
                return LanguageSign;
            }
        }
        private set
        {
            mName = value;
        }
    }
    public string OrginalData;

    public bool IsCurChoice
    {
        get { return NativeDataManager.TypeGetServerChoice() == Server; }
    }
    public string LanguageSign;

    private static Dictionary<string, int> DEFAULT_SERVER_INDEX = new Dictionary<string, int>();
    public static void SetGameServerDefaultSelectOptions(string result)
    {
        // Input such as "cn:2|en:0" maps cn to 2 and en to 0. A repeated key keeps its last value.
        // A segment without exactly one colon, or with an index that is not a number, shows the
        // failure message and is skipped.
        string[] messages = result.Split('|');
        for (int i = 0; i < messages.Length; i++)
        {
            string[] info = messages[i].Split(':');
            if (info.Length == 2)
            {
                int index;
                if (int.TryParse(info[1], out index))
                {
                    DEFAULT_SERVER_INDEX[info[0]] = index;
                }
                else 
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
                }
            }
            else 
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
                }
        }
    }

    private static List<ChooseServerItem> ServerList = new List<ChooseServerItem>();
    public static ChooseServerItem CurChooseServerItem
    {
        get
        {
            // Reads the saved choice on every pass of the loop and returns the first server whose
            // address matches it.
            for (int i = 0; i < ServerList.Count; i++)
            {
                if (ServerList[i].Server == NativeDataManager.TypeGetServerChoice())
                {
                    return ServerList[i];
                }
            }
            return null;
        }
    }
    public static void SetNewerstServer(object data)
    {
         GetChooseServerList(data);
        // This check comes after the list is rebuilt, so a saved choice that still appears in the
        // new list is kept.
        if (CurChooseServerItem != null)
        {
            //if PlayerPrefs HaveSave , return ;
            return;
        }
        if (ServerList.Count > 0)
        {
            int index = 0;
            if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Cn || LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Tw)
            {
                if (DEFAULT_SERVER_INDEX.ContainsKey("cn"))
                {
                    index = DEFAULT_SERVER_INDEX["cn"];
                }
            }
            else 
			{
                if (DEFAULT_SERVER_INDEX.ContainsKey("en"))
                {
                    index = DEFAULT_SERVER_INDEX["en"];
                }
            }
            // An index that is negative or past the end falls back to the last server; with three
            // servers, an index of 5 selects entry 2.
            if (index + 1 > ServerList.Count || index < 0)
            {
                index = ServerList.Count - 1;
            }
            NativeDataManager.SetServerChoice(ServerList[index].Server);
        }
    }
    /// <summary>
    /// change
    /// </summary>
    /// <param name="mood"></param>
    /// <returns></returns>
    public static ChooseServerItem ConvertChooseServerItem(object mood)
    {
        string info = (string)mood;
        Debuger.Log(" info " + info);
        string[] a = info.Split(',');
        ChooseServerItem item = new ChooseServerItem();
        // Expects "server,port,name,sign"; any other field count returns null, and a port that is
        // not an integer makes int.Parse throw.
        if (a.Length == 4)
        {
            item.Server = a[0];
            item.Port = (short)int.Parse(a[1]);
            item.mName = a[2];
            item.LanguageSign = a[3];
            item.OrginalData = info;
            return item;
        }
        return null;
    }
    /// <summary>
    /// for UIChooseServer , get all server msg , all item from BIN
    /// </summary>
    /// <param name="info">from BIN</param>
    /// <returns></returns>
    public static List<ChooseServerItem> GetChooseServerList(object info)
    {
        string data = (string)info;
        // A null input returns null and leaves the previous list untouched. Otherwise the same
        // static list instance is cleared, refilled and returned, so callers that hold it see
        // later rebuilds.
        if (data != null)
        {
            ServerList.Clear();
            string[] b = data.Split('|');
            for (int i = 0; i < b.Length; i++)
            {
                ChooseServerItem item = ConvertChooseServerItem(b[i]);
                if (item != null)
                {
                    ServerList.Add(item);
                }
            }
            return ServerList;
        }
        return null;
    }
    /// <summary>
    /// show select server name
    /// </summary>
    /// <returns></returns>
    public static string GetServerItemName()
    {
        if (CurChooseServerItem == null)
        {
            // A single space, not an empty string, is returned when no server is chosen.
            return " ";
        }
        if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Cn || LocalizationManager.LanguageSign == LocalizationManager.LanguageType.Tw)
        {
            return ChooseServerItem.CurChooseServerItem.Name;
        }
        else
        {
            return ChooseServerItem.CurChooseServerItem.LanguageSign;
        }
    }
}
