using System.Collections.Generic;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Named values a dialog view saves when it closes and gets back when the same instance opens
	/// again. Reading a name that was not saved gives the type's default.
	/// </summary>
	public class ScreenViewState
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public void AddFloatState(string key, float value)
		{
			values[key] = value;
		}

		/// <summary>
		/// Returns this state, so a view can save and return it in one expression.
		/// </summary>
		public ScreenViewState AddIntState(string key, int value)
		{
			values[key] = value;
			return this;
		}

		public void AddStringState(string key, string value)
		{
			values[key] = value;
		}

		public float ReadFloatState(string key)
		{
			return Read<float>(key);
		}

		public int ReadIntState(string key)
		{
			return Read<int>(key);
		}

		public string ReadStringState(string key)
		{
			return Read<string>(key);
		}

		T Read<T>(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : default(T);
		}
	}
}
