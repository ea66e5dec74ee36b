/*
 * Describes TargetPlatform.IOS, named from the enum, with "ios" as file and bundle folder.
 */
using com.elroria.warlands.fileLoading.enums;

namespace com.elroria.warlands.platform.platforms
{
	public class IosPlatform : APlatform 
	{
		public IosPlatform()
		{
			type = TargetPlatform.IOS;

			name = type.ToString();

			filePathName = "ios";
			assetBundleFolderName = "ios";
		}
	}
}
