// Stand-in for Unity's Application: a desktop player on this machine (platform, paths, levels, quit, URLs, log hook).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		static LogCallback s_logCallback;
		[ThreadStatic] static bool s_inCallback;

		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel { get; private set; }
		public static bool isLoadingLevel { get; private set; }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static List<string> OpenedURLs { get; } = new List<string>();

		public static SystemLanguage systemLanguage
		{
			get
			{
				// Only Chinese, Japanese, Korean and English are told apart here, and any other UI
				// culture gives Unknown, where Unity reports that language, such as French.
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "zh": return SystemLanguage.Chinese;
					case "ja": return SystemLanguage.Japanese;
					case "ko": return SystemLanguage.Korean;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(p))
					p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "DogsGame");
				Directory.CreateDirectory(p);
				return p;
			}
		}

		public static string temporaryCachePath
		{
			get { string p = Path.Combine(Path.GetTempPath(), "DogsGame"); Directory.CreateDirectory(p); return p; }
		}


		public static void LoadLevel(string name) { PlayerLoop.LoadLevel(name, loadedLevel); }
		public static void LoadLevel(int index) { PlayerLoop.LoadLevel(index.ToString(), index); }

		public static void Quit() { PlayerLoop.QuitRequested = true; }

		/// <summary>
		/// Unity opens the URL in the browser, but this stub only records it in OpenedURLs and logs
		/// it.
		/// </summary>
		public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("OpenURL: " + url); }

		public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }

		internal static void Log(string condition, string stackTrace, LogType type)
		{
			LogCallback cb = s_logCallback;
			if (cb == null || s_inCallback) return;
			s_inCallback = true;
			try { cb(condition, stackTrace, type); }
			catch (Exception e) { Console.Error.WriteLine("log callback failed: " + e); }
			finally { s_inCallback = false; }
		}

		internal static void SetLoading(bool loading) { isLoadingLevel = loading; }

		internal static void SetLevel(string name, int index)
		{
			loadedLevelName = name;
			loadedLevel = index;
			isLoadingLevel = false;
		}

		internal static void ResetState()
		{
			SetLevel("", 0);
			s_logCallback = null;
			OpenedURLs.Clear();
		}
	}
}
