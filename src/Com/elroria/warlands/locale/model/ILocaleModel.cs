/*
 * Locale state: a locale code plus language and country codes for both the device and the current
 * setting, all settable.
 */
namespace com.elroria.warlands.locale.model

{

    public interface ILocaleModel

    {

        string LocaleCode { get; set; }


        string DeviceLanguageCode { get; set; }


        string DeviceCountryCode { get; set; }


        string CurrentLanguageCode { get; set; }


        string CurrentCountryCode { get; set; }

    }

}
