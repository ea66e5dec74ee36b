using System;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.location.vos
{
    /// <summary>
    /// Identifies one construction of an area: ids are unique only within a construction type, so
    /// both together are the key. Tokens compare by value. Default (id -1, type None) stands for
    /// no construction.
    /// </summary>
    public struct BuildingToken : IEquatable<BuildingToken>
    {
        public static readonly BuildingToken Default = new BuildingToken(-1, ConstructionType.None);

        public BuildingToken(int id, ConstructionType constructionType)
        {
            ID = id;
            ConstructionType = constructionType;
        }

        public int ID { get; private set; }

        public ConstructionType ConstructionType { get; private set; }

        public bool Equals(BuildingToken other)
        {
            return ID == other.ID && ConstructionType == other.ConstructionType;
        }

        public override bool Equals(object obj)
        {
            return obj is BuildingToken && Equals((BuildingToken)obj);
        }

        public override int GetHashCode()
        {
            return ID * 31 + (int)ConstructionType;
        }

        public static bool operator ==(BuildingToken a, BuildingToken b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(BuildingToken a, BuildingToken b)
        {
            return !a.Equals(b);
        }
    }
}
