using com.elroria.warlands.environment.path.constants;

namespace com.elroria.warlands.environment.path.patterns
{
	/// <summary>
	/// Reads configs and assets of the qa folder from the file server.
	/// </summary>
	public class QaTestPathPatterns : AbstractPathPatterns
	{
		public QaTestPathPatterns()
		{
			ProjectRoot = FileServerPath + "/{GameTitle}/qa";
			ConfigRootFolder = ProjectRoot + "/config";
			AssetRootFolder = ProjectRoot + "/assets/{Platform}";
			ConfigFilesVersionFilePath = ConfigRootFolder + "/version.json";
			AssetFilesVersionFilePath = AssetRootFolder + "/version.json";
			// Read as it is, without PathFactory, so it holds no placeholders.
			MaintenanceFilePath = PathConstants.Protocol + "media." + PathConstants.Domain + "/" + PathConstants.GameTitle + "/qa/maintenance.json";
		}
	}
}
