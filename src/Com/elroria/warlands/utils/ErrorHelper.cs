/*
 * Turns an underscore-separated constant name into camelCase, so "LOGIN_PLAYER_IS_BANNED" becomes
 * "loginPlayerIsBanned" through invariant lowercasing and en-US title casing.
 */
using System.Globalization;

namespace com.elroria.warlands.utils
{
	public static class ErrorHelper
	{
		public static string ConvertConstantToTextId(string statusType)
		{
			var cleanStr = statusType.ToLowerInvariant();
			var parts = cleanStr.Split('_');
			var ti = new CultureInfo("en-US", false).TextInfo;
			cleanStr = parts[0];
			for (var i = 1; i < parts.Length; i++)
				cleanStr += ti.ToTitleCase(parts[i]);
			return cleanStr;
		}
	}
}
