/*
 * World definition values: seed, world and file segment sizes, segment counts, midpoint, bits per
 * type and per variant, a compression flag, and the terrain types in use.
 */
using System.Collections.Generic;



using UnityEngine;

using com.elroria.warlands.utils.helpers;



namespace com.elroria.warlands.gameplay.worldmap

{
    public interface IWorldmapDefinition

    {

        int Seed { get; }

        IntVector2 WorldSize { get; }

        IntVector2 FileSegmentSize { get; }

        IntVector2 WorldMidPoint { get; }

        IntVector2 FileSegmentAmount{ get; }

        int BitsPerType { get; }

        int BitsPerVariant { get; }

        bool IsCompressed { get;}

        List<TerrainType> UsedTerrainTypes { get; }


    }

}
