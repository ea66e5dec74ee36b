/*
 * Holds the device and current locale codes. Setting a device code also overwrites the matching
 * current code, so preference overrides have to be applied after the device reads. LocaleCode is
 * set separately and is never recomputed from the other codes.
 */
namespace com.elroria.warlands.locale.model
{
	public class LocaleModel : ILocaleModel
	{
		private string deviceLanguageCode;
		private string deviceCountryCode;


		public string LocaleCode
		{
			get;
			set;
		}

		public string DeviceLanguageCode
		{
			get
			{
				return deviceLanguageCode;
			}
			set
			{
				deviceLanguageCode = value;
				CurrentLanguageCode = deviceLanguageCode;
			}
		}

		public string DeviceCountryCode
		{
			get
			{
				return deviceCountryCode;
			}
			set
			{
				deviceCountryCode = value;
				CurrentCountryCode = deviceCountryCode;
			}
		}

		public string CurrentLanguageCode
		{
			get;
			set;
		}

		public string CurrentCountryCode
		{
			get;
			set;
		}
	}
}
