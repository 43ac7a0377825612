/*
 * Fetches, caches and parses a remote list of games, then passes the entries to an Android Java
 * manager or, in the editor, to AppListInfo. Init picks the language suffix and creates the Java
 * bridge, then starts a chain of coroutines: GetAddr builds both download URLs,
 * DownloadVersionData compares the remote version with the one stored in PlayerPrefs, and
 * DownloadData downloads or reuses the cached XML and parses it. Each branch that ends the chain,
 * apart from an empty XML string, waits until RecommendManager.Instance exists and hands it a
 * recommend string. Static fields such as sLanguage, the two flags and mMoreGameManager are shared
 * across these steps, so Init has to run before Open or any parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using CalneTia.MiniJSON;
using UnityEngine;
public class MoreGameApi : MonoBehaviour
{
	/// <summary>
	/// Holds the attribute values that GetGameInfo reads from one XML game element, each taken
	/// through GetString so a language-specific attribute takes priority.
	/// </summary>
	private class GameInfo
	{
		public string Url;
		public string Package;
		public string Icon;
		public string Name;
		public string Desc;
		public string IosDownloadPath;
		public string AndroidDownloadPath;
		public string CommunityPath;
		public string HelpVersion;
		public string HelpPath;
		public string MailPath;
		public string Recommend_Pic_Path;
	}
	
	/// <summary>
	/// Set only when GetAddr gets an "OK" result; the download coroutines read them and would get
	/// null before that.
	/// </summary>
	private static string XML_ADDR;
	private static string VERSION_ADDR;
	
	/// <summary>
	/// Suffix that GetString appends to attribute names: "TraditionChinese" or the name of the
	/// Application.systemLanguage value.
	/// </summary>
	private static string sLanguage;
	
	/// <summary>
	/// Entries whose Url equals this go to AddSelfData instead of the recommend or normal lists.
	/// </summary>
	private static readonly string SELF_URL = "Lonfundogcartoon";
	private static readonly bool ALWAYS_DOWNLOAD = false;
	private static readonly string XML_KEY = "MoreGame_Xml";
	private static readonly string XML_VERSION_KEY = "MoreGame_XmlVersion";
	private static readonly string HELP_KEY = "MoreGame_Help";
	private static readonly string HELP_VERSION_KEY = "MoreGame_HelpVersion";
	
	/// <summary>
	/// sIsNewVersion is true when the remote version text differs from the stored one;
	/// sShouldHidden is set when the version download fails, which makes DownloadData skip parsing.
	/// </summary>
	private static bool sIsNewVersion = false;
	private static bool sShouldHidden = false;
	public static bool IsNewVersion{get{return sIsNewVersion;}}
	public static bool ShouldHidden{get{return sShouldHidden;}}
	
	private static MoreGameApi sInstance;
	/// <summary>
	/// Creates a hidden GameObject that persists across scene loads, so the coroutines started on
	/// this component keep running.
	/// </summary>
	public static MoreGameApi Instance
	{
		get
		{
			if(sInstance == null)
			{
				GameObject game = new GameObject("GameCenter");
				DontDestroyOnLoad(game);
				sInstance = game.AddComponent<MoreGameApi>();
				game.hideFlags = HideFlags.HideAndDontSave;
			}
			return sInstance;
		}
	}
	
	/// <summary>
	/// Created only in Init and only on Android; each Android branch that calls it depends on Init
	/// having run.
	/// </summary>
	private static AndroidJavaObject mMoreGameManager;
	
	/// <summary>
	/// Filled with picture paths only in the editor, where GetRecommendData picks one at random.
	/// </summary>
	public static List<string> AppListInfo = new List<string> ();
	
	/// <summary>
	/// Sets sLanguage before any XML is parsed, because GetString builds attribute names from it.
	/// </summary>
	public void Init()
	{
		sIsNewVersion = false;
		sShouldHidden = false;
		if(IsTraditionChinese())
		{
			sLanguage = "TraditionChinese";
		}
		else
		{
			sLanguage = Application.systemLanguage.ToString();
		}
		if(Application.platform == RuntimePlatform.Android)
		{
			mMoreGameManager = new AndroidJavaObject("com.solrotor.MoreGame.MoreGameManager");
			mMoreGameManager.Call("Init");
		}
		
		StartCoroutine(GetAddr());
	}
	
	IEnumerator GetAddr()
	{
		// Posts the bytes of "GameCenter" and expects URL-escaped JSON that carries "Result" and
		// "DownAddr".
		byte[] bs = System.Text.Encoding.UTF8.GetBytes ("GameCenter");
		WWW request = new WWW (DogsGameDefines.WEB_INFO_GET, bs);
		yield return request;
		if (string.IsNullOrEmpty(request.error)) {
			string response = WWW.UnEscapeURL (request.text);
			Dictionary<string,object> result = Json.Deserialize (response) as Dictionary<string,object>;
			string resultCode = (string)(result ["Result"]);
			if (resultCode.Equals ("OK")) {
				string xmlAddr = (string)(result ["DownAddr"]);
				// With DownAddr "X", the file URLs become "X/MoreGame_android.xml" and
				// "X/MoreGameVersion_android.txt".
				XML_ADDR = string.Format("{0}/MoreGame_android.xml",xmlAddr);
				VERSION_ADDR = string.Format("{0}/MoreGameVersion_android.txt",xmlAddr);
				LoadData();

			} else {
				
                // Polls once per frame until RecommendManager.Instance exists, then hands it an
                // empty string, so the recommend UI is told even when the address lookup fails.
                while (true)
                {
                    yield return null;
                    if (RecommendManager.Instance != null)
                    {
                        RecommendManager.Instance.SetRecommendData(string.Empty, false);
                        break;
                    }
                }
				
                Debuger.Log("Request Resource Update URL Fail : " + resultCode);
				yield return 0;
			}
		} else {
            while (true)
            {
                yield return null;
                if (RecommendManager.Instance != null)
                {
                    RecommendManager.Instance.SetRecommendData(string.Empty, false );
                    break;
                }
            }
			Debuger.Log("error:" + request.error);
		}
	}
	
	private void LoadData()
	{
		StartCoroutine(DownloadVersionData());
	}
	
	/// <summary>
	/// Reads the Java default locale and matches its toString against "zh_TW" or "zh_HK"; on other
	/// platforms it returns false.
	/// </summary>
	private static bool IsTraditionChinese()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass localeClass = new AndroidJavaClass("java.util.Locale"))
			{
				using (AndroidJavaObject localeObject = localeClass.CallStatic<AndroidJavaObject>("getDefault"))
				{
					string language = localeObject.Call<string>("toString");
					return language == "zh_TW" || language == "zh_HK";
				}
			}
		}
		return false;
	}
	
	public static void Open()
	{
		// Clears the flag, so IsNewVersion reads false until the next version check sets it.
		sIsNewVersion = false;
		if(Application.platform == RuntimePlatform.Android)
		{
			mMoreGameManager.Call("Open");
		}
	}
	
	private IEnumerator DownloadVersionData()
	{
		WWW web = new WWW(VERSION_ADDR);
		yield return web;
		if(string.IsNullOrEmpty(web.error))
		{
			string version = Encoding.UTF8.GetString(web.bytes);
			Debuger.Log("version is " + version + ", local version is " 
			             + (PlayerPrefs.HasKey(XML_VERSION_KEY) ? PlayerPrefs.GetString(XML_VERSION_KEY) : "0"));
			// A stored "3" with a remote "4" gives true, and no stored key also gives true.
			if(PlayerPrefs.HasKey(XML_VERSION_KEY))
			{
				sIsNewVersion = version != PlayerPrefs.GetString(XML_VERSION_KEY);
			}
			else
			{
				sIsNewVersion = true;
			}
			// The remote version is stored before the XML itself has been fetched.
			PlayerPrefs.SetString(XML_VERSION_KEY, version);
		}
		else
		{
			sShouldHidden = true;
			Debuger.LogWarning(string.Format("LoadPath:{0}, Error:{1}", VERSION_ADDR, web.error));
		}
		// Runs on both success and failure; DownloadData checks sShouldHidden itself.
		StartCoroutine(DownloadData());
	}
	
	private IEnumerator DownloadData()
	{
		if(sShouldHidden)
		{
			while(true)
			{
				yield return null;
				if(RecommendManager.Instance != null)
				{
					RecommendManager.Instance.SetRecommendData(string.Empty, IsNewVersion);
					break;
				}
			}
			yield break;
		}
		
		string xmlString = PlayerPrefs.GetString(XML_KEY);
		// Downloads only when the version changed or nothing is cached; otherwise the cached XML
		// is reused.
		if(sIsNewVersion || ALWAYS_DOWNLOAD || xmlString.Length == 0)
		{
			WWW web = new WWW(XML_ADDR);
			yield return web;
			if(string.IsNullOrEmpty(web.error))
			{
				xmlString = Encoding.UTF8.GetString(web.bytes);
			}
			else
			{
				// After a failed download, xmlString keeps the cached value read above, which may
				// be empty.
				Debuger.LogWarning(string.Format("LoadPath:{0}, Error:{1}", XML_ADDR, web.error));
			}
		}
		else
		{
			xmlString = PlayerPrefs.GetString(XML_KEY);
		}
		
		// With neither cache nor download there is nothing to parse, and this exits without
		// calling RecommendManager.
		if(xmlString.Length == 0)
		{
			yield break;
		}
		
		try
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(xmlString);
			XmlElement root = xml["root"];
			XmlElement langeuage = root["Language"];
			string title = GetString(langeuage, "Title");
			string close = GetString(langeuage, "Close");
			string recommend = GetString(langeuage, "Recommend");
			string current = GetString(langeuage, "Current");
			string have = GetString(langeuage, "Have");
			string notHave = GetString(langeuage, "NotHave");
			string download = GetString(langeuage, "Download");
			string open = GetString(langeuage, "Open");
			string community = GetString(langeuage, "Community");
			string help = GetString(langeuage, "Help");
			string mail = GetString(langeuage, "Mail");
			SetLanguageData(title, close, recommend, current, have, notHave, download, open, community, help, mail);
			
			XmlElement recommends = root["Recommends"];
			// Each child element of Recommends becomes one GameInfo; the self entry is picked out
			// by Url.
			foreach(XmlElement node in recommends)
			{
				GameInfo info = GetGameInfo(node);
				if(info.Url == SELF_URL)
				{
					AddSelfData(info);
				}
				else
				{
					AddRecommendData(info);
				}
			}
			
			XmlElement normals = root["Normals"];
			foreach(XmlElement node in normals)
			{
				GameInfo info = GetGameInfo(node);
				if(info.Url == SELF_URL)
				{
					AddSelfData(info);
				}
				else{
                    
					AddNormalData(info);
				}
			}
			// The XML is cached only after both lists have been parsed; an exception skips this
			// write.
			PlayerPrefs.SetString(XML_KEY, xmlString);
		}
		catch(Exception e)
		{
			Debuger.LogWarning(string.Format("LoadXml:{0}, Error:{1}", xmlString, e.Message));
		}
		// Runs even after a parse error and forwards whatever GetRecommendData returns.
		while (true) {
            if(RecommendManager.Instance != null) {
				string recommendData = GetRecommendData();
				RecommendManager.Instance.SetRecommendData (recommendData, IsNewVersion);
				break;
			}
            else
            {
                yield return null;
            }
		}
	}
	
	private IEnumerator GetHelp(string version, string path, Action<string> result)
	{
		// A missing help-version key counts as a new version, and in that case no version is
		// stored here.
		bool isNewVersion = true;
		if(PlayerPrefs.HasKey(HELP_VERSION_KEY))
		{
			isNewVersion = version != PlayerPrefs.GetString(HELP_VERSION_KEY);
			PlayerPrefs.SetString(HELP_VERSION_KEY, version);
		}
		
		string xmlString = string.Empty;
		if(isNewVersion || ALWAYS_DOWNLOAD)
		{
			WWW web = new WWW(path);
			yield return web;
			if(string.IsNullOrEmpty(web.error))
			{
				xmlString = Encoding.UTF8.GetString(web.bytes);
			}
			else
			{
				Debuger.LogWarning(string.Format("LoadPath:{0},error:{1}", path, web.error));
			}
		}
		else
		{
			xmlString = PlayerPrefs.GetString(HELP_KEY);
			Debuger.Log("xml:" + xmlString);
		}
		
		try
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(xmlString);
			XmlElement root = xml["root"];
			
			// Caches the help XML only once it loads, then returns the root's localized Help
			// attribute; the yield break skips the empty-string fallback below.
			PlayerPrefs.SetString(HELP_KEY, xmlString);
			if(result != null)
			{
				result(GetString(root, "Help"));
			}
			yield break;
		}
		catch(Exception e)
		{
			Debuger.LogWarning(string.Format("LoadXml:{0}, Error:{1}", xmlString, e.Message));
		}
		
		// Reached when loading fails, for example when a failed download leaves an empty string,
		// so the callback still gets called, with an empty string.
		if(result != null)
		{
			result(string.Empty);
		}
	}
	
	private static void ClearData()
	{
	}
	
	private static GameInfo GetGameInfo(XmlElement node)
	{
		GameInfo info = new GameInfo();
		info.Url = GetString(node, "Url");
		info.Package = GetString(node, "Package");
		info.Icon = GetString(node, "Icon");
		info.Name = GetString(node, "Name");
		info.Desc = GetString(node, "Desc");
		info.CommunityPath = GetString(node, "CommunityPath");
		info.IosDownloadPath = GetString(node, "IosDownloadPath");
		info.AndroidDownloadPath = GetString(node, "AndroidDownloadPath");
		info.HelpVersion = GetString(node, "HelpVersion");
		info.HelpPath = GetString(node, "HelpPath");
		info.MailPath = GetString(node, "MailPath");
		info.Recommend_Pic_Path = GetString (node, "Pic");
		return info;
	}
	
	private static string GetString(XmlElement node, string attribute)
	{
		// For "Name" with sLanguage "English", this reads "Name_English" if present and "Name"
		// otherwise; an attribute that is absent gives an empty string.
		string languageAttribute = attribute + "_" + sLanguage;
		if(node.HasAttribute(languageAttribute))
		{
			return node.GetAttribute(languageAttribute);
		}
		return node.GetAttribute(attribute);
	}
	
	private static void SetLanguageData(string title, string close, string recommend, string current, string have, string notHave, string download, string open, string community, string help, string mail)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			mMoreGameManager.Call("SetLanguageData", title, close, recommend, current, have, notHave, download, open, community, help, mail);
		}
	}

	private void AddSelfData(GameInfo info)
	{
		// The entry is added only inside the help callback, so it can arrive after the other
		// entries and after GetRecommendData has already run.
		StartCoroutine(GetHelp(info.HelpVersion, info.HelpPath, (string help) => {
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
			{
				AppListInfo.Add (info.Recommend_Pic_Path);
			}
			else if(Application.platform == RuntimePlatform.Android)
			{
				mMoreGameManager.Call("AddSelfData", info.Icon, info.Name, info.Desc, info.CommunityPath, help, info.MailPath ,info.Recommend_Pic_Path);
			}
		}
		));
	}
	
	private static void AddRecommendData(GameInfo info)
	{		
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			AppListInfo.Add (info.Recommend_Pic_Path);
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			// Entries without a package are dropped on Android but still listed in the editor.
			if(string.IsNullOrEmpty(info.Package))
			{
				return;
			}
			mMoreGameManager.Call("AddRecommendData", info.Package, info.Icon, info.Name, info.Desc, info.AndroidDownloadPath, info.CommunityPath, info.Recommend_Pic_Path);
		}
	}
	
	private static void AddNormalData(GameInfo info)
	{
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			AppListInfo.Add (info.Recommend_Pic_Path);
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			if(string.IsNullOrEmpty(info.Package))
			{
				return;
			}
			mMoreGameManager.Call("AddNormalData", info.Package, info.Icon, info.Name, info.Desc, info.AndroidDownloadPath, info.CommunityPath, info.Recommend_Pic_Path);
		}
	}
	
	private static string GetRecommendData()
	{
		string recommendPic = string.Empty;
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			if (AppListInfo.Count > 0) {
				// The integer Range(0, 100) gives 0 to 99; with 3 entries, 99 gives 0.99 * 3 =
				// 2.97, which truncates to index 2, so the index stays below Count.
				recommendPic = AppListInfo[(int)(UnityEngine.Random.Range (0, 100) / 100.0f  * AppListInfo.Count)];
			}
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			recommendPic = mMoreGameManager.Call<string>("getRecommendData");
		}
		return recommendPic;
	}
}
