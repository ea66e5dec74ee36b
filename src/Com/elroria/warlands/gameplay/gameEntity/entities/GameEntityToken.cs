using System;
using com.elroria.warlands.gameplay.gameEntity.serverData;

namespace com.elroria.warlands.gameplay.gameEntity.entities
{
    /// <summary>
    /// Identifies a game entity by its server id and entity type; used as the key of the entity
    /// model. Tokens order by type first, then by id.
    /// </summary>
    public class GameEntityToken : IComparable<GameEntityToken>
    {
        public int EntityId { get; private set; }
        public DataEntityTypeClient.DataEntityTypeType Type { get; private set; }

        public GameEntityToken(int entityId, DataEntityTypeClient.DataEntityTypeType type)
        {
            EntityId = entityId;
            Type = type;
        }

        /// <summary>
        /// A missing (null) token sorts before every token.
        /// </summary>
        public int CompareTo(GameEntityToken other)
        {
            if (other == null) return 1;
            int result = Type.CompareTo(other.Type);
            return result != 0 ? result : EntityId.CompareTo(other.EntityId);
        }

        public override bool Equals(object obj)
        {
            GameEntityToken other = obj as GameEntityToken;
            return other != null && other.EntityId == EntityId && other.Type == Type;
        }

        public override int GetHashCode()
        {
            return EntityId * 31 + (int)Type;
        }

        public static bool operator ==(GameEntityToken a, GameEntityToken b)
        {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(GameEntityToken a, GameEntityToken b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return Type + ":" + EntityId;
        }
    }
}
