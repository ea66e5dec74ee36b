namespace com.elroria.warlands.environment.path.patterns
{
	/// <summary>
	/// Reads from the file server: the game's folder there holds the configs and, per platform,
	/// the asset bundles of each game version, each with its version file, and the maintenance
	/// file. The placeholders are filled in from EnvironmentData.
	/// </summary>
	public class LivePathPatterns : AbstractPathPatterns
	{
		public LivePathPatterns()
		{
			ProjectRoot = FileServerPath + "/{GameTitle}";
			ConfigRootFolder = ProjectRoot + "/config/{GameVersion}";
			AssetRootFolder = ProjectRoot + "/assets/{Platform}/{GameVersion}";
			ConfigFilesVersionFilePath = ConfigRootFolder + "/version.json";
			AssetFilesVersionFilePath = AssetRootFolder + "/version.json";
			MaintenanceFilePath = ProjectRoot + "/maintenance.json";
		}
	}
}
