using System.Collections.Generic;
using com.elroria.warlands.scenes.enums;

namespace com.elroria.warlands.restriction
{
	/// <summary>
	/// The conditions under which one feature opens: a player level range, a building that must
	/// stand, a quest that must be active, and the scenes in which it stays blocked.
	/// </summary>
	public class FeatureRestrictionVO
	{
		public FeatureRestrictionVO(RestrictableFeature feature, int minLevel, int maxLevel, string restrictionBuildingName, List<SceneEnum> blockedScenes = null)
		{
			Feature = feature;
			MinLevel = minLevel;
			MaxLevel = maxLevel;
			RestrictionBuildingName = restrictionBuildingName;
			BlockedScenes = blockedScenes ?? new List<SceneEnum>();
		}

		public RestrictableFeature Feature { get; private set; }

		public int MinLevel { get; private set; }

		public int MaxLevel { get; private set; }

		public string RestrictionBuildingName { get; private set; }

		public List<SceneEnum> BlockedScenes { get; private set; }

		/// <summary>
		/// 0 when the feature is not tied to a quest.
		/// </summary>
		public int NecessaryActiveQuestId { get; set; }
	}
}
