/*
 * Instantiates one ground tile per expanded sector of an area, picking the prefab from the sector
 * state. Each clone goes under a given parent at the world position derived from the sector's grid
 * key.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.ground
{
    /// <summary>
    /// Factory that handles ground tile creation.
    /// </summary>
    public class GroundTileFactory
    {            
        private Transform halfDownPrefab;
        private Transform halfRightPrefab;
        private Transform fullPrefab;

        /// <summary>
        /// Keeps the prefabs as Transforms so Object.Instantiate returns the cloned Transform
        /// directly.
        /// </summary>
        public GroundTileFactory(GameObject halfDownPrefab, GameObject halfRightPrefab, GameObject fullPrefab)
        {
            this.halfDownPrefab = halfDownPrefab.transform;
            this.halfRightPrefab = halfRightPrefab.transform;
            this.fullPrefab = fullPrefab.transform;
        }

        public void CreateGroundTiles(IAreaExpansionModel expansionModel, Transform parent)
        {
            // Each entry pairs a sector grid coordinate with its state.
            var expandedSectors = expansionModel.GetAllExpandedSectors();

            for (int i = 0; i < expandedSectors.Count; i++)
            {
                var expandedSectorPair = expandedSectors[i];

                SpawnTile(expandedSectorPair, parent);
            }
        }

        private void SpawnTile(KeyValuePair<IntVector2, SectorState> pair, Transform parent)
        {
            var transform = CreateTile(pair.Value);

            // Parented first so the next line sets the position relative to the container.
            transform.SetParent(parent);
            transform.localPosition = CoordinatesHelper.GridToWorldPosition(pair.Key);
        }

        /// <summary>
        /// HalfHorizontal uses the half-down prefab and HalfVertical the half-right prefab; any
        /// other state yields null.
        /// </summary>
        private Transform CreateTile(SectorState state)
        {
            switch (state)
            {
                case SectorState.HalfHorizontal:
                    return Object.Instantiate(halfDownPrefab);

                case SectorState.HalfVertical:
                    return Object.Instantiate(halfRightPrefab);

                case SectorState.Full:
                    return Object.Instantiate(fullPrefab);

                default:
                    return null;
            }
        }
    }
}
