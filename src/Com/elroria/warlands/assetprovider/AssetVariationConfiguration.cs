/*
 * Stores the season event settings and a list of asset variation definitions, and indexes the list
 * by asset ID into three lookup tables, one per priority. RefreshDictionary rebuilds the tables
 * and must have run before GetVariationDefinition is used; the provider's Initialize and the
 * editor's OnValidate both call it. The first definition for an ID wins, and later duplicates are
 * recorded as colliding.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.assetprovider
{
    public class AssetVariationConfiguration : ScriptableObject
    {
        [SerializeField]
        private bool seasonEventActive;

        [SerializeField]
        private string seasonEventId;

        [SerializeField]
        private List<AssetVariationDefinition> configs = new List<AssetVariationDefinition>();

        /// <summary>
        /// These tables are rebuilt from configs by RefreshDictionary and are null before its first
        /// run.
        /// </summary>
        [SerializeField]
        private Dictionary<string, AssetVariationDefinition> configByAssetId;

        [SerializeField]
        private Dictionary<string, AssetVariationDefinition> priorityConfigByAssetId;

        [SerializeField]
        private Dictionary<string, AssetVariationDefinition> mixedConfigByAssetId;

        [SerializeField]
        private HashSet<string> collidingIds;

        public string SeasonEventId
        {
            get { return seasonEventId; }
        }

        public bool SeasonEventActive
        {
            get
            {
                // An active flag with no event ID counts as inactive, so no "_season_" ID is ever
                // built with an empty suffix.
                if (seasonEventActive && string.IsNullOrEmpty(seasonEventId))
                {
                    return false;
                }
                return seasonEventActive;
            }
        }

        public bool HasDuplicates
        {
            // True when RefreshDictionary found at least one repeated or missing asset ID.
            get { return collidingIds == null ? false : collidingIds.Count > 0; }
        }

        public List<AssetVariationDefinition> Variations
        {
            get { return configs; }
        }

        /// <summary>
        /// Looks in priority, then normal, then mixed; since RefreshDictionary puts each ID in at
        /// most one table, the order only matters if the tables are changed some other way. This
        /// method throws if the tables were never built.
        /// </summary>
        public AssetVariationDefinition GetVariationDefinition(string id)
        {
            if (priorityConfigByAssetId.ContainsKey(id))
            {
                return priorityConfigByAssetId[id];
            }
            if (configByAssetId.ContainsKey(id))
            {
                return configByAssetId[id];
            }
            if (mixedConfigByAssetId.ContainsKey(id))
            {
                return mixedConfigByAssetId[id];
            }
            return null;
        }

        public bool ConfigsContainEntry(string id)
        {
            // Unlike GetVariationDefinition, this returns false when the tables were never built,
            // instead of throwing.
            if (configByAssetId != null && priorityConfigByAssetId != null && mixedConfigByAssetId != null)
            {
                return configByAssetId.ContainsKey(id) || priorityConfigByAssetId.ContainsKey(id) || mixedConfigByAssetId.ContainsKey(id);
            }
            return false;
        }

        public bool IsColliding(string id)
        {
            if (collidingIds != null)
            {
                return collidingIds.Contains(id);
            }
            return false;
        }

        public void RefreshDictionary()
        {
            configByAssetId = new Dictionary<string, AssetVariationDefinition>();
            priorityConfigByAssetId = new Dictionary<string, AssetVariationDefinition>();
            mixedConfigByAssetId = new Dictionary<string, AssetVariationDefinition>();
            collidingIds = new HashSet<string>();

            for (int i = 0; i < configs.Count; i++)
            {
                AssetVariationDefinition definition = configs[i];

                // An ID already in any of the three tables, or a definition with no AssetId, is
                // not added; so for two entries with ID "orc", the first one in the list is kept
                // whatever its priority.
                if (!priorityConfigByAssetId.ContainsKey(definition.AssetId) &&
                    !configByAssetId.ContainsKey(definition.AssetId) &&
                    !mixedConfigByAssetId.ContainsKey(definition.AssetId) &&
                    !string.IsNullOrEmpty(definition.AssetId))
                {
                    switch (definition.Priority)
                    {
                        case VariationPriorityType.Mixed:
                            mixedConfigByAssetId.Add(definition.AssetId, definition);
                            break;
                        case VariationPriorityType.Normal:
                            configByAssetId.Add(definition.AssetId, definition);
                            break;
                        case VariationPriorityType.Prioritary:
                            priorityConfigByAssetId.Add(definition.AssetId, definition);
                            break;
                    }
                }
                else
                {
                    // Both duplicates and entries with no ID end up here, which is what
                    // HasDuplicates and IsColliding report.
                    collidingIds.Add(definition.AssetId);
                }
            }
        }

        /// <summary>
        /// Unity calls this when the asset is changed in the editor, so the tables and collision
        /// set match the edited list.
        /// </summary>
        private void OnValidate()
        {
            RefreshDictionary();
        }
    }

    /// <summary>
    /// One configured entry: the base asset ID, an optional variation suffix, and the priority that
    /// decides both the lookup table and the variant order in AssetProvider.
    /// </summary>
    [System.Serializable]
    public class AssetVariationDefinition
    {
        public string AssetId;
        public string Variation;
        public VariationPriorityType Priority;
    }
}
