using UnityEngine;

namespace com.elroria.warlands.fileLoading.config
{
	/// <summary>
	/// The asset bundle settings chosen for this build. The file data model only holds it.
	/// </summary>
	public class AssetBundlesSelectedConfiguration : ScriptableObject
	{
	}
}
