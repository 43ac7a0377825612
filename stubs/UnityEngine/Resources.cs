// Stand-in for Unity's Resources: text data (<path>.xml/.txt/.bytes/.json) is read from PlayerLoop.ResourceRoots
// as TextAssets; art that is not shipped comes back as a blank placeholder (a prefab GameObject outside the scene,
// or an empty object of the asked type), a missing TextAsset as null. A model placeholder holds the parts that the
// code finds by name, as the data file DogConfigs/Models gives them (<Model path component> of nested <Part name component>).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] s_extensions = { ".xml", ".txt", ".bytes", ".json" };
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance ?? typeof(Object);
			string key = type.FullName + ":" + path;
			Object cached;
			if (s_cache.TryGetValue(key, out cached) && cached) return cached;
			Object result = null;
			if (type.IsAssignableFrom(typeof(TextAsset))) result = LoadText(path);
			if ((object)result == null && type != typeof(TextAsset)) result = Placeholder(path, type);
			if ((object)result != null) s_cache[key] = result;
			return result;
		}

		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }

		public static T[] LoadAll<T>(string path) where T : Object
		{
			Object[] all = LoadAll(path, typeof(T));
			T[] r = new T[all.Length];
			Array.Copy(all, r, all.Length);
			return r;
		}

		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> found = new List<Object>();
			if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return found.ToArray();
			HashSet<string> seen = new HashSet<string>();
			foreach (string root in PlayerLoop.ResourceRoots)
			{
				string dir = FindPath(root, path);
				if (dir == null || !Directory.Exists(dir)) continue;
				foreach (string f in Directory.GetFiles(dir))
				{
					string name = Path.GetFileNameWithoutExtension(f);
					if (Array.IndexOf(s_extensions, Path.GetExtension(f).ToLowerInvariant()) < 0 || !seen.Add(name)) continue;
					found.Add(Load(path.TrimEnd('/') + "/" + name, typeof(TextAsset)));
				}
			}
			return found.ToArray();
		}

		public static void UnloadAsset(Object assetToUnload) { }

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

		internal static void ClearCache() { s_cache.Clear(); }

		static TextAsset LoadText(string path)
		{
			foreach (string root in PlayerLoop.ResourceRoots)
				foreach (string ext in s_extensions)
				{
					string file = FindPath(root, path + ext);
					if (file == null || !File.Exists(file)) continue;
					byte[] bytes = File.ReadAllBytes(file);
					string text;
					using (StreamReader r = new StreamReader(new MemoryStream(bytes), true)) text = r.ReadToEnd();
					return new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = text, bytes = bytes };
				}
			return null;
		}

		// the file or folder under root for a '/'-separated resource path, matching names without regard to case
		static string FindPath(string root, string path)
		{
			string exact = Path.Combine(root, path);
			if (File.Exists(exact) || Directory.Exists(exact)) return exact;
			string cur = root;
			foreach (string part in path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (!Directory.Exists(cur)) return null;
				string next = null;
				foreach (string e in Directory.GetFileSystemEntries(cur))
					if (string.Equals(Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) { next = e; break; }
				if (next == null) return null;
				cur = next;
			}
			return cur;
		}

		// an untyped load of art that is not shipped: the kind of asset that the game's folders hold at that path
		static Type KindOf(string path)
		{
			string p = path.ToLowerInvariant();
			if (p.Contains("prefab")) return typeof(GameObject);
			if (p.Contains("material") || p.Contains("atlases")) return typeof(Material);
			if (p.StartsWith("image/") || p.StartsWith("01_arts/pattern/") || p.Contains("/floor/") || p.Contains("/wall/")) return typeof(Texture2D);
			if (p.StartsWith("01_sound/")) return typeof(AudioClip);
			return typeof(GameObject);
		}

		// a model under a path of DogConfigs/Models gets its components and its parts (no meshes, no clips)
		static void AddModelParts(GameObject prefab, string path)
		{
			TextAsset data = (TextAsset)Load("DogConfigs/Models", typeof(TextAsset));
			if (data == null) return;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(data.text);
			foreach (XmlElement model in doc.DocumentElement.GetElementsByTagName("Model"))
			{
				if (!path.StartsWith(model.GetAttribute("path"), StringComparison.OrdinalIgnoreCase)) continue;
				AddComponents(prefab, model);
				AddParts(prefab.transform, model);
			}
		}

		static void AddParts(Transform parent, XmlElement element)
		{
			foreach (XmlNode node in element.ChildNodes)
			{
				if (!(node is XmlElement)) continue;
				GameObject part = new GameObject(((XmlElement)node).GetAttribute("name"), false);
				part.transform.parent = parent;
				AddComponents(part, (XmlElement)node);
				AddParts(part.transform, (XmlElement)node);
			}
		}

		static void AddComponents(GameObject go, XmlElement element)
		{
			foreach (string name in element.GetAttribute("component").Split(',', StringSplitOptions.RemoveEmptyEntries))
				go.AddComponent(Type.GetType("UnityEngine." + name));
		}

		static Object Placeholder(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(Object)) type = KindOf(path);
			if (type == typeof(GameObject))
			{
				GameObject prefab = new GameObject(name, false);
				// a sound prefab: an object with an AudioSource holding its (silent) clip
				if (path.StartsWith("01_Sound/", StringComparison.OrdinalIgnoreCase))
					prefab.AddComponent<AudioSource>().clip = new AudioClip { name = name };
				AddModelParts(prefab, path);
				return prefab;
			}
			if (type.IsAbstract && type.IsAssignableFrom(typeof(Texture2D))) type = typeof(Texture2D);
			if (type.IsAbstract || typeof(Component).IsAssignableFrom(type)) return null;
			Object o = type == typeof(Texture2D) ? new Texture2D(8, 8) : (Object)PlayerLoop.CreateInstance(type);
			o.name = name;
			return o;
		}
	}
}
