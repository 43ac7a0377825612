// Stand-in for UnityEngine.AndroidJNIHelper: JNI look-ups; without Java there is no method id (0).
using System;

namespace UnityEngine
{
	public static class AndroidJNIHelper
	{
		public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
		{
			AndroidJavaObject.Record(null, "GetMethodID", new object[] { methodName, signature });
			return IntPtr.Zero;
		}

		public static jvalue[] CreateJNIArgArray(object[] args)
		{
			return Array.ConvertAll(args ?? new object[0], a => new jvalue { value = a });
		}
	}
}
