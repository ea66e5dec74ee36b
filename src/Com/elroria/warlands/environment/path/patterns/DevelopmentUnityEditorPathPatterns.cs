using UnityEngine;

namespace com.elroria.warlands.environment.path.patterns
{
	/// <summary>
	/// Reads everything from the local project folder: configs and asset bundles from their
	/// folders, each with its version file. No maintenance file there means no maintenance.
	/// </summary>
	public class DevelopmentUnityEditorPathPatterns : AbstractPathPatterns
	{
		public DevelopmentUnityEditorPathPatterns()
		{
			ProjectRoot = Application.dataPath;
			ConfigRootFolder = ProjectRoot + "/Config";
			AssetRootFolder = ProjectRoot + "/AssetBundles";
			ConfigFilesVersionFilePath = ConfigRootFolder + "/version.json";
			AssetFilesVersionFilePath = AssetRootFolder + "/version.json";
			MaintenanceFilePath = ProjectRoot + "/maintenance.json";
		}
	}
}
