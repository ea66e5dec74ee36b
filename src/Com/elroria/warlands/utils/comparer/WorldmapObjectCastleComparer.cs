using System.Collections.Generic;
using com.elroria.warlands.gameplay.worldmap;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.utils.comparer
{
    /// <summary>
    /// Orders the objects of a world map tile by whether they are castles (areas): ascending puts
    /// the castles first, descending last; other objects keep no particular order among
    /// themselves.
    /// </summary>
    public class WorldmapObjectCastleComparer : IComparer<WorldMapObjectIdentifier>
    {
        private readonly SortOrder sortOrder;

        public WorldmapObjectCastleComparer(SortOrder sortOrder)
        {
            this.sortOrder = sortOrder;
        }

        public int Compare(WorldMapObjectIdentifier x, WorldMapObjectIdentifier y)
        {
            int result = Rank(x).CompareTo(Rank(y));
            return sortOrder == SortOrder.Descending ? -result : result;
        }

        private static int Rank(WorldMapObjectIdentifier worldObject)
        {
            return worldObject.ObjectType == DataEntityTypeNetwork.DataEntityTypeType.AREA ? 0 : 1;
        }
    }
}
