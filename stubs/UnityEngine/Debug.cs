// Stand-in for Unity's Debug: log messages go to the console (errors to stderr) and to Application's log callback.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Write(LogType.Log, message, null); }
		/// <summary>
		/// The context object is ignored here, while Unity uses it to highlight that object when
		/// the console entry is clicked in the Editor.
		/// </summary>
		public static void Log(object message, Object context) { Write(LogType.Log, message, null); }
		public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, null); }
		public static void LogError(object message) { Write(LogType.Error, message, null); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message, null); }
		public static void LogException(Exception exception) { LogException(exception, null); }

		public static void LogException(Exception exception, Object context)
		{
			Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
		}


		static void Write(LogType type, object message, string stackTrace)
		{
			string text = message == null ? "Null" : message.ToString();
			if (stackTrace == null) stackTrace = type == LogType.Log ? "" : Environment.StackTrace;
			if (type == LogType.Log) Console.Out.WriteLine(text);
			else if (type == LogType.Exception) Console.Error.WriteLine(text + "\n" + stackTrace);
			else Console.Error.WriteLine(type + ": " + text);
			Application.Log(text, stackTrace, type);
		}
	}
}
