using System;
using System.Collections.Generic;

namespace com.elroria.warlands.utils
{
	/// <summary>
	/// Turns the separated strings of the balancing XML attributes (e.g. "1#4#7") into lists and
	/// back. An empty or missing string gives an empty list; empty parts are skipped.
	/// </summary>
	public static class StringToArrayConverter
	{
		public static List<int> SplitToIntsList(string text, char separator)
		{
			List<int> result = new List<int>();
			foreach (string part in SplitToStringsList(text, separator))
			{
				result.Add(int.Parse(part));
			}
			return result;
		}

		public static List<string> SplitToStringsList(string text, char separator)
		{
			if (string.IsNullOrEmpty(text))
			{
				return new List<string>();
			}
			return new List<string>(text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries));
		}

		public static string ToSeparatedString<T>(IEnumerable<T> values, char separator)
		{
			return values == null ? string.Empty : string.Join(separator.ToString(), values);
		}
	}
}
