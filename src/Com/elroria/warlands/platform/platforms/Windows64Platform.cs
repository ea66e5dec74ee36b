/*
 * Describes TargetPlatform.Windows64, named from the enum, with "windows64" as both file and
 * bundle folder.
 */
using com.elroria.warlands.fileLoading.enums;

namespace com.elroria.warlands.platform.platforms
{
	public class Windows64Platform : APlatform 
	{
		public Windows64Platform()
		{
			type = TargetPlatform.Windows64;
			
			name = type.ToString();

			filePathName = "windows64";
			assetBundleFolderName = "windows64";
		}
	}
}
