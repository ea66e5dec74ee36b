using System;
using com.elroria.warlands.gameplay.gameEntity.serverData;

namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    /// <summary>
    /// Identifies a game entity by its server id and entity type; used as the key of the entity
    /// model. A value: an entity without a parent yet holds the default token (ROOT, 0), which
    /// names no entity and orders before every other token. Tokens order by type first, then by
    /// id.
    /// </summary>
    public struct GameEntityToken : IComparable<GameEntityToken>, IEquatable<GameEntityToken>
    {
        public int EntityId { get; private set; }
        public DataEntityTypeClient.DataEntityTypeType Type { get; private set; }

        public GameEntityToken(int entityId, DataEntityTypeClient.DataEntityTypeType type)
        {
            EntityId = entityId;
            Type = type;
        }

        public int CompareTo(GameEntityToken other)
        {
            int result = Type.CompareTo(other.Type);
            return result != 0 ? result : EntityId.CompareTo(other.EntityId);
        }

        public bool Equals(GameEntityToken other)
        {
            return other.EntityId == EntityId && other.Type == Type;
        }

        public override bool Equals(object obj)
        {
            return obj is GameEntityToken && Equals((GameEntityToken)obj);
        }

        public override int GetHashCode()
        {
            return EntityId * 31 + (int)Type;
        }

        public static bool operator ==(GameEntityToken a, GameEntityToken b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(GameEntityToken a, GameEntityToken b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return Type + ":" + EntityId;
        }
    }
}
