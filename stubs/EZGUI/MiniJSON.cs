// Stand-in for MiniJSON as the project names it (CalneTia.MiniJSON.Json): Deserialize gives what MiniJSON gives
// (Dictionary<string,object>, List<object>, string, long, double, bool, null; null for text that is not JSON).
// The parsing is Newtonsoft.Json's.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneTia.MiniJSON
{
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (json == null)
				return null;
			try
			{
				JsonTextReader reader = new JsonTextReader(new StringReader(json));
				reader.DateParseHandling = DateParseHandling.None;
				return ToPlain(JToken.Load(reader));
			}
			catch (JsonReaderException)
			{
				return null;
			}
		}

		static object ToPlain(JToken token)
		{
			switch (token.Type)
			{
				case JTokenType.Object:
					Dictionary<string, object> dict = new Dictionary<string, object>();
					foreach (JProperty p in ((JObject)token).Properties())
						dict[p.Name] = ToPlain(p.Value);
					return dict;
				case JTokenType.Array:
					List<object> list = new List<object>();
					foreach (JToken t in (JArray)token)
						list.Add(ToPlain(t));
					return list;
				case JTokenType.Integer:
					return (long)token;
				case JTokenType.Float:
					return (double)token;
				case JTokenType.Boolean:
					return (bool)token;
				case JTokenType.Null:
				case JTokenType.Undefined:
					return null;
				default:
					return (string)token;
			}
		}
	}
}
