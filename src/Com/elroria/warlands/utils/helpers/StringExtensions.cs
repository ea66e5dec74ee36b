using System;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// Conversions of names kept as text.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// The enum member of that name (case ignored); a name that is no member throws.
		/// </summary>
		public static T ToEnum<T>(this string value) where T : struct
		{
			return (T)Enum.Parse(typeof(T), value, true);
		}
	}
}
