/*
 * Decodes one segment's tiles from a byte array stored row by row, one byte per tile. The low
 * BitsPerVariant bits of each byte hold the variant and the bits above them hold the terrain type.
 * The constructor builds both masks once, so the getters only index, mask and shift.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class TerrainSegmentVO
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int BitsPerType { get; private set; }
        public int BitsPerVariant { get; private set; }

        private readonly byte[] rawData;

        private readonly int typeMask;
        private readonly int variantMask;

        public TerrainSegmentVO(byte[] rawData, int width, int height, int bitsPerType, int bitsPerVariant)
        {
            Width = width;
            Height = height;
            BitsPerType = bitsPerType;
            BitsPerVariant = bitsPerVariant;

            this.rawData = rawData;

            // With 3 variant bits the mask is 7, and typeMask is every other bit of
            // Int32.MaxValue, so a byte of 21 gives type (21 & ~7) >> 3 = 2 and variant 21 & 7 =
            // 5.
            variantMask = (int) (Mathf.Pow(2, bitsPerVariant) - 1);
            typeMask = Mathf.Abs(Int32.MaxValue ^ variantMask);
        }

        public WorldMapTerrainDefinition GetTerrainDefinition(int x, int y)
        {
            // The index is row-major, and negative coordinates or indexes past the array return
            // the None default.
            var index = y * Width + x;

            if (x > -1 && y > -1 && index < rawData.Length)
            {
                var tile = rawData[index];
                var type = (tile & typeMask) >> BitsPerVariant;
                var variant = tile & variantMask;

                return new WorldMapTerrainDefinition((TerrainType) type, variant);
            }

            return new WorldMapTerrainDefinition(TerrainType.None, 0);
        }

        public int GetTerrainVariant(int x, int y)
        {
            var index = y * Width + x;

            if (x > -1 && y > -1 && index < rawData.Length)
            {
                var variant = rawData[y * Width + x] & variantMask;
                return variant;
            }

            return 0;
        }

        public TerrainType GetTerrainType(int x, int y)
        {
            var index = y * Width + x;

            if (x > -1 && y > -1 && index < rawData.Length)
            {
                return (TerrainType) ((rawData[index] & typeMask) >> BitsPerVariant);
            }

            return TerrainType.None;
        }
    }
}
