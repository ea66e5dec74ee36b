using com.elroria.warlands.environment.path.constants;

namespace com.elroria.warlands.environment.path.patterns
{
	/// <summary>
	/// Reads configs and assets of the live folder from the file server.
	/// </summary>
	public class LivePathPatterns : AbstractPathPatterns
	{
		public LivePathPatterns()
		{
			ProjectRoot = FileServerPath + "/{GameTitle}/live";
			ConfigRootFolder = ProjectRoot + "/config";
			AssetRootFolder = ProjectRoot + "/assets/{Platform}";
			ConfigFilesVersionFilePath = ConfigRootFolder + "/version.json";
			AssetFilesVersionFilePath = AssetRootFolder + "/version.json";
			// Read as it is, without PathFactory, so it holds no placeholders.
			MaintenanceFilePath = PathConstants.Protocol + "media." + PathConstants.Domain + "/" + PathConstants.GameTitle + "/live/maintenance.json";
		}
	}
}
