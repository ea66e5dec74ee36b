/*
 * Describes Android; its name comes from the enum value, and both folder names are "android".
 */
using com.elroria.warlands.fileLoading.enums;

namespace com.elroria.warlands.platform.platforms
{
	public class AndroidPlatform : APlatform 
	{
		public AndroidPlatform()
		{
			type = TargetPlatform.Android;

			name = type.ToString();

			filePathName = "android";
			assetBundleFolderName = "android";
		}
	}
}
