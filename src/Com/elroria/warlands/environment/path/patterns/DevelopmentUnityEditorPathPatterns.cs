using UnityEngine;

namespace com.elroria.warlands.environment.path.patterns
{
	/// <summary>
	/// Reads configs, assets and the maintenance file from the project folder.
	/// </summary>
	public class DevelopmentUnityEditorPathPatterns : AbstractPathPatterns
	{
		public DevelopmentUnityEditorPathPatterns()
		{
			ProjectRoot = Application.dataPath;
			ConfigRootFolder = "{ProjectRoot}/config";
			AssetRootFolder = "{ProjectRoot}/assets/{Platform}";
			ConfigFilesVersionFilePath = "{ProjectRoot}/config/version.json";
			AssetFilesVersionFilePath = "{ProjectRoot}/assets/{Platform}/version.json";
			MaintenanceFilePath = ProjectRoot + "/maintenance.json";
		}
	}
}
