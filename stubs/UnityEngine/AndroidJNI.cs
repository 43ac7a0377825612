// Stand-in for UnityEngine.AndroidJNI: raw JNI calls; recorded, and answered with a null Java reference.
using System;

namespace UnityEngine
{
	public static class AndroidJNI
	{
		public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			AndroidJavaObject.Record(null, "CallObjectMethod", Array.ConvertAll(args ?? new jvalue[0], a => a.value));
			return IntPtr.Zero;
		}
	}
}
