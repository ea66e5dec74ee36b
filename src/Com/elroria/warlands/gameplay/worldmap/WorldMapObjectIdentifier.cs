using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Key of one world map object: its entity type and id. A value type, so two identifiers with
    /// the same type and id are equal (the tile index finds and removes objects by it).
    /// </summary>
    public struct WorldMapObjectIdentifier
    {
        public WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType objectType, int id)
        {
            ObjectType = objectType;
            Id = id;
        }

        public DataEntityTypeNetwork.DataEntityTypeType ObjectType { get; private set; }

        public int Id { get; private set; }

        public override string ToString()
        {
            return ObjectType + ":" + Id;
        }
    }
}
