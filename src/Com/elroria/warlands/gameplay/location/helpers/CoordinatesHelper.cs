/*
 * Converts between world positions and grid cells using the GridConst of the configuration passed
 * to Init. Init must run before any conversion.
 */
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public static class CoordinatesHelper
    {
        private static LocationViewConfiguration config;

        public static void Init(LocationViewConfiguration config)
        {
            CoordinatesHelper.config = config;
        }

        public static IntVector2 WorldToGridPosition(Vector3 coords, bool round = false)
        {
            var position = new IntVector2();
            // Grid y grows toward negative world z. Example with GridConst 2: x 3.9 floors to cell
            // 1 but rounds to cell 2.
            if (round)
            {
                position.x = Mathf.RoundToInt(coords.x / config.GridConst);
                position.y = Mathf.RoundToInt(-coords.z / config.GridConst);
            }
            else
            {
                position.x = Mathf.FloorToInt(coords.x / config.GridConst);
                position.y = Mathf.FloorToInt(-coords.z / config.GridConst);
            }
            return position;
        }

        /// <summary>
        /// Gives the cell's corner at height 0, which is the inverse of the floor mode.
        /// </summary>
        public static Vector3 GridToWorldPosition(this IntVector2 position)
        {
            return new Vector3(position.x * config.GridConst, 0, -position.y * config.GridConst);
        }
    }
}
