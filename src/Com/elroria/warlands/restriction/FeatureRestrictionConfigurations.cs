using System.Collections.Generic;
using com.elroria.warlands.scenes.enums;
using UnityEngine;

namespace com.elroria.warlands.restriction
{
	/// <summary>
	/// Configuration of restricting and scene block
	/// </summary>
	public class FeatureRestrictionConfigurations : ScriptableObject
	{
		/// <summary>
		/// List of restrictions for different features.
		/// </summary>
		[HideInInspector][SerializeField]
		private List<FeatureRestrictionConfigurationEntry> restrictions;

		/// <summary>
		/// List of scene blocks
		/// </summary>
		[SerializeField]
		private List<SceneRestrictionConfigurationEntry> sceneRestrictions;

		/// <summary>
		/// Built on first use from the serialized lists and then cached. Later edits to the lists
		/// are not seen.
		/// </summary>
		private List<FeatureRestrictionVO> restrictionVos;
		private Dictionary<RestrictableFeature, FeatureRestrictionVO> featureToRestrictionVos;

		/// <summary>
		/// Returns a map of all configured restrictions and scene blocks
		/// </summary>
		public Dictionary<RestrictableFeature, FeatureRestrictionVO> GetRestrictionToVoMap()
		{
			if (featureToRestrictionVos != null)
				return featureToRestrictionVos;

			// Feature and scene entries share one dictionary, so a feature listed twice, in either
			// list, makes Add throw.
			featureToRestrictionVos = new Dictionary<RestrictableFeature, FeatureRestrictionVO>(restrictions.Count);
			for (int i = 0; i < restrictions.Count; i++)
			{
				var restriction = new FeatureRestrictionVO(restrictions[i].Feature,
														   restrictions[i].MinLevel,
														   restrictions[i].MaxLevel,
														   restrictions[i].RestrictionBuildingName)
				{
					NecessaryActiveQuestId = restrictions[i].RestrictionActiveQuestId
				};
				featureToRestrictionVos.Add(restrictions[i].Feature, restriction);
			}

			for (int i = 0; i < sceneRestrictions.Count; i++)
			{
				// Scene entries have no level, building or quest condition, only blocked scenes.
				var restriction = new FeatureRestrictionVO(sceneRestrictions[i].Feature,
														   0, 0,
														   string.Empty,
														   sceneRestrictions[i].BlockedScenes);
				featureToRestrictionVos.Add(sceneRestrictions[i].Feature, restriction);
			}

			return featureToRestrictionVos;
		}

		/// <summary>
		/// Returns a new list on each call, but the VOs inside are the cached instances.
		/// </summary>
		public List<FeatureRestrictionVO> GetRestrictionVOList()
		{
			return new List<FeatureRestrictionVO>(GetRestrictionToVoMap().Values);
		}

		[System.Serializable]
		public class SceneRestrictionConfigurationEntry
		{
			[SerializeField] private RestrictableFeature feature;
			[SerializeField] private List<SceneEnum> blockedScenes;

			public RestrictableFeature Feature { get { return feature; } set { feature = value; } }
			public List<SceneEnum> BlockedScenes { get { return blockedScenes; } set { blockedScenes = value; } }
		}

		/// <summary>
		/// Contains all configuration information for the restriction of the play to access features of the game
		/// </summary>
		/// <remarks>
		/// This data is part of the game configuration and is stored on the client.
		/// </remarks>
		[System.Serializable]
		public class FeatureRestrictionConfigurationEntry
		{
			[SerializeField]
			private RestrictableFeature feature;
			public RestrictableFeature Feature { get { return feature; } }

			[SerializeField]
			private string buildingNameForRestriction;
			public string RestrictionBuildingName { get { return buildingNameForRestriction; } }

			[SerializeField]
			private int restrictionActiveQuestId;
			public int RestrictionActiveQuestId { get { return restrictionActiveQuestId; } }

			[SerializeField]
			private int minLevel;
			public int MinLevel { get { return minLevel; } }

			[SerializeField]
			private int maxLevel;
			public int MaxLevel { get { return maxLevel; } }
		}
	}
}
