using Elroria.Core.Localization;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// A number as the player's language writes it (whole, rounded).
	/// </summary>
	public static class NumberExtensions
	{
		public static string ToLocalizedNumber(this int value)
		{
			return Localize.Number(value);
		}

		public static string ToLocalizedNumber(this long value)
		{
			return Localize.Number(value);
		}

		public static string ToLocalizedNumber(this float value)
		{
			return Localize.Number(value);
		}
	}
}
