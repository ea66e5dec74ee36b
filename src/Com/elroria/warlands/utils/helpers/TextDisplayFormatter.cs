using Elroria.Core.Localization;

namespace com.elroria.warlands.utils.helpers
{
	/// <summary>
	/// Writes stat and buff values for labels. A value of type "percent" is a fraction (0.05 is
	/// 5 %); any other type is a plain number. The signed forms put a plus before a positive
	/// value; a negative one already carries its minus.
	/// </summary>
	public static class TextDisplayFormatter
	{
		private const string PercentValueType = "percent";
		private const string PlusSign = "+";

		public static string FormatValue(double value, string valueType)
		{
			return valueType == PercentValueType ? FormatTextPercentage(value) : FormatTextPlain(value);
		}

		public static string FormatValueSigned(double value, string valueType, bool positive)
		{
			return FormatTextPlainSigned(FormatValue(value, valueType), positive);
		}

		public static string FormatTextPlain(double value)
		{
			return Localize.Number(value);
		}

		public static string FormatTextPlainSigned(string text, bool positive)
		{
			return positive ? PlusSign + text : text;
		}

		public static string FormatTextPercentage(double value, int decimalPrecision = 0)
		{
			return Localize.Percentage(value, decimalPrecision, LocalizeRoundOption.Round);
		}

		public static string FormatTextPercentageSigned(double value, bool positive, int decimalPrecision = 0)
		{
			return FormatTextPlainSigned(FormatTextPercentage(value, decimalPrecision), positive);
		}
	}
}
