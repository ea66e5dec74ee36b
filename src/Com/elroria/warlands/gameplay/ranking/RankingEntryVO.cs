using System;
using com.elroria.warlands.gameplay.player;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// One row of a ranking table: the rank (Index) and score, and the player or alliance it
    /// belongs to. Entries sort by rank.
    /// </summary>
    public class RankingEntryVO : IComparable<RankingEntryVO>
    {
        public int Index { get; set; }

        public int Score { get; set; }

        public int PlayerId { get; set; }

        public int AllianceId { get; set; }

        public string EntryName { get; set; }

        public string EntryTagline { get; set; }

        public FactionEnum Faction { get; set; }

        public int PointsEventId { get; set; }

        public bool IsOwnPlayer { get; set; }

        public int CompareTo(RankingEntryVO other)
        {
            return Index.CompareTo(other.Index);
        }
    }
}
