using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Xml.Object;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Base of every object on the world map (castles, heroes, npcs, treasures...): its identifier,
    /// the kingdom and tile it stands on and the owning player's data shown on its name plate.
    /// </summary>
    public abstract class AWorldmapObject
    {
        protected AWorldmapObject(DataEntityTypeNetwork.DataEntityTypeType entityType, DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType worldMapObjectType, int id)
        {
            Identifier = new WorldMapObjectIdentifier(entityType, id);
            WorldMapObjectType = worldMapObjectType;
        }

        public WorldMapObjectIdentifier Identifier { get; private set; }

        public DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType WorldMapObjectType { get; protected set; }

        public KingdomType KingdomType { get; set; }

        public IntVector2 Position { get; set; }

        public int PlayerId { get; set; }

        public int FactionId { get; set; }

        public string OwnerName { get; set; }

        public int PlayerLevel { get; set; }

        public int AllianceId { get; set; }

        public string AllianceName { get; set; }

        public int Version { get; set; }
    }
}
