using System.Collections.Generic;
using com.elroria.warlands.ggLog;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace com.elroria.warlands.utils.json
{
	/// <summary>
	/// Reads values from parsed JSON. A required value that is missing or of the wrong kind is
	/// logged as a warning under the given log type and read as 0, false or null; an optional one
	/// is read the same way without a warning.
	/// </summary>
	public static class JsonTools
	{
		public static T ParseJson<T>(string json) where T : JToken
		{
			return (T)JToken.Parse(json);
		}

		public static int GetInteger(JToken token, string key, LogMessageType logType = LogMessageType.Network)
		{
			JToken value = GetValue(token, key, logType, true);
			return value != null ? value.Value<int>() : 0;
		}

		public static int GetOptionalInteger(JToken token, string key)
		{
			JToken value = GetValue(token, key, LogMessageType.Network, false);
			return value != null ? value.Value<int>() : 0;
		}

		public static bool GetBoolean(JToken token, string key, LogMessageType logType = LogMessageType.Network)
		{
			JToken value = GetValue(token, key, logType, true);
			return value != null && value.Value<bool>();
		}

		public static string GetString(JToken token, string key, LogMessageType logType = LogMessageType.Network)
		{
			JToken value = GetValue(token, key, logType, true);
			return value != null ? value.Value<string>() : null;
		}

		public static string GetOptionalString(JToken token, string key)
		{
			JToken value = GetValue(token, key, LogMessageType.Network, false);
			return value != null ? value.Value<string>() : null;
		}

		/// <summary>
		/// The name of a property token ("12" of "12": {...}); null for any other token.
		/// </summary>
		public static string GetName(JToken token, LogMessageType logType = LogMessageType.Network)
		{
			JProperty property = token as JProperty;
			if (property == null)
			{
				Warn(logType, "JSON token is not a named property: " + token);
				return null;
			}
			return property.Name;
		}

		/// <summary>
		/// An object of number keys and number values ({"101": 5}); keys that are not numbers are
		/// skipped. Empty, never null, when the object is missing.
		/// </summary>
		public static Dictionary<int, int> GetIntToIntDictionary(JToken token, string key, LogMessageType logType = LogMessageType.Network)
		{
			Dictionary<int, int> result = new Dictionary<int, int>();
			JObject obj = GetValue(token, key, logType, true) as JObject;
			if (obj == null)
			{
				return result;
			}
			foreach (JProperty property in obj.Properties())
			{
				int id;
				if (int.TryParse(property.Name, out id))
				{
					result[id] = property.Value.Value<int>();
				}
			}
			return result;
		}

		private static JToken GetValue(JToken token, string key, LogMessageType logType, bool required)
		{
			JToken value = token != null && token.Type == JTokenType.Object ? token[key] : null;
			if (value == null || value.Type == JTokenType.Null)
			{
				if (required)
				{
					Warn(logType, "JSON value missing: " + key);
				}
				return null;
			}
			return value;
		}

		private static void Warn(LogMessageType logType, string message)
		{
			Debug.LogWarning("[" + logType + "] " + message);
		}
	}
}
