/*
 * An immutable value that describes one segment load: its indexes in the segment grid, its size in
 * tiles, and whether its data is gzip-compressed.
 */
using System;

namespace com.elroria.warlands.gameplay.worldmap
{
    public struct WorldMapSegmentRequest : IEquatable<WorldMapSegmentRequest>
    {
        private readonly int segmentX;
        private readonly int segmentY;
        
        private readonly int segmentWidth;
        private readonly int segmentHeight;

        private readonly bool isCompressed;
        
        public WorldMapSegmentRequest(int segmentX, int segmentY, int segmentWidth, int segmentHeight, bool isCompressed)
        {
            this.segmentX       = segmentX;
            this.segmentY       = segmentY;
            this.segmentWidth   = segmentWidth;
            this.segmentHeight  = segmentHeight;
            this.isCompressed   = isCompressed;
        }

        public int SegmentWidth
        {
            get { return segmentWidth; }
        }

        public int SegmentHeight
        {
            get { return segmentHeight; }
        }

        public int SegmentX
        {
            get { return segmentX; }
        }

        public bool IsCompressed
        {
            get { return isCompressed; }
        }

        public int SegmentY
        {
            get { return segmentY; }
        }
        
        public bool Equals(WorldMapSegmentRequest other)
        {
            // Width and height are not compared, so two requests for the same segment and
            // compression flag count as equal, and the service's queue uses this to skip
            // duplicates.
            return segmentX == other.segmentX && segmentY == other.segmentY && isCompressed == other.isCompressed;
        }
    }
}
