using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Xml.Object;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Base of the objects on the world map (castles, outposts, treasures ...): the identifier
    /// (entity type and id) and map object type fixed at creation, and the position, kingdom and
    /// owner that the server's updates set.
    /// </summary>
    public abstract class AWorldmapObject
    {
        protected AWorldmapObject(DataEntityTypeNetwork.DataEntityTypeType entityType,
            DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType worldMapObjectType, int id)
        {
            Identifier = new WorldMapObjectIdentifier(entityType, id);
            WorldMapObjectType = worldMapObjectType;
        }

        public WorldMapObjectIdentifier Identifier { get; private set; }

        public DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType WorldMapObjectType { get; private set; }

        public IntVector2 Position { get; set; }

        public KingdomType KingdomType { get; set; }

        public int Version { get; set; }

        public int PlayerId { get; set; }

        public string OwnerName { get; set; }

        public int PlayerLevel { get; set; }

        public int FactionId { get; set; }

        public int AllianceId { get; set; }

        public string AllianceName { get; set; }
    }
}
