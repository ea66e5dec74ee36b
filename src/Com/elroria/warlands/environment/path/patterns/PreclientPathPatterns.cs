using com.elroria.warlands.environment.path.constants;

namespace com.elroria.warlands.environment.path.patterns
{
	/// <summary>
	/// Reads configs and assets of the preclient folder from the file server.
	/// </summary>
	public class PreclientPathPatterns : AbstractPathPatterns
	{
		public PreclientPathPatterns()
		{
			ProjectRoot = FileServerPath + "/{GameTitle}/preclient";
			ConfigRootFolder = ProjectRoot + "/config";
			AssetRootFolder = ProjectRoot + "/assets/{Platform}";
			ConfigFilesVersionFilePath = ConfigRootFolder + "/version.json";
			AssetFilesVersionFilePath = AssetRootFolder + "/version.json";
			// Read as it is, without PathFactory, so it holds no placeholders.
			MaintenanceFilePath = PathConstants.Protocol + "media." + PathConstants.Domain + "/" + PathConstants.GameTitle + "/preclient/maintenance.json";
		}
	}
}
