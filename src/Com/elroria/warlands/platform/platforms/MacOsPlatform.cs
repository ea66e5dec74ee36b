/*
 * Describes TargetPlatform.MacOs, named from the enum, with "macosx" as file and bundle folder.
 */
using com.elroria.warlands.fileLoading.enums;

namespace com.elroria.warlands.platform.platforms
{
	public class MacOsPlatform : APlatform 
	{
		public MacOsPlatform()
		{
			type = TargetPlatform.MacOs;
			
			name = type.ToString();

			filePathName = "macosx";
			assetBundleFolderName = "macosx";
		}
	}
}
