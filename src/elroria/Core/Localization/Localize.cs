using System;
using System.Collections;
using System.Collections.Generic;

namespace Elroria.Core.Localization
{
    /// <summary>
    /// Static access to the loaded language: texts by text id (with {KEY} or {0} placeholders filled
    /// in), urls, and numbers, percentages and durations through the formatter. A text id that the
    /// loaded language lacks comes back as the id itself (no language file ships with the scripts,
    /// so that is every id). After Dispose formatting calls fail.
    /// </summary>
    public static class Localize
    {
        private const string DebugPipe = "|";

        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>();
        private static ILocalizeFormatter formatter = CreateFormatter(null);

        /// <summary>
        /// While on, every text is framed in pipes, so untranslated or cut texts show in the UI.
        /// </summary>
        public static bool DebugModeActive { get; set; }

        public static string LoadedLanguageVersion { get; private set; }

        public static string LoadedLanguageDeployTime { get; private set; }

        /// <summary>
        /// Formats from now on as the language and country given (e.g. "de", "AT") write numbers
        /// and dates; an unknown pair falls back to the language alone, then to neutral formats.
        /// </summary>
        public static void Init(string languageCode, string countryCode)
        {
            formatter = CreateFormatter(string.IsNullOrEmpty(countryCode) ? languageCode : languageCode + "-" + countryCode);
        }

        public static void Dispose()
        {
            texts.Clear();
            formatter = null;
        }

        public static bool TryGetText(string textId, out string text)
        {
            text = null;
            if (textId == null || !texts.TryGetValue(textId, out text))
            {
                return false;
            }
            text = Decorate(text);
            return true;
        }

        public static string Text(string textId)
        {
            string text;
            return TryGetText(textId, out text) ? text : Decorate(textId);
        }

        public static string Text(string textId, Hashtable parameters)
        {
            string text = Text(textId);
            if (text == null || parameters == null)
            {
                return text;
            }
            foreach (DictionaryEntry entry in parameters)
            {
                text = text.Replace(Convert.ToString(entry.Key), Convert.ToString(entry.Value));
            }
            return text;
        }

        public static string Text(string textId, params object[] arguments)
        {
            string text = Text(textId);
            if (text == null || arguments == null)
            {
                return text;
            }
            for (int i = 0; i < arguments.Length; i++)
            {
                text = text.Replace("{" + i + "}", Convert.ToString(arguments[i]));
            }
            return text;
        }

        /// <summary>
        /// Urls are kept as texts of the language; they are never framed in debug pipes.
        /// </summary>
        public static string Url(string textId)
        {
            string url;
            return textId != null && texts.TryGetValue(textId, out url) ? url : textId;
        }

        public static string Number(double number, int decimalPrecision = 0, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round)
        {
            return formatter.FormatNumber(number, decimalPrecision, roundingOption);
        }

        public static string Percentage(double number, int decimalPrecision = 0, LocalizeRoundOption roundingOption = LocalizeRoundOption.Round)
        {
            return formatter.FormatPercentage(number, decimalPrecision, roundingOption);
        }

        public static string Duration(double seconds, LocalizeDurationOptions option)
        {
            return formatter.FormatDuration(TimeSpan.FromSeconds(seconds), option);
        }

        private static ILocalizeFormatter CreateFormatter(string cultureName)
        {
            ILocalizeFormatter created = new LocalizeFormatter(cultureName);
            created.Init();
            return created;
        }

        private static string Decorate(string text)
        {
            return DebugModeActive ? DebugPipe + text + DebugPipe : text;
        }
    }
}
