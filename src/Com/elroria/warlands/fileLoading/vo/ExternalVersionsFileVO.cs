/*
 * Holds a country number plus language, network and file-version maps, which are string
 * dictionaries, and prints them all for logging.
 */
using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.fileLoading.vo
{
	public class ExternalVersionsFileVO
	{
		public ExternalVersionsFileVO()
		{
			// The default instance has country 0 and three empty maps, never null.
			Country = 0;
			Languages = new Dictionary<string, string>();
			Networks = new Dictionary<string, string>();
			FileVersions = new Dictionary<string, string>();
		}

		public ExternalVersionsFileVO(int country, Dictionary<string, string> languages, Dictionary<string, string> networks)
		{
			// This overload starts with an empty file-version map.
			Country = country;
			Languages = languages;
			Networks = networks;
			FileVersions = new Dictionary<string, string>();
		}

		public ExternalVersionsFileVO(int country, Dictionary<string, string> languages, Dictionary<string, string> networks, Dictionary<string, string> fileVersions)
		{
			// The given dictionaries are stored by reference, so later changes made by the caller
			// show up here. Passing null leaves that property null.
			Country = country;
			Languages = languages;
			Networks = networks;
			FileVersions = fileVersions;
		}

		public int Country { get; set; }

		public Dictionary<string, string> Languages { get; private set; }

		public Dictionary<string, string> Networks { get; private set; }

		public Dictionary<string, string> FileVersions { get; private set; }

		public override string ToString()
		{
			// Each map is formatted with StringHelper.PrintDictionary.
			return string.Format("Country: {0}, Languages: {1}, Networks: {2}, FileVersions: {3}", Country, StringHelper.PrintDictionary(Languages), StringHelper.PrintDictionary(Networks), StringHelper.PrintDictionary(FileVersions));
		}
	}
}
