/*
 * Describes TargetPlatform.MacUniv, named from the enum, with "macUniv" as file and bundle folder.
 */
using com.elroria.warlands.fileLoading.enums;

namespace com.elroria.warlands.platform.platforms
{
	public class OSXPlatform : APlatform 
	{
		public OSXPlatform()
		{
			type = TargetPlatform.MacUniv;
			
			name = type.ToString();

			filePathName = "macUniv";
			assetBundleFolderName = "macUniv";
		}
	}
}
