/*
 * Names of java.util.Locale methods that AndroidNativeSdkBridge invokes as strings.
 */
namespace com.elroria.warlands.utils.android{
    internal static class LocaleMethod {
        internal static string LocaleGetLanguage = "getLanguage";
        internal static string LocaleGetISO3Language = "getISO3Language";
        internal static string LocaleGetCountry = "getCountry";
    }
}
