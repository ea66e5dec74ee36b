/*
 * Formats numbers, currency, percentages, durations and date-times for one culture chosen in Init.
 * The constructor only stores the name. Until Init runs, culture is null, and the format calls
 * fall back to the current culture, as .NET does for a null format provider. Number, currency and
 * percentage formatting first round the value to the requested decimals with the chosen rounding
 * mode. The culture's "N" or "C" format then adds separators and symbols, and FormatPercentage
 * builds on FormatNumber.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Elroria.Core.Localization
{
    /// <summary>
    /// The formatter Localize works with: numbers with the culture's group separators, percentages
    /// from a fraction (0.25 gives 25 %), durations by their largest units.
    /// </summary>
    public class LocalizeFormatter : ILocalizeFormatter
    {
        private readonly string cultureName;
        private CultureInfo culture;

        /// <summary>
        /// Without a culture name the formatter uses the system's culture.
        /// </summary>
        public LocalizeFormatter(string cultureName)
        {
            this.cultureName = cultureName;
        }

        public void Init()
        {
            culture = string.IsNullOrEmpty(cultureName) ? CultureInfo.CurrentCulture : FindCulture(cultureName);
        }

        private static CultureInfo FindCulture(string name)
        {
            try
            {
                return CultureInfo.GetCultureInfo(name.Replace('_', '-'));
            }
            catch (CultureNotFoundException)
            {
                // When a name is unknown, the part before the first separator is tried,
                // recursively, so "xx-YY" tries "xx". A name with no separator, or one that starts
                // with a separator, ends at the invariant culture.
                int separator = name.IndexOfAny(new[] { '-', '_' });
                return separator > 0 ? FindCulture(name.Substring(0, separator)) : CultureInfo.InvariantCulture;
            }
        }

        public string FormatNumber(double number, int decimalPrecision, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round)
        {
            // Rounding happens before formatting so that Ceil and Floor decide the last digit. For
            // example, 2.341 with precision 2 and Ceil becomes 2.35, which "N2" then prints with
            // the culture's separators.
            return RoundTo(number, decimalPrecision, roundingOption).ToString("N" + decimalPrecision, culture);
        }

        public string FormatCurrency(double number, int decimalPrecision, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round)
        {
            return RoundTo(number, decimalPrecision, roundingOption).ToString("C" + decimalPrecision, culture);
        }

        public string FormatPercentage(double number, int decimalPrecision, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round)
        {
            // For example, 0.256 with precision 1 becomes 25.6 and then "25.6 %". The space and
            // percent sign are fixed and do not come from the culture.
            return FormatNumber(number * 100d, decimalPrecision, roundingOption) + " %";
        }

        /// <summary>
        /// Short: the two largest non-zero units ("2d 5h"); Long: every non-zero unit in words;
        /// PlainNumbers: hours, minutes and seconds as "h:mm:ss". Negative spans count as zero.
        /// </summary>
        public string FormatDuration(TimeSpan timeSpan, LocalizeDurationOptions option)
        {
            if (timeSpan < TimeSpan.Zero)
            {
                timeSpan = TimeSpan.Zero;
            }
            if (option == LocalizeDurationOptions.PlainNumbers)
            {
                // TotalHours keeps whole days inside the hour count, so 1 day, 2 hours, 3 minutes
                // and 4 seconds gives "26:03:04".
                return string.Format(culture, "{0}:{1:00}:{2:00}", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
            }
            bool isShort = option == LocalizeDurationOptions.Short;
            int[] values = { timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds };
            string[] units = isShort ? new[] { "d", "h", "m", "s" } : new[] { " days", " hours", " minutes", " seconds" };
            List<string> parts = new List<string>();
            // In Short mode the loop stops after two parts, and once the first part is taken the
            // next unit is added even when it is zero. So 2 days, 0 hours and 5 minutes gives "2d
            // 0h". Long mode skips zeros, so the same span gives "2 days 5 minutes", and units
            // stay plural, as in "1 days".
            for (int i = 0; i < values.Length && (!isShort || parts.Count < 2); i++)
            {
                if (values[i] > 0 || (parts.Count > 0 && isShort))
                {
                    parts.Add(values[i] + units[i]);
                }
            }
            // A span under one second gives "0s" in Short mode or "0 seconds" in Long mode.
            return parts.Count > 0 ? string.Join(" ", parts.ToArray()) : "0" + units[units.Length - 1];
        }

        public string FormatDateTime(DateTime dateTime, LocalizeDateTimeOptions options = LocalizeDateTimeOptions.TimeOnly)
        {
            // Full uses the culture's short date with short time ("g"). Every option other than
            // Full and DateOnly gets the short time pattern.
            switch (options)
            {
                case LocalizeDateTimeOptions.Full:
                    return dateTime.ToString("g", culture);
                case LocalizeDateTimeOptions.DateOnly:
                    return dateTime.ToString("d", culture);
                default:
                    return dateTime.ToString("t", culture);
            }
        }

        private static double RoundTo(double number, int decimalPrecision, LocalizeRoundOption roundingOption)
        {
            // Scaling moves the chosen decimal to the units digit. With precision 1, 2.45 becomes
            // 24.5, which Round takes away from zero to 25, returning 2.5, while Floor would
            // return 2.4.
            double factor = Math.Pow(10, decimalPrecision);
            switch (roundingOption)
            {
                case LocalizeRoundOption.Ceil:
                    return Math.Ceiling(number * factor) / factor;
                case LocalizeRoundOption.Floor:
                    return Math.Floor(number * factor) / factor;
                default:
                    return Math.Round(number * factor, MidpointRounding.AwayFromZero) / factor;
            }
        }
    }
}
