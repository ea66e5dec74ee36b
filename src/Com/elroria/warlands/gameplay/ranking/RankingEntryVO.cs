using com.elroria.warlands.gameplay.player;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// One row of a ranking table: the rank (Index) and score, and the player or alliance it
    /// belongs to.
    /// </summary>
    public class RankingEntryVO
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
    }
}
