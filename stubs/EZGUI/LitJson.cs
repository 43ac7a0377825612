// Stand-in for LitJSON (namespace LitJson): JsonMapper.ToObject(string) and JsonData as the callers use them
// (indexer by key and by position, explicit (string) cast, ToString). The parsing is Newtonsoft.Json's.
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
	public class JsonData
	{
		readonly JToken token;

		internal JsonData(JToken token)
		{
			this.token = token;
		}

		public JsonData this[string prop_name]
		{
			get
			{
				JObject obj = token as JObject;
				if (obj == null)
					throw new System.InvalidOperationException("Instance of JsonData is not a dictionary");
				JToken value;
				if (!obj.TryGetValue(prop_name, out value))
					throw new System.Collections.Generic.KeyNotFoundException(prop_name);
				return value.Type == JTokenType.Null ? null : new JsonData(value);
			}
		}

		public JsonData this[int index]
		{
			get
			{
				JArray arr = token as JArray;
				if (arr == null)
					throw new System.InvalidOperationException("Instance of JsonData is not a list");
				JToken value = arr[index];
				return value.Type == JTokenType.Null ? null : new JsonData(value);
			}
		}

		public static explicit operator string(JsonData data)
		{
			if (data == null)
				return null;
			if (data.token.Type != JTokenType.String)
				throw new System.InvalidCastException("Instance of JsonData doesn't hold a string");
			return (string)data.token;
		}

		/// <summary>
		/// Unlike LitJSON, whose ToString gives "JsonData object" or "JsonData array" for
		/// containers and "True" for booleans, this stub returns compact JSON text for them, such
		/// as {"a":1} or true.
		/// </summary>
		public override string ToString()
		{
			return token.Type == JTokenType.String ? (string)token : token.ToString(Formatting.None);
		}
	}

	public class JsonMapper
	{
		public static JsonData ToObject(string json)
		{
			JsonTextReader reader = new JsonTextReader(new StringReader(json));
			reader.DateParseHandling = DateParseHandling.None;
			JToken token = JToken.Load(reader);
			return token.Type == JTokenType.Null ? null : new JsonData(token);
		}
	}
}
