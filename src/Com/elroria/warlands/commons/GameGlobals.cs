/*
 * Global constants: a one-byte game id, the local file protocol prefix, and two remote addresses,
 * one for a localization file and one for a logo image.
 */
using UnityEngine;
using com.elroria.warlands.environment.path.data;

namespace com.elroria.warlands.commons
{
	public static class GameGlobals
	{
		public const byte GameId = 24;

		public const string LocalProtocol = "file://";

		public const string LocalizationFilePath = "https://www.xmlfiles.com/examples/simple.xml";

		public const string LogoPath = "https://static.elroria.com/wp-content/uploads/2015/01/ogimage.jpg";
	}
}
