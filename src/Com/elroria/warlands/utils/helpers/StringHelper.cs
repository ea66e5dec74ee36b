using System.Collections.Generic;
using System.Text;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// Text forms of collections for logs and ToString.
	/// </summary>
	public static class StringHelper
	{
		/// <summary>
		/// "{key: value, key: value}"; "null" for no dictionary.
		/// </summary>
		public static string PrintDictionary<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
		{
			if (dictionary == null)
			{
				return "null";
			}
			StringBuilder text = new StringBuilder("{");
			foreach (KeyValuePair<TKey, TValue> entry in dictionary)
			{
				if (text.Length > 1)
				{
					text.Append(", ");
				}
				text.Append(entry.Key).Append(": ").Append(entry.Value);
			}
			return text.Append("}").ToString();
		}
	}
}
