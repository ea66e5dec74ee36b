using System;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.outposts
{
    /// <summary>
    /// Kind of an outpost: the resource it produces and its level (tier). Compares by value, so it
    /// keys the outpost prefabs.
    /// </summary>
    public struct OutpostType : IEquatable<OutpostType>
    {
        public OutpostType(ResourceType resource, int level)
        {
            Resource = resource;
            Level = level;
        }

        public ResourceType Resource { get; private set; }

        public int Level { get; private set; }

        public bool Equals(OutpostType other)
        {
            return Resource == other.Resource && Level == other.Level;
        }

        public override bool Equals(object obj)
        {
            return obj is OutpostType && Equals((OutpostType)obj);
        }

        public override int GetHashCode()
        {
            return (int)Resource * 31 + Level;
        }
    }
}
