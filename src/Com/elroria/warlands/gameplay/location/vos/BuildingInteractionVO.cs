using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.vos
{
    /// <summary>
    /// The building being selected or dragged in the castle view: a copy of the area's BuildingVO,
    /// so a drag moves only this copy. CoveredCells are the grid cells it covers at its current
    /// (temporary) coordinates; ClearTempCoords puts it back where the area's building stands.
    /// WorldAnchor is where panels follow a building that cannot be moved.
    /// </summary>
    public class BuildingInteractionVO : BuildingVO
    {
        private readonly BuildingVO source;
        private readonly HashSet<IntVector2> coveredCells = new HashSet<IntVector2>();

        private BuildingInteractionVO(BuildingVO source) : base(source.XmlNode, source.ID)
        {
            this.source = source;
            BuildingStatus = source.BuildingStatus;
            ServerCoordinates = source.ServerCoordinates;
            Coordinates = source.Coordinates;
            FillTempCoords(source.Coordinates);
        }

        /// <summary>
        /// Null for no building.
        /// </summary>
        public static BuildingInteractionVO FromBuildingVO(BuildingVO building)
        {
            return building == null ? null : new BuildingInteractionVO(building);
        }

        public Vector3 WorldAnchor { get; set; }

        public HashSet<IntVector2> CoveredCells
        {
            get { return coveredCells; }
        }

        /// <summary>
        /// Covers Size cells from the given corner.
        /// </summary>
        public void FillTempCoords(IntVector2 coordinates)
        {
            coveredCells.Clear();
            IntVector2 size = Size;
            for (int x = 0; x < size.x; x++)
            {
                for (int y = 0; y < size.y; y++)
                {
                    coveredCells.Add(coordinates + new IntVector2(x, y));
                }
            }
        }

        public void ClearTempCoords()
        {
            Coordinates = source.Coordinates;
            FillTempCoords(source.Coordinates);
        }
    }
}
