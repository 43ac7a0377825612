// Stand-in for Unity's SystemInfo: facts about this machine (a stable device id derived from it, model, OS, memory).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class SystemInfo
	{
		static string s_id;

		public static string deviceUniqueIdentifier
		{
			get
			{
				if (s_id == null)
				{
					string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
					s_id = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(seed + "/" + Environment.UserName))).ToLowerInvariant();
				}
				return s_id;
			}
		}

		public static string deviceModel { get { return "PC (" + Environment.MachineName + ")"; } }
		public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
	}
}
