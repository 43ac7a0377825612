// Stand-in for UnityEngine.AndroidJavaObject: a handle on a Java object. This player is not on Android, so there is
// no Java: every call is recorded in AndroidJavaObject.Calls and answers as if Java were absent (default values:
// null, false, 0), without throwing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		// one call made through the bridge (stand-in only, for tests)
		public sealed class JavaCall
		{
			public string ClassName;
			public string Method;
			public object[] Args;
		}

		public static readonly List<JavaCall> Calls = new List<JavaCall>();

		internal readonly string m_className;

		internal AndroidJavaObject(string className, bool isClass) { m_className = className; }

		public AndroidJavaObject(string className, params object[] args)
		{
			m_className = className;
			Record(className, "<init>", args);
		}

		internal static void Record(string className, string method, object[] args)
		{
			lock (Calls) Calls.Add(new JavaCall { ClassName = className, Method = method, Args = args ?? new object[0] });
		}

		public void Call(string methodName, params object[] args) { Record(m_className, methodName, args); }

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			Record(m_className, methodName, args);
			return default(ReturnType);
		}

		public void CallStatic(string methodName, params object[] args) { Record(m_className, methodName, args); }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			Record(m_className, methodName, args);
			return default(ReturnType);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			Record(m_className, fieldName, null);
			return default(FieldType);
		}

		public IntPtr GetRawObject() { return IntPtr.Zero; }
		public IntPtr GetRawClass() { return IntPtr.Zero; }

		public void Dispose() { }
	}
}
