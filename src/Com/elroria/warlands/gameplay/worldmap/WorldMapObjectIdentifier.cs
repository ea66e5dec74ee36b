using System;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Names one world map object by its entity type and id. Ids are unique only within a type, so
    /// identifiers compare by both (they key the map's spatial index and ignore sets).
    /// </summary>
    public struct WorldMapObjectIdentifier : IEquatable<WorldMapObjectIdentifier>
    {
        public WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType objectType, int id)
        {
            ObjectType = objectType;
            Id = id;
        }

        public DataEntityTypeNetwork.DataEntityTypeType ObjectType { get; private set; }

        public int Id { get; private set; }

        public bool Equals(WorldMapObjectIdentifier other)
        {
            return Id == other.Id && ObjectType == other.ObjectType;
        }

        public override bool Equals(object obj)
        {
            return obj is WorldMapObjectIdentifier && Equals((WorldMapObjectIdentifier)obj);
        }

        public override int GetHashCode()
        {
            return Id * 31 + (int)ObjectType;
        }

        public static bool operator ==(WorldMapObjectIdentifier left, WorldMapObjectIdentifier right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(WorldMapObjectIdentifier left, WorldMapObjectIdentifier right)
        {
            return !left.Equals(right);
        }

        public override string ToString()
        {
            return ObjectType + ":" + Id;
        }
    }
}
