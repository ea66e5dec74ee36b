/*
 * Locale formatting contract: Init, plus formatting of numbers, currency and percentages with a
 * decimal precision and rounding mode. Durations come in short, long or plain-number style, and
 * date-times in full, time-only or date-only form.
 */
using System;

namespace Elroria.Core.Localization
{
    public enum LocalizeDateTimeOptions
    {
        Full,
        TimeOnly,
        DateOnly
    }

    public enum LocalizeDurationOptions
    {
        Short,
        Long,
        PlainNumbers
    }

    public enum LocalizeRoundOption
    {
        Round,
        Ceil,
        Floor
    }

    public interface ILocalizeFormatter
    {
        void Init();
        /// <summary>
        /// Rounding defaults to Round when omitted, here and for currency and percentage.
        /// </summary>
        string FormatNumber(double number, int decimalPrecision, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round);
        string FormatCurrency(double number, int decimalPrecision, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round);
        string FormatPercentage(double number, int decimalPrecision, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round);
        string FormatDuration(TimeSpan timeSpan, LocalizeDurationOptions option);
        /// <summary>
        /// Defaults to TimeOnly, not Full, when options are omitted.
        /// </summary>
        string FormatDateTime(DateTime dateTime, LocalizeDateTimeOptions options = LocalizeDateTimeOptions.TimeOnly);
    }
}
