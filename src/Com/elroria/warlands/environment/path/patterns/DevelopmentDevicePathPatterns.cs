/*
 * Device patterns put the project root in streaming assets and the asset version file directly
 * inside it.
 */
namespace com.elroria.warlands.environment.path.patterns
{
	public class DevelopmentDevicePathPatterns :  DevelopmentUnityEditorPathPatterns  
	{
		public DevelopmentDevicePathPatterns()
		{
			SetProjectRootToStreamingAssets();
			AssetFilesVersionFilePath = ProjectRoot + "/version.json";
		}
	}
}
