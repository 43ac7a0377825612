// Stand-in for UnityEngine.Shader: a shader known by name (no GPU code here).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_byName = new Dictionary<string, Shader>();

		Shader() { }

		// the same Shader object for the same name
		public static Shader Find(string name)
		{
			Shader s;
			if (name == null) return null;
			if (!s_byName.TryGetValue(name, out s)) { s = new Shader(); s.name = name; s_byName[name] = s; }
			return s;
		}
	}
}
