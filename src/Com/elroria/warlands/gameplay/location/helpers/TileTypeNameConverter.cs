/*
 * Builds asset names for tile types once, by lower-casing the first letter of each enum member
 * name.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.view.castleview;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public static class TileTypeNameConverter
    {
        private static readonly Dictionary<TileType, string> mapping;

        static TileTypeNameConverter()
        {
            mapping = new Dictionary<TileType, string>();
            var tileTypes = (TileType[])Enum.GetValues(typeof(TileType));
            foreach (TileType t in tileTypes)
            {
                // Example: a member named StoneRoad maps to stoneRoad.
                char[] cs = t.ToString().ToCharArray();
                cs[0] = char.ToLower(cs[0]);
                mapping[t] = new string(cs);
            }
        }

        public static string ToAssetName(this TileType type)
        {
            // Values outside the defined members have no entry and throw KeyNotFoundException.
            return mapping[type];
        }
    }
}
