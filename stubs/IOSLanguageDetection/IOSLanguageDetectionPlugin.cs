// Stand-in for the iOS language detection plug-in: the device's country (ISO 3166) and language
// (ISO 639) codes, taken here from the culture of this machine; empty when the machine names none.
using System.Globalization;

public static class IOSLanguageDetectionPlugin
{
    public static string GetISO3166CountryCode()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        if (culture.Equals(CultureInfo.InvariantCulture) || culture.IsNeutralCulture)
        {
            return string.Empty;
        }
        return new RegionInfo(culture.Name).TwoLetterISORegionName;
    }

    public static string GetISO639LanguageCode()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        return culture.Equals(CultureInfo.InvariantCulture) ? string.Empty : culture.TwoLetterISOLanguageName;
    }
}
